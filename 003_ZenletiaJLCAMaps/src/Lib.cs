/*
 * Three pattern-rewrite closures share one flow: apply matches its argument list against the
 * pattern xxxx.m64544 with MUtils.mmpat and hands the resulting environment to Rewrite. Rewrite
 * takes the head of the value bound to that pattern variable and tries its Match methods in a
 * fixed order. The first one that returns something other than KStream.theEmptyStream supplies a
 * Frame, and that frame is adjoined to the environment before the branch result is built. Results
 * come from applying closures looked up in the environment to argument lists built with
 * Compound.consFunc and ending in Compound.nil.
 */
using System;
//--KablokFixImport_begin
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
//--KablokFixImport_end
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using MapConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Rewrites an expression with three cases: a nested two-argument form, a bare functor with no
    /// arguments, and a catch-all default.
    /// </summary>
    public class com_ms_dll_ArrayWithOffset_getOffset : ClosureAtom
    {
        public com_ms_dll_ArrayWithOffset_getOffset(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lcStarEnv66640 = null;
            lcStarEnv66640 = MUtils.mmpat(xxxx.m64544, args, env);
            return Rewrite(lcStarEnv66640, globals);
        }
        public Flowable Rewrite(Environment env, Globals globals)
        {
            // Only the head of the matched value is inspected, so any further elements in that
            // value play no part in choosing a case.
            Sexp hObj_own0_255 = env.lookupVariable(xxxx.m64544).getHead();
            Flowable cs;
            Frame subCols = PairFrame.nil;
            // Case order matters: the default matcher returns the frame it is handed, so it must
            // be tried last or it would shadow the specific cases.
            if ((cs = MatchFirstCase(hObj_own0_255, subCols, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cs.getHead());
                {
                    // The first case's result is built from the value bound to z164573. That value
                    // is passed to m64566, and the outcome is paired with MapConstants.m64598 as
                    // the arguments to z164579. The z164579 result, together with the result of
                    // calling z164565 with no arguments, forms the argument list for z164563.
                    return env.lookupVariable(xxxx.z164563).apply(env.lookupVariable(xxxx.z164579).apply(env.lookupVariable(xxxx.m64566).apply(env.lookupVariable(xxxx.z164573).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)MapConstants.m64598).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z164565).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
                }
            }
            else if ((cs = MatchSecondCase(hObj_own0_255, subCols, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cs.getHead());
                {
                    // The second case's argument list holds five elements in order: Globals.FALSE,
                    // z164585 applied to the result of m64586, MapConstants.m64598, then the
                    // results of calling z164587 and z164601 with no arguments. The whole list is
                    // passed to m64584.
                    return env.lookupVariable(xxxx.m64584).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z164585).apply(env.lookupVariable(xxxx.m64586).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)MapConstants.m64598).cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z164587).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(xxxx.z164601).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), (Flowable)null, globals);
                }
            }
            else if ((cs = MatchDefaultCase(hObj_own0_255, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cs.getHead());
                {
                    return Compound.nil;
                }
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Accepts anything by returning the incoming frame unchanged, so no variables are bound.
        /// </summary>
        public Flowable MatchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Matches only when the head is a z164583 functor. Argument checking is then delegated to
        /// MatchSecondCaseArgs.
        /// </summary>
        public Flowable MatchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z164583)) != null)
                return MatchSecondCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchSecondCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly zero arguments are allowed. For example, a z164583 form with one argument
            // falls through to the empty stream, so the default case is tried next.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matching descends in stages. The outer z164561 functor is checked here, its argument
        /// count in MatchFirstCaseArgs, and the inner m64576 form in MatchFirstCaseInner, with
        /// bindings added only at the innermost stage.
        /// </summary>
        public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z164561)) != null)
                return MatchFirstCaseArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchFirstCaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument. An empty list or a list of two or more arguments
            // fails here.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
                return MatchFirstCaseInner(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchFirstCaseInner(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m64576)) != null)
                return MatchFirstCaseInnerArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The inner m64576 form must have exactly two arguments. For arguments (a b), z164573 is
        /// bound to a and m64556 to b.
        /// </summary>
        public Flowable MatchFirstCaseInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // Each addBinding result is reassigned to cframe, so the second binding builds on
                // the frame returned by the first.
                cframe = cframe.addBinding(new Binding(xxxx.z164573, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m64556, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    } //--END of com_ms_dll_ArrayWithOffset_getOffset --> CLASS
    /// <summary>
    /// The first case accepts any head, so Rewrite returns the z164609 value whenever that matcher
    /// yields a non-empty frame.
    /// </summary>
    public class com_ms_dll_Callback : ClosureAtom
    {
        public com_ms_dll_Callback(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lcStarEnv66648 = null;
            lcStarEnv66648 = MUtils.mmpat(xxxx.m64544, args, env);
            return Rewrite(lcStarEnv66648, globals);
        }
        public Flowable Rewrite(Environment env, Globals globals)
        {
            Sexp hObj_own0_269 = env.lookupVariable(xxxx.m64544).getHead();
            Flowable ms;
            if ((ms = MatchFirstCase(hObj_own0_269, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)ms.getHead());
                {
                    // The variable's value is returned as it stands, without being applied.
                    return env.lookupVariable(xxxx.z164609);
                }
            }
            else if ((ms = MatchDefaultCase(hObj_own0_269, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)ms.getHead());
                {
                    return Compound.nil;
                }
            }
            else
                return Globals.FALSE;
        }
        public Flowable MatchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// No pattern is checked here. The branch is decided only by whether the incoming frame
        /// differs from the empty stream.
        /// </summary>
        public Flowable MatchFirstCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    } //--END of com_ms_dll_Callback --> CLASS
    /// <summary>
    /// Follows the same two-case shape as com_ms_dll_Callback, but its first branch calls a closure
    /// instead of returning a bound value.
    /// </summary>
    public class com_ms_dll_DllLib : ClosureAtom
    {
        public com_ms_dll_DllLib(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lcStarEnv66650 = null;
            lcStarEnv66650 = MUtils.mmpat(xxxx.m64544, args, env);
            return Rewrite(lcStarEnv66650, globals);
        }
        public Flowable Rewrite(Environment env, Globals globals)
        {
            Sexp hObj_own0_272 = env.lookupVariable(xxxx.m64544).getHead();
            Flowable ms;
            if ((ms = MatchFirstCase(hObj_own0_272, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)ms.getHead());
                {
                    // Calls the closure bound to m64548 with a one-element list containing
                    // MapConstants.m13872. The matched expression itself does not appear in the
                    // result.
                    return env.lookupVariable(xxxx.m64548).apply(((Sexp)MapConstants.m13872).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
                }
            }
            else if ((ms = MatchDefaultCase(hObj_own0_272, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)ms.getHead());
                {
                    return Compound.nil;
                }
            }
            else
                return Globals.FALSE;
        }
        public Flowable MatchDefaultCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// As in the other classes, matching here is unconditional, so the default branch below is
        /// reached only if this frame equals the empty stream.
        /// </summary>
        public Flowable MatchFirstCase(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    } //--END of com_ms_dll_DllLib --> CLASS
} //--END of Zenletia.JLCA.Maps --> NAMESPACE
