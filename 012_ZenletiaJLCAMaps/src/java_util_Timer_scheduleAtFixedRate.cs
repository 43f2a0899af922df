/*
 * Matches the first value of the arguments bound by MUtils.mmpat against five patterns in a fixed
 * order and answers from the first one that fits, falling back to Globals.FALSE. Each pattern is a
 * chain of small matchers: a functor check, then one method per argument that binds the element
 * into a Frame and usually tests it through the variable pH.m58936. The chain continues through
 * flatmap and the numbered continuations in call. Every matcher returns a stream of frames or
 * KStream.theEmptyStream, and identity with that sentinel is the only failure signal callers test.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using pH = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx;
using pHx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
/// <summary>
/// ClosureAtom subclass that runs the pattern dispatch in apply and also serves as the
/// DelayedCallInterface handed to every GenericInternalFunction, so call can resume matching with
/// the saved state.
/// </summary>
public class java_util_Timer_scheduleAtFixedRate: ClosureAtom
{

    /// <summary>
    /// The environment goes to the base class and is read back as this.env in apply, where it is
    /// the scope that MUtils.mmpat extends.
    /// </summary>
    public java_util_Timer_scheduleAtFixedRate(Environment env): base(env){}

    public override Flowable apply(Compound args, Flowable exp, Globals globals){
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
        // MUtils.mmpat builds from args the environment in which z165679 looks up pH.z158819. It
        // starts from the closure's own this.env.
        env = MUtils.mmpat(pH.z158819, args, this.env);
        return z165679(env, globals);
    }

    public Flowable z165679(Environment env, Globals globals){
        // The head of pH.z158819's value is the expression that every pattern below is tested
        // against.
        Sexp head = env.lookupVariable(pH.z158819).getHead();
        Flowable match;
        Frame cframe;
        // Each pattern starts from the empty frame, so bindings made while a pattern fails never
        // leak into the next one.
        cframe = PairFrame.nil;
        // Order matters: the first non-empty match wins and later patterns are not tried. Only the
        // head of the match stream, the first frame found, is adjoined; any further solutions are
        // ignored.
        if((object)(match = m65698(head, cframe, env, globals))!=(object)KStream.theEmptyStream){
            env = env.adjoin((Frame)(object)match.getHead());
            // Answers with the value of pH.m58874 as seen in the environment extended by the
            // frame, without calling it.
            return env.lookupVariable(pH.m58874);
        }
        if((object)(match = m65714(head, cframe, env, globals))!=(object)KStream.theEmptyStream){
            env = env.adjoin((Frame)(object)match.getHead());
            // Here the variable is applied with an empty argument list and its result is returned,
            // unlike the first pattern, which returns the value itself.
            return env.lookupVariable(pH.m58848).apply(Compound.nil, null, globals);
        }
        // Same functor and shape as the first pattern. It is reached only when that pattern's
        // checks reject the input, and it differs only in how the element bound to pH.z158917 is
        // checked.
        if((object)(match = z165733(head, cframe, env, globals))!=(object)KStream.theEmptyStream){
            env = env.adjoin((Frame)(object)match.getHead());
            return env.lookupVariable(pH.m58874);
        }
        // Counterpart of the second pattern under functor pH.z158847, with the same changed check
        // on the pH.z158917 element.
        if((object)(match = z165749(head, cframe, env, globals))!=(object)KStream.theEmptyStream){
            env = env.adjoin((Frame)(object)match.getHead());
            return env.lookupVariable(pH.m58848).apply(Compound.nil, null, globals);
        }
        // m65750 hands back the frame it is given, so this pattern succeeds unless that frame is
        // itself the empty-stream sentinel.
        if((object)(match = m65750(head, PairFrame.nil, env, globals))!=(object)KStream.theEmptyStream){
            env = env.adjoin((Frame)(object)match.getHead());
            return Compound.nil;
        }
        // Reached only when all five matchers report the empty stream.
        return Globals.FALSE;
    }

    /// <summary>
    /// Matches any expression: the incoming frame is returned unchanged as the single match.
    /// </summary>
    public Flowable m65750(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

    /// <summary>
    /// Fourth pattern entry. When WfeHelper.wfeFunctorCheckExpression accepts exp against
    /// pH.z158847 (non-null), the cdr of its result is matched as an argument list. Otherwise there
    /// is no match.
    /// </summary>
    public Flowable z165749(Sexp exp, Frame cframe, Environment env, Globals globals){
        Sexp functorExp;
        if((object)(functorExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH.z158847))!=null) return m65748(((Compound)functorExp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// First argument of the fourth pattern: binds the element to pH.m58916, filters the frame
    /// through z165735, and then continuation 21 matches the rest of the list in m65734 for each
    /// surviving frame. An empty list fails immediately.
    /// </summary>
    public Flowable m65748(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            // Binding comes before the check because the check reads the element back through its
            // variable, in an environment adjoined with the new frame.
            Flowable matches = m65738(m65736(exp.car, cframe, env, globals), env, globals);
            // The state array holds exp.cdr, env and globals in the order that call's case 21
            // unpacks them. The frame arrives as the flatmap argument.
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 21, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Second argument of the fourth pattern: binds it to pH.z158917, checks it through m65740, and
    /// then continuation 20 hands the remainder to z165739.
    /// </summary>
    public Flowable m65734(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = z165743(z165741(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 20, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Last argument: exactly one element must remain. With (a b c), a and b are consumed earlier
    /// and (c) passes here. (a b c d) arrives as (c d), whose cdr is not nil, and (a b) arrives as
    /// nil, so both fail.
    /// </summary>
    public Flowable z165739(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil
        &&(object)exp.cdr==(object)Compound.nil) return z165747(z165745(exp.car, cframe, env, globals), env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filters a one-frame match through check m65744. The check runs in env adjoined with that
    /// frame, so it sees the binding just made.
    /// </summary>
    public Flowable z165747(Flowable matchresult, Environment env, Globals globals){
        // Propagates an earlier failure without running the check.
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=m65744(env.adjoin((Frame)(object)matchresult), globals);
        // Three outcomes. No values means failure. For a single value, the stream object itself is
        // compared with Globals.FALSE, and the frame is kept unless it is that object. For several
        // values, each one goes to continuation 19, which yields the frame for a non-FALSE value
        // and the empty stream for FALSE.
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 19, new object[]{matchresult}));}
        return result;
    }

    /// <summary>
    /// Check for the element bound to pH.m58918: applies pH.m58936 to the two-element list built
    /// from the value of pH.m58918 and the result of calling pH.z158937 with no arguments. The list
    /// is built from the right by crossing each part with Compound.consFunc onto Compound.nil.
    /// </summary>
    public Flowable m65744(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58918).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158937).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    /// <summary>
    /// Binding step: the frame returned by addBinding, now holding the element under pH.m58918, is
    /// itself the one-frame match passed to the filter.
    /// </summary>
    public Flowable z165745(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58918, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Same three-way filter as z165747, applied to the pH.z158917 element with check m65740 and
    /// continuation 18.
    /// </summary>
    public Flowable z165743(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=m65740(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 18, new object[]{matchresult}));}
        return result;
    }

    /// <summary>
    /// Check for the pH.z158917 element in the fourth pattern. pH.z158945 is applied to a
    /// one-element list holding pHx.m47802, and pH.m58936 is applied to the element and that
    /// result. This argument is what separates patterns three and four from one and two.
    /// </summary>
    public Flowable m65740(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.z158917).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158945).apply(pHx.m47802.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    /// <summary>
    /// Binds the second argument of the fourth pattern under pH.z158917.
    /// </summary>
    public Flowable z165741(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.z158917, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.m58916 element of the fourth pattern, with check z165735 and continuation
    /// 17.
    /// </summary>
    public Flowable m65738(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=z165735(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, new object[]{matchresult}));}
        return result;
    }

    /// <summary>
    /// Check on the element bound to pH.m58916. It passes pH.z158945 a one-element list holding
    /// pHx.z165557, and all four patterns use this same form for their first checked element.
    /// </summary>
    public Flowable z165735(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58916).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158945).apply(pHx.z165557.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    /// <summary>
    /// Binds the first argument of the fourth pattern under pH.m58916.
    /// </summary>
    public Flowable m65736(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58916, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Third pattern entry, with the same functor pH.z158839 as the first. Its argument list starts
    /// with a two-argument compound matched by z165717.
    /// </summary>
    public Flowable z165733(Sexp exp, Frame cframe, Environment env, Globals globals){
        Sexp functorExp;
        if((object)(functorExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH.z158839))!=null) return m65732(((Compound)functorExp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The leading argument only gets a structural match in z165717, with no pH.m58936 check.
    /// Continuation 16 then resumes with the rest of the list in z165715.
    /// </summary>
    public Flowable m65732(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = z165717(exp.car, cframe, env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 16, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Element bound to pH.m58916 and checked by z165719, then continuation 15 passes the rest to
    /// m65718.
    /// </summary>
    public Flowable z165715(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = m65722(m65720(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Element bound to pH.z158917. Its check m65724 applies pH.z158945 to pHx.m47802, which is
    /// where this pattern departs from the first.
    /// </summary>
    public Flowable m65718(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = z165727(z165725(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Final element of the third pattern, with the same exactly-one-left rule. The pattern
    /// therefore takes four arguments: the leading pair plus three checked elements.
    /// </summary>
    public Flowable z165723(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil
        &&(object)exp.cdr==(object)Compound.nil) return z165731(z165729(exp.car, cframe, env, globals), env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filter for the pH.m58918 element, with check m65728 and continuation 13.
    /// </summary>
    public Flowable z165731(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=m65728(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[]{matchresult}));}
        return result;
    }

    /// <summary>
    /// Same form as m65744: tests pH.m58918 together with the no-argument result of pH.z158937.
    /// </summary>
    public Flowable m65728(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58918).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158937).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable z165729(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58918, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.z158917 element of the third pattern, with check m65724 and continuation
    /// 12.
    /// </summary>
    public Flowable z165727(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=m65724(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new object[]{matchresult}));}
        return result;
    }

    public Flowable m65724(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.z158917).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158945).apply(pHx.m47802.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable z165725(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.z158917, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.m58916 element of the third pattern, with check z165719 and continuation
    /// 11.
    /// </summary>
    public Flowable m65722(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=z165719(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[]{matchresult}));}
        return result;
    }

    public Flowable z165719(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58916).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158945).apply(pHx.z165557.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable m65720(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58916, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Matches the leading compound of the third pattern: it must have functor pH.z158835, and its
    /// own arguments go to m65716.
    /// </summary>
    public Flowable z165717(Sexp exp, Frame cframe, Environment env, Globals globals){
        Sexp functorExp;
        if((object)(functorExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH.z158835))!=null) return m65716(((Compound)functorExp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts exactly two arguments, binding the first to pH.z158831 and the second to pH.m58832,
    /// with no checks. For (p q) the frame gains both bindings; (p) or (p q r) gives no match.
    /// </summary>
    public Flowable m65716(Compound exp, Frame cframe, Environment env, Globals globals){
        if(((Compound)exp).Length()==2){
            cframe = cframe.addBinding(new Binding(pH.z158831, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH.m58832, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Second pattern entry under functor pH.z158847. It has no leading compound, so it expects
    /// exactly three checked elements.
    /// </summary>
    public Flowable m65714(Sexp exp, Frame cframe, Environment env, Globals globals){
        Sexp functorExp;
        if((object)(functorExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH.z158847))!=null) return z165713(((Compound)functorExp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Element bound to pH.m58916 and checked by m65700, then continuation 10 resumes in z165699.
    /// </summary>
    public Flowable z165713(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = z165703(z165701(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Element bound to pH.z158917. Its check z165705 calls pH.z158937 with no arguments, unlike
    /// the pH.z158945 form in the fourth pattern.
    /// </summary>
    public Flowable z165699(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = m65708(m65706(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Last element of the second pattern, with the same exactly-one-left rule as z165739.
    /// </summary>
    public Flowable m65704(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil
        &&(object)exp.cdr==(object)Compound.nil) return m65712(m65710(exp.car, cframe, env, globals), env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filter for the pH.m58918 element of the second pattern, with check z165709 and continuation
    /// 8.
    /// </summary>
    public Flowable m65712(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=z165709(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[]{matchresult}));}
        return result;
    }

    public Flowable z165709(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58918).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158937).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable m65710(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58918, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.z158917 element of the second pattern, with check z165705 and continuation
    /// 7.
    /// </summary>
    public Flowable m65708(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=z165705(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{matchresult}));}
        return result;
    }

    /// <summary>
    /// Applies pH.m58936 to the pH.z158917 element and the no-argument result of pH.z158937.
    /// </summary>
    public Flowable z165705(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.z158917).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158937).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable m65706(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.z158917, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.m58916 element of the second pattern, with check m65700 and continuation
    /// 6.
    /// </summary>
    public Flowable z165703(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=m65700(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[]{matchresult}));}
        return result;
    }

    public Flowable m65700(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58916).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158945).apply(pHx.z165557.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable z165701(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58916, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// First pattern entry. It shares functor pH.z158839 with the third pattern and is tried before
    /// it.
    /// </summary>
    public Flowable m65698(Sexp exp, Frame cframe, Environment env, Globals globals){
        Sexp functorExp;
        if((object)(functorExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH.z158839))!=null) return z165697(((Compound)functorExp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The leading pair is matched by m65682, then continuation 5 resumes with the remaining
    /// arguments in m65680.
    /// </summary>
    public Flowable z165697(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = m65682(exp.car, cframe, env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Element bound to pH.m58916 and checked by m65684, then continuation 4 moves on.
    /// </summary>
    public Flowable m65680(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = z165687(z165685(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Element bound to pH.z158917 and checked by z165689, which uses pH.z158937, then continuation
    /// 3 moves on.
    /// </summary>
    public Flowable z165683(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil){
            Flowable matches = m65692(m65690(exp.car, cframe, env, globals), env, globals);
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Final element. The first pattern accepts a pH.z158835 pair followed by exactly three checked
    /// elements.
    /// </summary>
    public Flowable m65688(Compound exp, Frame cframe, Environment env, Globals globals){
        if((object)exp!=(object)Compound.nil
        &&(object)exp.cdr==(object)Compound.nil) return m65696(m65694(exp.car, cframe, env, globals), env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Filter for the pH.m58918 element of the first pattern, with check z165693 and continuation
    /// 2.
    /// </summary>
    public Flowable m65696(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=z165693(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{matchresult}));}
        return result;
    }

    public Flowable z165693(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58918).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158937).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable m65694(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58918, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.z158917 element of the first pattern, with check z165689 and continuation
    /// 1.
    /// </summary>
    public Flowable m65692(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=z165689(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{matchresult}));}
        return result;
    }

    public Flowable z165689(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.z158917).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158937).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable m65690(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.z158917, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Filter for the pH.m58916 element of the first pattern, with check m65684 and continuation 0.
    /// </summary>
    public Flowable z165687(Flowable matchresult, Environment env, Globals globals){
        if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable result;
        result=m65684(env.adjoin((Frame)(object)matchresult), globals);
        if((object)result==(object)KStream.theEmptyStream) result = KStream.theEmptyStream;
        else if(result.isSingletonStream()) if((object)result!=(object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
        else { result=result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult}));}
        return result;
    }

    public Flowable m65684(Environment env, Globals globals) => env.lookupVariable(pH.m58936).apply(env.lookupVariable(pH.m58916).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH.z158945).apply(pHx.z165557.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);

    public Flowable z165685(Sexp exp, Frame cframe, Environment env, Globals globals){
        cframe = cframe.addBinding(new Binding(pH.m58916, (Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Leading-pair matcher for the first pattern, mirroring z165717.
    /// </summary>
    public Flowable m65682(Sexp exp, Frame cframe, Environment env, Globals globals){
        Sexp functorExp;
        if((object)(functorExp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH.z158835))!=null) return z165681(((Compound)functorExp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same exact-two-argument rule as m65716, binding pH.z158831 and pH.m58832.
    /// </summary>
    public Flowable z165681(Compound exp, Frame cframe, Environment env, Globals globals){
        if(((Compound)exp).Length()==2){
            cframe = cframe.addBinding(new Binding(pH.z158831, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(pH.m58832, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Continuation dispatcher keyed by the label each GenericInternalFunction was built with.
    /// Labels 0-2, 6-8, 11-13 and 17-19 come from the check filters: arg is one value of a
    /// multi-valued check and state[0] is the frame under test. The remaining labels resume an
    /// argument chain: arg is a frame from the previous step and state holds the remaining list,
    /// env and globals.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg){
        Flowable res = null;
        switch (label) {
        // The frame survives for this value unless the value is Globals.FALSE.
        case 0: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 1: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 2: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        // Resumes the first pattern at its final element.
        case 3: res = m65688((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 4: res = z165683((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 5: res = m65680((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 6: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 7: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 8: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        // Resumes the second pattern at its final element.
        case 9: res = m65704((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 10: res = z165699((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 11: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 12: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 13: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 14: res = z165723((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 15: res = m65718((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        // Resumes the third pattern after its leading pair has matched.
        case 16: res = z165715((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        case 17: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 18: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 19: if((object)arg!=(object)Globals.FALSE) res = (Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 20: res = z165739((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        // Resumes the fourth pattern at its second element.
        case 21: res = m65734((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
        }
        return res;
    }

}}
