/*
 * Uses the same dispatch as the neighbouring map classes, but here matchCall ignores the
 * expression and hands back the empty frame. No functor or argument count is checked and no
 * arguments are bound. Whenever that frame is not the empty stream, rewrite goes to rewriteCall.
 * rewriteCall runs m18160 for its effect and then builds an m18162 call only from values already
 * in the environment.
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
    public class com_ms_win32_OFSTRUCT : ClosureAtom
    {
        public com_ms_win32_OFSTRUCT(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment environment = null;
            environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return rewrite(environment, globals);
        }
        
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable rewriteCall(Environment env, Globals globals)
        {
            // The value under z121445 is wrapped in a one-element list and passed to m18160.
            // forceAllSolutions runs every solution, and the result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121445).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result nests three calls. m18164 is applied to an empty list, that result
            // becomes the single argument of z118163, and m18162 receives z118163's result
            // followed by the constant xxxxx.m21446.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21446).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable rewrite(Environment env, Globals globals)
        {
            // Only the head of the z118155 binding set up by apply is matched.
            Sexp subexpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable solution;
            Frame cframe = PairFrame.nil;
            // matchCall and matchAny both return the frame they are given, so the two tests always
            // agree. Either rewriteCall runs, or, if PairFrame.nil is the empty stream, both tests
            // fail and Globals.FALSE is returned.
            if ((solution = matchCall(subexpr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());
                return rewriteCall(env, globals);
            }
            else if ((solution = matchAny(subexpr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;

        }
        /// <summary>
        /// Accepts any expression and reads neither exp nor env.
        /// </summary>
        public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
