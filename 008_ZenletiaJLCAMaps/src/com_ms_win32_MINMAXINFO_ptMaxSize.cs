/*
 * Matches one form of expression and produces a rewritten value when this closure is applied.
 * apply matches the incoming arguments against pattern variable xxxx.m12756, extending the
 * closure's environment, and m17794 takes that variable's head as the expression to test. m17796
 * passes it on only when the functor check against xxxx.z112777 succeeds, and z117795 requires
 * exactly two operands, binding them to xxxx.z112773 and xxxx.m12774. A successful match is
 * adjoined to the environment before z117797 builds the result.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using xxxx = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
    using xxxxx = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

    public class com_ms_win32_MINMAXINFO_ptMaxSize : ClosureAtom {
        public com_ms_win32_MINMAXINFO_ptMaxSize(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m12756, args, this.env);
            return m17794(env, globals);
        }

        public Flowable m17794(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable stream = null;
            Frame cframe = PairFrame.nil;
            if ((stream = m17796(expr, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return z117797(env, globals);
            }
            else if ((stream = z117799(expr, PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// The fallback returns the frame it receives unchanged, here PairFrame.nil, so m17794
        /// gives Compound.nil unless that frame equals the empty stream, in which case it gives
        /// Globals.FALSE.
        /// </summary>
        public Flowable z117799(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable z117797(Environment env, Globals globals) {
            // These two z112761 calls run first and are forced to completion, so their effects
            // happen before the result is computed; their values are discarded.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z117767).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m17768).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The result is z112763 applied to (z112779 of the first operand, xxxxx.m17798).
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m17798).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable m17796(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)return z117795(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z117795(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only exactly two operands match: (a b) yields a frame with z112773 bound to a and
            // m12774 bound to b.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
