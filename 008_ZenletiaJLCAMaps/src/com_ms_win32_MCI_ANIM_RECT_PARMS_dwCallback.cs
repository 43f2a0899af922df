/*
 * Implements a closure atom that matches the head of its bound arguments as a z112777 functor form
 * with exactly two arguments, binding the first to z112773 and the second to m12774. When that
 * match succeeds, z112761 is run on the value of z114917 and then on the value of m14918 for their
 * effects. The result is z112763 applied to z112779's result on the bound z112773 value, together
 * with the constant xxxxx.z114781. A failed match falls back to Compound.nil, and Globals.FALSE is
 * returned only when the fallback also reports the empty stream.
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
    public class com_ms_win32_MCI_ANIM_RECT_PARMS_dwCallback : ClosureAtom
    {
        public com_ms_win32_MCI_ANIM_RECT_PARMS_dwCallback(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            // mmpat binds the argument list under m12756 in the environment that EvaluateRules
            // reads the expression from.
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return EvaluateRules(newEnv, globals);
        }

        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable fl;
            Frame cframe = PairFrame.nil;
            // The functor rule is tried before the default. A result equal to
            // KStream.theEmptyStream means no match; otherwise its head is the Frame to adjoin.
            if ((fl = MatchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // ApplyFunctorRule reads z112773 from env, so this adjoin is what makes the
                // argument just matched visible to it.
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
        /// Returns the frame it is given without looking at expr, so with PairFrame.nil the
        /// fallback adds no bindings.
        /// </summary>
        public Flowable MatchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }

        public Flowable ApplyFunctorRule(Environment env, Globals globals)
        {
            // Each z112761 call is forced with forceAllSolutions and its value dropped, so
            // z114917's value is handled before m14918's and both before the returned value is
            // built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114917).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z112779 receives a one-element list holding the first functor argument bound to
            // z112773. Its result and the constant xxxxx.z114781 then form the argument list for
            // z112763, whose result is returned. The second argument, bound to m12774, is not read
            // in this method.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the check against z112777;
            // otherwise the cdr of the returned compound, the elements after its head, is matched
            // as arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (z112777 a b) the list (a b) binds a to z112773
            // and b to m12774, with exp moving to its cdr after each binding; one or three
            // arguments yield the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
