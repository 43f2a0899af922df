/*
 * Implements a callable closure that matches its argument against a functor form with two
 * arguments and, on a match, evaluates a fixed call built from the first captured argument. apply
 * binds the incoming args under xxxx.m12756. matchClauses reads that binding back and tries
 * matchFirstClause, whose frame is adjoined to the environment before emitFirstClause runs.
 * Otherwise the default clause decides between Compound.nil and Globals.FALSE.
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
    public class com_ms_win32_MCI_SYSINFO_PARMS_wDeviceType : ClosureAtom {
        public com_ms_win32_MCI_SYSINFO_PARMS_wDeviceType(Environment env)
            : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment tryenv = null;
            // MUtils.mmpat binds args under xxxx.m12756 in an environment derived from the
            // closure's captured env, and matchClauses reads the argument back from that name.
            tryenv = MUtils.mmpat( xxxx.m12756, args, env);
            return matchClauses(tryenv, globals);
        }
        public Flowable matchClauses(Environment env, Globals globals) {
            // Only the head of the value bound to xxxx.m12756 is matched against the clauses.
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable cut;
            Frame cframe = PairFrame.nil;
            // A clause is taken when its matcher returns anything other than
            // KStream.theEmptyStream. The head of that result is cast to Frame, so a matcher must
            // return a Frame on success.
            if ((cut = matchFirstClause(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cut.getHead());
                return emitFirstClause(env, globals);
            }
            else {
                // The default clause returns the frame it is given, so this branch yields
                // Compound.nil unless PairFrame.nil itself equals the empty stream, in which case
                // Globals.FALSE is returned.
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
            // This call is evaluated only for its effects: z112761 is applied to a one-element
            // argument built from z116003, forceAllSolutions drives every solution, and the result
            // is discarded before the returned call is built.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z116003).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to two arguments: z112779 applied to the value that
            // bindFirstClause bound to z112773, followed by the constant xxxxx.m16060.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m16060.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from wfeFunctorCheckExpression rejects the clause; otherwise the cdr
            // of the returned compound, the part after the functor, is handed on for binding.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return bindFirstClause( ((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable bindFirstClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are accepted. For arguments (a b), z112773 is bound to a and
            // m12774 to b. With one or three arguments the empty stream is returned and
            // matchClauses falls back to the default clause.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
