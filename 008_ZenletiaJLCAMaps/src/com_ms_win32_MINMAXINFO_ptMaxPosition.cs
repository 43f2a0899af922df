/*
 * Recognises one shape of expression and rewrites it when called as a closure. apply binds the
 * arguments to pattern variable xxxx.m12756 in an environment built on the closure's own, and
 * m17784 reads that variable's head as the expression. m17786 accepts the expression only if its
 * functor checks as xxxx.z112777, and z117785 then needs exactly two operands, which it binds to
 * xxxx.z112773 and xxxx.m12774. On a match the frame is adjoined and z117787 builds the result;
 * otherwise a fallback chooses between Compound.nil and Globals.FALSE.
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

    public class com_ms_win32_MINMAXINFO_ptMaxPosition : ClosureAtom {
        public com_ms_win32_MINMAXINFO_ptMaxPosition(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m12756, args, this.env);
            return m17784(env, globals);
        }

        public Flowable m17784(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable stream = null;
            Frame cframe = PairFrame.nil;
            // A match comes back as a Frame typed as Flowable, so its head is cast back to Frame
            // before adjoining; KStream.theEmptyStream means no match.
            if ((stream = m17786(expr, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return z117787(env, globals);
            }
            else if ((stream = z117789(expr, PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable z117789(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable z117787(Environment env, Globals globals) {
            // Both calls to z112761 are forced to all solutions before the result is built, and
            // their return values are not used.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z117767).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m17768).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Returns z112763 applied to a two-element list: z112779 applied to the first operand,
            // then the constant xxxxx.m17788.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m17788).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable m17786(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)return z117785(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z117785(Compound exp, Frame cframe, Environment env, Globals globals) {
            // For example, operands (a b) bind z112773 to a and m12774 to b, while one or three
            // operands give the empty stream.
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
