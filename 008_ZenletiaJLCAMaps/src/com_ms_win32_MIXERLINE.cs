/*
 * A callable rule for the interpreter runtime. apply binds the incoming arguments to the pattern
 * variable z118155 through MUtils.mmpat, and evaluateRules then tries matchRule before
 * matchDefault. Both matchers here return the frame they are given unchanged and check no argument
 * shape. Which branch runs therefore depends only on how PairFrame.nil compares with
 * KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MIXERLINE : ClosureAtom
    {
        public com_ms_win32_MIXERLINE(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null; env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env); return evaluateRules(env, globals);
        }


        public Flowable evaluateRules(Environment env, Globals globals)
        {
            // Only the first frame of the match stream is adjoined. The rule branch returns the
            // result of applyRule, the default branch returns Compound.nil, and Globals.FALSE is
            // returned only when neither matcher yields frames.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead(); Flowable bindings = null; Frame cframe = PairFrame.nil;
            if ((bindings = matchRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)bindings.getHead()); return applyRule(env, globals);
            }
            else
            {
                if ((bindings = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)bindings.getHead()); return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }


        public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable applyRule(Environment env, Globals globals)
        {
            // forceAllSolutions drains the stream from the m18160 call so its effects happen
            // before the return value is built; its results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is m18162 applied to the output of z118163 followed by the constant
            // m18202. z118163 is itself applied to the output of m18164, which is called with an
            // empty argument list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18202.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// This matcher returns the frame it receives unchanged, so every expression is handled the
        /// same way here.
        /// </summary>
        public Flowable matchRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
