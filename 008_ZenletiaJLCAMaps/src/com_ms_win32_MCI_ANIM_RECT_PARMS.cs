/*
 * Implements a closure atom whose single rule does not inspect the first argument and adds no
 * bindings. It runs z112761 first on the value of z114917 and then on the value of m14918. The
 * result is z112763 applied to m12764's result together with the constant xxxxx.z114919. The
 * default branch and Globals.FALSE serve as fallbacks when the first match reports the empty
 * stream.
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
    public class com_ms_win32_MCI_ANIM_RECT_PARMS : ClosureAtom
    {
        public com_ms_win32_MCI_ANIM_RECT_PARMS(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            // mmpat binds the argument list under m12756 in the environment passed on to
            // EvaluateRules.
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return EvaluateRules(newEnv, globals);
        }

        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable fl;
            Frame cframe = PairFrame.nil;
            // The first rule is tried before the default. A result other than
            // KStream.theEmptyStream counts as a match, and its head is adjoined to env as a
            // Frame.
            if ((fl = MatchFirstPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return ApplyFirstRule(env, globals);
            }
            else if ((fl = MatchDefaultPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable MatchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }

        public Flowable ApplyFirstRule(Environment env, Globals globals)
        {
            // Both z112761 calls are forced with forceAllSolutions and their values dropped. As a
            // result the value of z114917 is processed before that of m14918, and both before the
            // returned value is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114917).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Inside out: z112765 is called with no arguments and its result alone goes to m12764.
            // That result plus the constant xxxxx.z114919 form the two-element list passed to
            // z112763, whose result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114919)).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Does not look at expr; it hands back the frame it is given. EvaluateRules passes
        /// PairFrame.nil, so the rule matches without binding anything.
        /// </summary>
        public Flowable MatchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        { return cframe; }
    }
}
