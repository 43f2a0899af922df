/*
 * Implements a closure atom that binds its call arguments under m12756 and checks whether the head
 * of that value is a z112789 functor form with exactly one argument. On a match, that argument is
 * bound to m12774 and the frame is adjoined to the environment. z112761 is then run on the value
 * of z114859 for its effects, and the result comes from a nested chain of calls ending in z112791.
 * Otherwise the fallback yields Compound.nil, and Globals.FALSE is returned only when neither
 * match succeeds.
 */
using System;
///////////////////SYSTEM IMPORTS////////////////////
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MCI_ANIM_PLAY_PARMS_MCI_ANIM_PLAY_PARMS : ClosureAtom
    {
        public com_ms_win32_MCI_ANIM_PLAY_PARMS_MCI_ANIM_PLAY_PARMS(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            // MUtils.mmpat matches the argument list against m12756 using the captured env and
            // returns the environment that EvaluateRules reads from.
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return EvaluateRules(newEnv, globals);
        }

        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            // Only the head of the value bound to m12756 is tested against the patterns.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable fl;
            Frame cframe = PairFrame.nil;
            // Rules are tried in order, functor rule first and then the default. A result equal to
            // KStream.theEmptyStream means no match; otherwise its head is the Frame of bindings
            // to adjoin.
            if ((fl = MatchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The frame's binding of m12774 is layered onto env before ApplyFunctorRule runs
                // with that environment.
                env = env.adjoin((Frame)fl.getHead());
                return ApplyFunctorRule(env, globals);
            }
            else if ((fl = MatchDefaultPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Ignores the expression and returns the frame it is given, so with PairFrame.nil the
        /// fallback carries no bindings.
        /// </summary>
        public Flowable MatchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }

        public Flowable ApplyFunctorRule(Environment env, Globals globals)
        {
            // Runs z112761 on a one-element list holding the value of z114859. forceAllSolutions
            // drives its result to completion and the value is discarded, so this call happens for
            // its effects before the result below is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built inside out: z112765 is called with no arguments and its result is passed alone
            // to m12764. That result and the constant xxxxx.m14860 go to z112763, and that result
            // with z112793's no-argument result goes to m12792. That value alone goes to z112791,
            // whose result is returned. Each argument list is formed with cross(Compound.consFunc,
            // tail).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14860)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the check against z112789;
            // otherwise the cdr of the returned compound, the elements after its head, is matched
            // as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument. For (z112789 a) the list (a) has a nil cdr and a is
            // bound to m12774, while (z112789) or (z112789 a b) yield the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
