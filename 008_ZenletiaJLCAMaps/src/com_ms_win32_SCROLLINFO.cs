/*
 * Maps one call's arguments onto an environment and tries two clauses. The matchers of both
 * clauses accept any expression and bind nothing. The first clause builds its result in m4318 from
 * environment values and the constant xxxxx.m4320.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_SCROLLINFO : ClosureAtom
    {
        public com_ms_win32_SCROLLINFO(Environment env): base(env)
    {
    }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        {
        var res = MUtils.mmpat(
xxxx.m8, args, env);
        return m4316(res, globals);
    }
    }

        public Flowable m4316(Environment env, Globals globals)
    {
        {
            Sexp cexp = env.lookupVariable(
xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Clauses are tried in order; the empty stream marks a failed match, otherwise the
            // head of the result is the frame adjoined to env.
            if(
(result = z14317(cexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                {
                    return m4318(env, globals);
                }
                ;
            }
            else if(
(result = z14321(cexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                {
                    return Compound.nil;
                }
                ;
            }
;
        }
        return Globals.FALSE;
    }

        public Flowable z14321(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable m4318(Environment env, Globals globals)
    {
        {
            // This call is forced to all solutions only for its effect; its value is discarded.
            env.lookupVariable(
xxxx.z113).apply(env.lookupVariable(
xxxx.z14319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        }
        ;
        // The result is xxxx.m16 applied to xxxx.z117 of (xxxx.m18 called with Compound.nil as its
        // argument list) and the constant xxxxx.m4320.
        return env.lookupVariable(
xxxx.m16).apply(env.lookupVariable(
xxxx.z117).apply(env.lookupVariable(
xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m4320).cross(Compound.consFunc, Compound.nil)), null, globals);
    }

        /// <summary>
        /// Matches any expression and returns the incoming frame unchanged, so no variables are
        /// bound.
        /// </summary>
        public Flowable z14317(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
