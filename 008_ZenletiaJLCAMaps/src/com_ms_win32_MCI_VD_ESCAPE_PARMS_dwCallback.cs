/*
 * Implements a callable closure that accepts an argument in the form of functor z112777 with two
 * arguments and, on a match, evaluates a fixed call built from the first of them. apply binds args
 * under xxxx.m12756, and matchClauses takes the head of that binding through matchFirstClause and
 * bindFirstClause. A successful frame is adjoined before emitFirstClause runs; otherwise the
 * default clause returns Compound.nil or Globals.FALSE.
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
    public class com_ms_win32_MCI_VD_ESCAPE_PARMS_dwCallback : ClosureAtom {
        public com_ms_win32_MCI_VD_ESCAPE_PARMS_dwCallback (Environment env)
            : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment tryenv = null;
            // The pattern binding made here is the only way the argument reaches matchClauses,
            // which reads it back under the same name xxxx.m12756.
            tryenv = MUtils.mmpat( xxxx.m12756, args, env);
            return matchClauses(tryenv, globals);
        }
        public Flowable matchClauses(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable cut;
            Frame cframe = PairFrame.nil;
            // Any result other than KStream.theEmptyStream counts as a match, and its head must be
            // a Frame because it is cast before being adjoined.
            if ((cut = matchFirstClause(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)cut.getHead());
                return emitFirstClause(env, globals);
            }
            else {
                // matchDefaultClause returns PairFrame.nil as given, so a failed first clause
                // normally yields Compound.nil rather than Globals.FALSE.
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
            // Runs first and only for its effects: z112761 applied to a one-element argument from
            // z116069, with every solution forced and the result dropped.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z116069).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z112763 applied to two arguments: z112779 called on the first matched
            // argument (bound to z112773), then the constant xxxxx.z114781.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z114781.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Null means the expression does not pass the functor check for z112777 and the clause
            // is rejected; otherwise only the arguments after the functor are bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return bindFirstClause( ((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable bindFirstClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Both arguments are bound in order: for (a b), z112773 gets a and m12774 gets b. Any
            // other count returns the empty stream, so matchClauses takes the default clause.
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
