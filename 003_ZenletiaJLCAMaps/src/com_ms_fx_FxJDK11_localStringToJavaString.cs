/*
 * Tests the first argument expression against six structural patterns in a fixed order and, on the
 * first that matches, calls one of two no-argument closures from the environment: m12 for
 * z131-headed forms, z135 for m34-headed forms. Each matcher takes an expression and a frame and
 * returns either an extended frame or KStream.theEmptyStream, so failure is shown by that sentinel
 * rather than by null or an exception. Multi-argument matchers chain through flatmap with
 * GenericInternalFunction continuations, which re-enter this object through call with an integer
 * label and a captured state array. Some patterns carry a guard, evaluated with the tentative
 * bindings in scope, that decides whether the frame survives.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose apply first matches its arguments against the inherited environment, then uses
    /// that same environment to look up the closures and guard functions it calls.
    /// </summary>
    public class com_ms_fx_FxJDK11_localStringToJavaString:ClosureAtom
    {
        /// <summary>
        /// Only forwards the environment to the base class; this class declares no fields of its
        /// own.
        /// </summary>
        public com_ms_fx_FxJDK11_localStringToJavaString(Environment env):base(env)
        {
        }
        /// <summary>
        /// Matches the incoming args against pattern m8 in the inherited env and hands the
        /// resulting environment to z1813; the exp parameter is not consulted.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            Environment matchenv=null;
            matchenv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,args,env);
            return z1813(matchenv,globals);
        }
        public Flowable z1813(Environment env,Globals globals)
        {
            // getHead takes the first element of the value bound to m8, and only that single
            // expression is tested by the branches below.
            Sexp e=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable ret=null;
            // Every branch starts from the empty frame, so bindings from a failed branch never
            // reach the next one; a branch is tried only when every earlier one returned the empty
            // stream.
            Frame cframe=PairFrame.nil;
            // Branch order matters: z1829 and m844 accept the same z131 shape with one trailing
            // argument, so m844 is reached only when z1829's guard rejects it; z1835 and m850 pair
            // up the same way for m34. Example: z131(m24(a,b),x,y,z) succeeds here and calls m12.
            if((ret=m818(e,cframe,env,globals))!=KStream.theEmptyStream)
            {
                // When the matcher yields a stream of frames, getHead keeps only the first, so
                // only one binding set is used; the closure is looked up in the environment
                // extended by those bindings.
                env=env.adjoin((Frame)ret.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil,null,globals);
            }
            else if((ret=m820(e,cframe,env,globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)ret.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil,null,globals);
            }
            else if((ret=z1829(e,cframe,env,globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)ret.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil,null,globals);
            }
            else if((ret=z1835(e,cframe,env,globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)ret.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil,null,globals);
            }
            else if((ret=m844(e,cframe,env,globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)ret.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil,null,globals);
            }
            else if((ret=m850(e,cframe,env,globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)ret.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil,null,globals);
            }
            else if((ret=z1851(e,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
            {
                env=env.adjoin((Frame)ret.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression without looking at it and returns the given frame unchanged.
        /// </summary>
        public Flowable z1851(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Matches an m34 compound; the functor check returns null on a different head, otherwise a
        /// compound whose cdr is the argument list handed to z1849.
        /// </summary>
        public Flowable m850(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
            {
                return z1849(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument, a non-empty list whose tail is nil; zero, two or more
        /// arguments fail. The argument is bound by m846, then the resulting frame is filtered by
        /// m848.
        /// </summary>
        public Flowable z1849(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return m848(m846(exp.car,cframe,env,globals),env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Guard filter: returns the candidate frame unchanged when the guard holds and the empty
        /// stream when it does not; an empty candidate short-circuits without evaluating the guard.
        /// </summary>
        public Flowable m848(Flowable matchresult,Environment env,Globals globals)
        {
            if(matchresult==KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable ret=null;
                Flowable condrsf=null;
                // The guard runs in the environment with the candidate bindings adjoined, so m76
                // resolves to the captured argument; the env parameter itself is left as it was.
                condrsf=z1845(env.adjoin((Frame)matchresult),globals);
                if(condrsf==KStream.theEmptyStream)
                {
                    ret=KStream.theEmptyStream;
                }
                else
                {
                    // A single-valued guard keeps the frame for any result that is not the
                    // Globals.FALSE object; the test compares by reference.
                    if(condrsf.isSingletonStream())
                    {
                        if(condrsf!=Globals.FALSE)
                        {
                            ret=matchresult;
                        }
                        else
                        {
                            ret=KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // A guard that yields several values keeps the frame once for each
                        // non-FALSE value through label 6 in call; for example, values (t, FALSE,
                        // t) give two copies of the same frame.
                        ret=condrsf.flatmap(new GenericInternalFunction(this,6,new object[]{matchresult}));
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Guard for m850: applies z1103 to a two-element list made of the value bound to m76 and
        /// the result of z1391 applied to z1375() and the constant m392. z1375 is called anew on
        /// each evaluation.
        /// </summary>
        public Flowable z1845(Environment env,Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil,null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Binds m76 to the expression as it stands; this step never fails, so on this path only
        /// the guard can reject.
        /// </summary>
        public Flowable m846(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Flowable)(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Matches z131 whose first argument is an m24 pair and whose remaining arguments are
        /// exactly one, guarded by z1839; the first argument is matched before the rest.
        /// </summary>
        public Flowable m844(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)
            {
                return z1843(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs a non-empty argument list. The first argument goes through m838, and for every
        /// frame that yields, call with label 5 resumes on the remaining arguments, with env and
        /// globals captured in the state array.
        /// </summary>
        public Flowable z1843(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil)
            {
                return m838(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for m844: the remaining arguments must be exactly one, and it extends a
        /// frame that already carries m20 and z121 from the m24 pair.
        /// </summary>
        public Flowable m836(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return m842(m840(exp.car,cframe,env,globals),env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filter as m848, using guard z1839 and continuation label 4.
        /// </summary>
        public Flowable m842(Flowable matchresult,Environment env,Globals globals)
        {
            if(matchresult==KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable ret=null;
                Flowable condrsf=null;
                condrsf=z1839(env.adjoin((Frame)matchresult),globals);
                if(condrsf==KStream.theEmptyStream)
                {
                    ret=KStream.theEmptyStream;
                }
                else
                {
                    if(condrsf.isSingletonStream())
                    {
                        if(condrsf!=Globals.FALSE)
                        {
                            ret=matchresult;
                        }
                        else
                        {
                            ret=KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        ret=condrsf.flatmap(new GenericInternalFunction(this,4,new object[]{matchresult}));
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Builds the same call as z1845: z1103 over the m76 value and z1391(z1375(), m392).
        /// </summary>
        public Flowable z1839(Environment env,Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1391).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil,null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m392).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Adds m76 to a frame that already holds the m20 and z121 bindings.
        /// </summary>
        public Flowable m840(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Flowable)(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Matches an m24 compound and passes its argument list to z1837.
        /// </summary>
        public Flowable m838(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
            {
                return z1837(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two arguments, bound in order to m20 and z121; m24(a,b) gives m20=a and z121=b,
        /// while m24(a) or m24(a,b,c) fails.
        /// </summary>
        public Flowable z1837(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp.Length()==2)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// m34 with one argument, kept only if guard m830 holds.
        /// </summary>
        public Flowable z1835(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
            {
                return m834(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one argument: binds it to m76 through z1831, then filters through z1833.
        /// </summary>
        public Flowable m834(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return z1833(z1831(exp.car,cframe,env,globals),env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filter as m848, using guard m830 and continuation label 3.
        /// </summary>
        public Flowable z1833(Flowable matchresult,Environment env,Globals globals)
        {
            if(matchresult==KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable ret=null;
                Flowable condrsf=null;
                condrsf=m830(env.adjoin((Frame)matchresult),globals);
                if(condrsf==KStream.theEmptyStream)
                {
                    ret=KStream.theEmptyStream;
                }
                else
                {
                    if(condrsf.isSingletonStream())
                    {
                        if(condrsf!=Globals.FALSE)
                        {
                            ret=matchresult;
                        }
                        else
                        {
                            ret=KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        ret=condrsf.flatmap(new GenericInternalFunction(this,3,new object[]{matchresult}));
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Simpler guard: z1103 applied to the m76 value and the result of z1375(), with no z1391
        /// step and no constant.
        /// </summary>
        public Flowable m830(Environment env,Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Binds m76 unconditionally; only the guard can reject on this path.
        /// </summary>
        public Flowable z1831(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Flowable)(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Matches z131 with an m24 pair and then one argument, guarded by m824; the remaining
        /// arguments resume through label 2.
        /// </summary>
        public Flowable z1829(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)
            {
                return m828(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// First argument matched by z1823; each frame it yields is passed to z1821 through label
        /// 2, along with the remaining arguments, env and globals.
        /// </summary>
        public Flowable m828(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil)
            {
                return z1823(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The remaining arguments must be exactly one; the frame passed in already holds m20 and
        /// z121.
        /// </summary>
        public Flowable z1821(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                return z1827(z1825(exp.car,cframe,env,globals),env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filter as m848, using guard m824 and continuation label 1.
        /// </summary>
        public Flowable z1827(Flowable matchresult,Environment env,Globals globals)
        {
            if(matchresult==KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable ret=null;
                Flowable condrsf=null;
                condrsf=m824(env.adjoin((Frame)matchresult),globals);
                if(condrsf==KStream.theEmptyStream)
                {
                    ret=KStream.theEmptyStream;
                }
                else
                {
                    if(condrsf.isSingletonStream())
                    {
                        if(condrsf!=Globals.FALSE)
                        {
                            ret=matchresult;
                        }
                        else
                        {
                            ret=KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        ret=condrsf.flatmap(new GenericInternalFunction(this,1,new object[]{matchresult}));
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Builds the same call as m830: z1103 over the m76 value and z1375().
        /// </summary>
        public Flowable m824(Environment env,Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1375).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Adds m76 to the frame carrying the pair bindings.
        /// </summary>
        public Flowable z1825(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76,(Flowable)(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Matches an m24 compound and forwards its arguments to m822.
        /// </summary>
        public Flowable z1823(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
            {
                return m822(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-argument binding as z1837: first to m20, second to z121.
        /// </summary>
        public Flowable m822(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp.Length()==2)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches m34 and forwards its arguments to z1819.
        /// </summary>
        public Flowable m820(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)
            {
                return z1819(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly three arguments, bound in order to z125, m26 and z127; m34(x,y,z) matches,
        /// m34(x,y) does not.
        /// </summary>
        public Flowable z1819(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp.Length()==3)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches z131 with no guard: the first argument must be an m24 pair, matched by m816, and
        /// the remaining three are bound by m814 through label 0.
        /// </summary>
        public Flowable m818(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)
            {
                return z1817(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails; otherwise the first argument is matched and each frame
        /// resumes on the rest through label 0.
        /// </summary>
        public Flowable z1817(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp!=Compound.nil)
            {
                return m816(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The remaining arguments must be exactly three, bound to the same names as in z1819. So
        /// z131(m24(a,b),x,y,z) gives m20=a, z121=b, z125=x, m26=y, z127=z, while z131(m24(a,b),x)
        /// fails here and falls through to z1829.
        /// </summary>
        public Flowable m814(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp.Length()==3)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an m24 compound and forwards its arguments to z1815.
        /// </summary>
        public Flowable m816(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)
            {
                return z1815(((Compound)exp).cdr,cframe,env,globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-argument binding as z1837, so the first argument contributes m20 and z121.
        /// </summary>
        public Flowable z1815(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if(exp.Length()==2)
            {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Flowable)(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects built in this class: the
        /// label picks the step and state holds what was captured. Labels 0, 2 and 5 continue
        /// argument matching, with arg as a frame from the first-argument match; labels 1, 3, 4 and
        /// 6 filter single guard values.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            Flowable ret=null;
            switch(label)
            {
                // From z1817: state holds the remaining arguments, env and globals, and the rest
                // must be three arguments.
                case 0:
                    ret=m814((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                // From z1827: state[0] is the candidate frame and arg is one value produced by the
                // guard.
                case 1:
                    if(arg!=Globals.FALSE)
                    {
                        ret=(Flowable)state[0];
                    }
                    else return KStream.theEmptyStream;
                    break;
                // From m828: matches the single remaining argument against the frame from the m24
                // pair.
                case 2:
                    ret=z1821((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                // From z1833: keeps the candidate frame for a non-FALSE guard value.
                case 3:
                    if(arg!=Globals.FALSE)
                    {
                        ret=(Flowable)state[0];
                    }
                    else return KStream.theEmptyStream;
                    break;
                // From m842: the same guard-value filter for the z1839 guard.
                case 4:
                    if(arg!=Globals.FALSE)
                    {
                        ret=(Flowable)state[0];
                    }
                    else return KStream.theEmptyStream;
                    break;
                // From m843's continuation in z1843: the single remaining argument goes to m836.
                case 5:
                    ret=m836((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                // From m848: filters guard values of z1845.
                case 6:
                    if(arg!=Globals.FALSE)
                    {
                        ret=(Flowable)state[0];
                    }
                    else return KStream.theEmptyStream;
                    break;
            }
            // An unrecognised label falls through the switch and returns null.
            return ret;
        }
    }
}
