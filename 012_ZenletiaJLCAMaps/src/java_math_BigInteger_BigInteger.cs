/*
 * Implements a callable closure that matches its argument list against a fixed sequence of clause
 * patterns and returns a value computed from the first clause that fits. apply binds the incoming
 * arguments to symbol m39392 through MUtils.mmpat, then matchCases reads the head of that binding
 * and tries matchPattern1 through matchPattern6 in order, with matchDefault as the fallback. Each
 * pattern checks the functor z139411, binds positional arguments into a Frame, and, for patterns 2
 * to 6, runs guard tests through the filterPattern methods. Guards that yield several values, and
 * the third-argument stage of patterns 2 to 4, resume through call, which dispatches on the
 * numeric labels passed to GenericInternalFunction, so those labels and the switch cases must stay
 * in step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Closure whose constructor Environment is passed to the base ClosureAtom; apply uses it as the
/// scope for argument binding, so every later lookup of guard functions and result values goes
/// through that scope or through frames adjoined to it.
/// </summary>
public class java_math_BigInteger_BigInteger:ClosureAtom {public java_math_BigInteger_BigInteger
(Environment env) : base(env) {}
 /// <summary>
 /// MUtils.mmpat matches the whole argument list against the single symbol m39392 in the closure's
 /// environment; the environment it returns is the only input to matchCases.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
 {Environment bound = null;bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392, args, env);return matchCases(bound, globals);}
/// <summary>
/// Takes the first value bound to m39392 and tries each clause in a fixed order, starting from an
/// empty PairFrame.nil each time. The first pattern whose result is not KStream.theEmptyStream
/// wins, and only the head of its result is adjoined to the environment, so any further frames
/// produced by multi-valued guards are ignored. Clauses 1 to 4 and 6 return the value of m39444
/// looked up in that extended environment. Clause 5 returns a computed value. Clauses 5 and 6 both
/// accept two arguments, so an input that passes both guards always takes clause 5, and reordering
/// the tests changes results.
/// </summary>
public Flowable matchCases(Environment env, Globals globals) 
 {Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39392).getHead();Flowable result = null;Frame cframe = PairFrame.nil;if((System.Object)(result = matchPattern1(expr,cframe, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39444);}else { if((System.Object)(result = matchPattern2(expr,cframe, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39444);}else { if((System.Object)(result = matchPattern3(expr,cframe, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39444);}else { if((System.Object)(result = matchPattern4(expr,cframe, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39444);}else { if((System.Object)(result = matchPattern5(expr,cframe, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39412).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139413).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139413).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39396).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m132).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z116375).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z129269).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39414).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139415).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139429).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}else { if((System.Object)(result = matchPattern6(expr,cframe, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39444);}else { if((System.Object)(result = matchDefault(expr,PairFrame.nil, env, globals)) != (System.Object)KStream.theEmptyStream){env = env.adjoin((Frame)(System.Object) result.getHead());return Compound.nil;}else return Globals.FALSE;}}}}}}}
/// <summary>
/// Returns the frame it is given. matchCases passes PairFrame.nil, so the fallback gives
/// Compound.nil unless PairFrame.nil is the same object as KStream.theEmptyStream; in that case
/// matchCases returns Globals.FALSE.
/// </summary>
public Flowable matchDefault(Sexp expr,Frame cframe, Environment env, Globals globals) {return cframe;}
/// <summary>
/// wfeFunctorCheckExpression yields null when exp lacks the functor z139411, and the clause fails
/// with the empty stream. Otherwise only the argument list (the cdr) is matched, so the functor
/// itself is never bound.
/// </summary>
public Flowable matchPattern6(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {if((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null){return matchPattern6Args(((Compound)(System.Object) exp).cdr, cframe, env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Accepts exactly two arguments. The first is bound to z139405 with no test, and the second must
/// be the last element or the clause fails. For example, (a b) binds z139405 to a and passes b on
/// to be bound and guarded, while (a) or (a b c) returns the empty stream.
/// </summary>
public Flowable matchPattern6Args(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405, (Flowable) (exp.car)));exp = exp.cdr;}else return KStream.theEmptyStream;if(((((System.Object)exp != (System.Object)Compound.nil)&&((System.Object)exp.cdr == (System.Object)Compound.nil)))){return filterPattern6(bindPattern6Arg(exp.car, cframe, env, globals), env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Runs the guard in env adjoined with the candidate frame and turns its outcome into frames. An
/// empty guard result rejects the frame. A single result keeps the frame unless that result is
/// Globals.FALSE. A multi-valued result is flatmapped through call label 10, which emits the frame
/// once for each non-FALSE value, so the same frame can appear several times. An empty incoming
/// match returns at once without evaluating the guard.
/// </summary>
public Flowable filterPattern6(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern6(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard calls the function bound to z139445 with two arguments: the value bound to z139429,
/// and z139923 applied to the pair (m39924 called with no arguments, constant m984).
/// testPattern3Third uses the same right-hand side, applied to z139441.
/// </summary>
public Flowable testPattern6(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139429).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139923).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39924).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m984).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the second argument under z139429 and returns the frame from addBinding as the match
/// result. That frame is what filterPattern6 adjoins before running testPattern6.
/// </summary>
public Flowable bindPattern6Arg(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139429, (Flowable) exp));return cframe;}
/// <summary>
/// The functor check is the same as in the other clauses. When this clause wins, matchCases returns
/// m39412 applied to two values: z139413 applied to (z139413 applied to (m39396 of constant m132,
/// constant z116375), constant z129269), and m39414 applied to z139415 of the value bound to
/// z139429.
/// </summary>
public Flowable matchPattern5(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {if((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null){return matchPattern5Args(((Compound)(System.Object) exp).cdr, cframe, env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Has the same shape as matchPattern6Args: exactly two arguments, the first bound to z139405
/// unguarded and the second handed to bindPattern5Arg. The two clauses differ only in their guard.
/// </summary>
public Flowable matchPattern5Args(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405, (Flowable) (exp.car)));exp = exp.cdr;}else return KStream.theEmptyStream;if(((((System.Object)exp != (System.Object)Compound.nil)&&((System.Object)exp.cdr == (System.Object)Compound.nil)))){return filterPattern5(bindPattern5Arg(exp.car, cframe, env, globals), env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, but multi-valued guard results
/// resume through call label 9.
/// </summary>
public Flowable filterPattern5(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern5(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard is z139445 applied to the value of z139429 and m39446 of constant m880.
/// testPattern4Second compares against the same right-hand side, but for the second of three
/// arguments.
/// </summary>
public Flowable testPattern5(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139429).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39446).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m880).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the second argument under z139429, which matchCases later reads when it builds clause 5's
/// result.
/// </summary>
public Flowable bindPattern5Arg(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139429, (Flowable) exp));return cframe;}
/// <summary>
/// The functor check is the same as in the other clauses. Only the argument tail reaches
/// matchPattern4Args.
/// </summary>
public Flowable matchPattern4(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {if((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null){return matchPattern4Args(((Compound)(System.Object) exp).cdr, cframe, env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Matches three arguments in two stages. The first is bound to z139405. The second is bound to
/// m39440 and guarded by testPattern4Second. Each surviving frame is then flatmapped through call
/// label 8, with the remaining tail, env and globals saved in that order as state, into
/// matchPattern4Rest. The total count is checked only in the rest stage, so (a b) still runs the
/// second-argument guard and fails afterwards.
/// </summary>
public Flowable matchPattern4Args(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405, (Flowable) (exp.car)));exp = exp.cdr;}else return KStream.theEmptyStream;if(((((System.Object)exp != (System.Object)Compound.nil)))){Flowable result = filterPattern4Second(bindPattern4Second(exp.car, cframe, env, globals), env, globals); return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[]{exp.cdr, env, globals}));}else return KStream.theEmptyStream;}
/// <summary>
/// Receives, as cframe, a frame that already holds z139405 and m39440. It requires exactly one
/// remaining argument, binds it to z139441, and guards it with testPattern4Third. An empty or
/// longer tail rejects this frame.
/// </summary>
public Flowable matchPattern4Rest(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))&&(((System.Object)exp.cdr == (System.Object)Compound.nil))){return filterPattern4Third(bindPattern4Third(exp.car, cframe, env, globals), env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, with call label 7 for multi-valued
/// guard results on the third argument.
/// </summary>
public Flowable filterPattern4Third(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern4Third(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard is z139445 applied to the third argument (z139441) and the result of calling m39906
/// with no arguments. Pattern 2 and pattern 3 use this right-hand side for their second argument
/// instead.
/// </summary>
public Flowable testPattern4Third(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39906).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the third argument under z139441, the same name that clause 1 uses for its third argument.
/// </summary>
public Flowable bindPattern4Third(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441, (Flowable) exp));return cframe;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, with call label 6 for the second
/// argument. The frames it returns feed the label 8 flatmap in matchPattern4Args.
/// </summary>
public Flowable filterPattern4Second(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern4Second(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard is z139445 applied to the second argument (m39440) and m39446 of constant m880.
/// </summary>
public Flowable testPattern4Second(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39446).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m880).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the second argument under m39440, the same name used by clauses 1 to 4.
/// </summary>
public Flowable bindPattern4Second(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440, (Flowable) exp));return cframe;}
/// <summary>
/// The functor check is the same as in the other clauses. Clause 3 is tried only after clause 2 has
/// failed on the same input.
/// </summary>
public Flowable matchPattern3(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {if((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null){return matchPattern3Args(((Compound)(System.Object) exp).cdr, cframe, env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Has the same two-stage structure as matchPattern4Args, with the second-argument guard
/// testPattern3Second and the continuation at call label 5.
/// </summary>
public Flowable matchPattern3Args(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405, (Flowable) (exp.car)));exp = exp.cdr;}else return KStream.theEmptyStream;if(((((System.Object)exp != (System.Object)Compound.nil)))){Flowable result = filterPattern3Second(bindPattern3Second(exp.car, cframe, env, globals), env, globals); return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[]{exp.cdr, env, globals}));}else return KStream.theEmptyStream;}
/// <summary>
/// Receives a frame holding z139405 and m39440. It requires exactly one remaining argument, which
/// is bound to z139441 and guarded by testPattern3Third.
/// </summary>
public Flowable matchPattern3Rest(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))&&(((System.Object)exp.cdr == (System.Object)Compound.nil))){return filterPattern3Third(bindPattern3Third(exp.car, cframe, env, globals), env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, with call label 4 for multi-valued
/// results on the third argument.
/// </summary>
public Flowable filterPattern3Third(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern3Third(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard is z139445 applied to the third argument (z139441) and z139923 of (m39924 called with
/// no arguments, constant m984). This is the guard form that testPattern6 applies to z139429.
/// </summary>
public Flowable testPattern3Third(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139923).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39924).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.m984).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the third argument under z139441.
/// </summary>
public Flowable bindPattern3Third(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441, (Flowable) exp));return cframe;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, with call label 3 for the second
/// argument.
/// </summary>
public Flowable filterPattern3Second(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern3Second(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard compares the second argument against the result of calling m39906 with no arguments,
/// exactly as testPattern2Second does. A second argument that passes here would also have passed
/// clause 2's second stage, so clause 3 differs from clause 2 only in its third-argument guard.
/// </summary>
public Flowable testPattern3Second(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39906).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the second argument under m39440.
/// </summary>
public Flowable bindPattern3Second(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440, (Flowable) exp));return cframe;}
/// <summary>
/// The functor check is the same as in the other clauses. Clause 2 is the first guarded clause and
/// runs only after clause 1 has rejected the input for not having four arguments.
/// </summary>
public Flowable matchPattern2(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {if((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null){return matchPattern2Args(((Compound)(System.Object) exp).cdr, cframe, env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Has the same two-stage structure as matchPattern4Args. The second argument is guarded by
/// testPattern2Second, and surviving frames continue through call label 2 into matchPattern2Rest
/// with the saved tail, env and globals.
/// </summary>
public Flowable matchPattern2Args(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405, (Flowable) (exp.car)));exp = exp.cdr;}else return KStream.theEmptyStream;if(((((System.Object)exp != (System.Object)Compound.nil)))){Flowable result = filterPattern2Second(bindPattern2Second(exp.car, cframe, env, globals), env, globals); return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[]{exp.cdr, env, globals}));}else return KStream.theEmptyStream;}
/// <summary>
/// Receives a frame holding z139405 and m39440. It requires exactly one remaining argument, which
/// is bound to z139441 and guarded by testPattern2Third. For example, the tail (c) is accepted,
/// while () or (c d) is rejected.
/// </summary>
public Flowable matchPattern2Rest(Compound exp,Frame cframe, Environment env, Globals globals) 
 {if((((System.Object)exp != (System.Object)Compound.nil))&&(((System.Object)exp.cdr == (System.Object)Compound.nil))){return filterPattern2Third(bindPattern2Third(exp.car, cframe, env, globals), env, globals);}else return KStream.theEmptyStream;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, with call label 1 for the third
/// argument.
/// </summary>
public Flowable filterPattern2Third(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern2Third(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard is z139445 applied to the third argument (z139441) and m39446 of constant z139911.
/// </summary>
public Flowable testPattern2Third(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39446).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxxx.z139911).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the third argument under z139441.
/// </summary>
public Flowable bindPattern2Third(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441, (Flowable) exp));return cframe;}
/// <summary>
/// Follows the same accept and reject rules as filterPattern6, with call label 0 for the second
/// argument.
/// </summary>
public Flowable filterPattern2Second(Flowable matchresult,Environment env, Globals globals) 
 {if((System.Object)matchresult == (System.Object)KStream.theEmptyStream) return KStream.theEmptyStream;Flowable result = null;result = testPattern2Second(env.adjoin((Frame)(System.Object) matchresult), globals);if((System.Object)result == (System.Object)KStream.theEmptyStream) result = KStream.theEmptyStream;else if(result.isSingletonStream()) if((System.Object)result != (System.Object)Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream; else {result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult}));}return result;}
/// <summary>
/// The guard is z139445 applied to the second argument (m39440) and the result of calling m39906
/// with no arguments.
/// </summary>
public Flowable testPattern2Second(Environment env, Globals globals) 
 {return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139445).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39906).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}
/// <summary>
/// Binds the second argument under m39440.
/// </summary>
public Flowable bindPattern2Second(Sexp exp,Frame cframe, Environment env, Globals globals) 
 {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440, (Flowable) exp));return cframe;}
/// <summary>
/// The functor check is the same as in the other clauses, but this clause is tried first.
/// </summary>
public Flowable matchPattern1(Sexp expr, Frame cframe, Environment env, Globals globals) 
 {if((System.Object)(expr = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139411)) != null) return matchPattern1Args(((Compound)(System.Object) expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;}
/// <summary>
/// Clause 1 has no guard, so every four-argument call with the right functor is decided here before
/// any other clause runs. Length() checks the count up front instead of walking the list. For
/// example, (a b c d) binds z139405 to a, m39440 to b, z139441 to c and z139491 to d, and returns
/// the frame itself. A three-argument list falls through to clause 2.
/// </summary>
public Flowable matchPattern1Args(Compound expr, Frame cframe, Environment env, Globals globals) { if(4 == expr.Length()) { cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139405, (Flowable) (expr.car))); expr = expr.cdr; cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.m39440, (Flowable) (expr.car))); expr = expr.cdr; cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139441, (Flowable) (expr.car))); expr = expr.cdr; cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_nbui00_nmtq.xxxx.z139491, (Flowable) (expr.car))); expr = expr.cdr; return cframe ; } else return KStream.theEmptyStream; }
/// <summary>
/// This is the continuation entry point for GenericInternalFunction. label selects which step
/// resumes, state is the object array saved when the continuation was created, and arg is one
/// element of the stream being flatmapped. The result is returned to flatmap, so returning the
/// empty stream drops that element.
/// </summary>
public override Flowable call( int label, System.Object[] state, Sexp arg ) 
 {Flowable result = null;switch ( label ) 
   {
  // Filter labels (0, 1, 3, 4, 6, 7, 9 and 10) treat arg as one guard value. Any value other than
  // Globals.FALSE yields the saved frame in state[0], and FALSE yields the empty stream. Label 0
  // comes from filterPattern2Second.
  case 0: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Label 1 comes from filterPattern2Third.
   case 1: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Rest labels (2, 5 and 8) treat arg as a frame that passed the second-argument guard. state
   // holds the unmatched tail, env and globals, in the order built by matchPattern2Args,
   // matchPattern3Args and matchPattern4Args.
   case 2: result = matchPattern2Rest((Compound)state[0], (Frame)(System.Object)arg, (Environment)state[1], (Globals)state[2]); break;
   // Label 3 comes from filterPattern3Second.
   case 3: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Label 4 comes from filterPattern3Third.
   case 4: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Label 5 resumes clause 3 at its third argument.
   case 5: result = matchPattern3Rest((Compound)state[0], (Frame)(System.Object)arg, (Environment)state[1], (Globals)state[2]); break;
   // Label 6 comes from filterPattern4Second.
   case 6: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Label 7 comes from filterPattern4Third.
   case 7: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Label 8 resumes clause 4 at its third argument.
   case 8: result = matchPattern4Rest((Compound)state[0], (Frame)(System.Object)arg, (Environment)state[1], (Globals)state[2]); break;
   // Label 9 comes from filterPattern5.
   case 9: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;
   // Label 10 comes from filterPattern6. An unlisted label leaves result null.
   case 10: if(!((System.Object)arg ==  (System.Object)Globals.FALSE)) result = (Flowable)state[0]; else {return KStream.theEmptyStream;} break;}return result;}}
}
