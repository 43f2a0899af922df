/*
 * Implements a callable closure that never inspects the shape of its argument and, when its first
 * clause is taken, evaluates a fixed pair of calls built from environment values. apply binds args
 * under xxxx.m12756, and matchClauses tests the head of that binding with matchFirstClause and
 * matchDefaultClause, both of which just return the frame passed in.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_MCI_VD_ESCAPE_PARMS : ClosureAtom {
        public com_ms_win32_MCI_VD_ESCAPE_PARMS(Environment env)
            : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment tryenv = null;
            tryenv = MUtils.mmpat( xxxx.m12756, args, env);
            return matchClauses(tryenv, globals);
        }
        public Flowable matchClauses(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable cut;
            Frame cframe = PairFrame.nil;
            // matchFirstClause returns PairFrame.nil unchanged, so the first clause is chosen
            // whenever that empty frame differs from KStream.theEmptyStream, and adjoining it adds
            // no bindings.
            if ((cut = matchFirstClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cut.getHead());
                return emitFirstClause(env, globals);
            }
            else {
                // Reached only if PairFrame.nil equals the empty stream; the default clause then
                // receives and returns the same frame, fails as well, and Globals.FALSE is
                // returned.
                if ((cut = matchDefaultClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)cut.getHead());
                    return Compound.nil;
                }
                else return Globals.FALSE;
            }
        }
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable emitFirstClause(Environment env, Globals globals) {
            // Evaluated only for its effects: z112761 is applied to a one-element argument from
            // z116069, all its solutions are forced, and the result is discarded.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z116069).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z112765 is called with an empty argument list. Its result becomes the sole argument
            // to m12764, and that value is paired with the constant xxxxx.m16070 as the two
            // arguments to z112763.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(env.lookupVariable(xxxx.z112765).apply( Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m16070.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }
}
