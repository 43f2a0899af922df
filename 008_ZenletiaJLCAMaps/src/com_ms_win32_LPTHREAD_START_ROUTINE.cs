/*
 * Runs a closure that matches its call arguments against a pattern and then, if a frame is found,
 * calls several functions looked up in the resulting environment. apply binds the arguments
 * through MUtils.mmpat, and m13670 reads back the head of the value bound to m12756. m13670 then
 * tries two frame producers in turn and picks one of three results. z113671 and z113675 each
 * return the frame passed to them unchanged, so no variables are bound from the expression here. A
 * successful first branch hands its extended environment to m13672, which builds the returned
 * value.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_LPTHREAD_START_ROUTINE : ClosureAtom
    {
        public com_ms_win32_LPTHREAD_START_ROUTINE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        /// <summary>
        /// The pattern symbol m12756 is matched against args in the closure's captured env, and
        /// m13670 continues in that matched environment, not in the captured one.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return m13670(matchEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13670(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Each producer returns KStream.theEmptyStream on failure, so the reference comparison
            // decides the branch; the head of a non-empty result is taken as the frame to adjoin.
            if ((object)(result = z113671(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return m13672(env, globals);
            }
            else if ((object)(result = z113675(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                // The second branch extends the environment but returns Compound.nil without using
                // it; when both producers fail the result is Globals.FALSE.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable z113675(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m13672(Environment env, Globals globals)
        {
            // The function bound to z112761 is applied to a list built from z113673's value, and
            // forceAllSolutions drains it, so its effects happen before the return value is built;
            // the result itself is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113673).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to two items: m12764's result (called on z112765's
            // result with no arguments) and the constant xxxxx.m13674.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13674).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z113671(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
