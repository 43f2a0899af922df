/*
 * Turns one recognised form of expression into a new value when this closure is applied. apply
 * binds its arguments to pattern variable xxxx.m12756 on top of the closure's environment, and
 * m17804 tests the head of that variable. m17806 checks the functor against xxxx.z112777, and
 * z117805 binds exactly two operands to xxxx.z112773 and xxxx.m12774 in a new frame. When matching
 * succeeds, z117807 runs two forced calls and then returns the rewritten value; otherwise a
 * fallback frame selects Compound.nil or Globals.FALSE.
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

    public class com_ms_win32_MINMAXINFO_ptMaxTrackSize : ClosureAtom {
        public com_ms_win32_MINMAXINFO_ptMaxTrackSize(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m12756, args, this.env);
            return m17804(env, globals);
        }

        public Flowable m17804(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(xxxx.m12756).getHead();
            Flowable stream = null;
            Frame cframe = PairFrame.nil;
            // The matcher returns a Frame as a Flowable; anything but KStream.theEmptyStream is a
            // match, and its head is cast to Frame and adjoined so z117807 can look up the operand
            // bindings.
            if ((stream = m17806(expr, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return z117807(env, globals);
            }
            else if ((stream = z117809(expr, PairFrame.nil, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        public Flowable z117809(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable z117807(Environment env, Globals globals) {
            // Each z112761 call is forced to all solutions before the next step, and its return
            // value is not kept.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z117767).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m17768).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Builds z112763 applied to a list of z112779 of the first operand followed by the
            // constant xxxxx.m17808.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m17808).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable m17806(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from the functor check counts as no match; otherwise the cdr of the
            // checked expression holds the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)return z117805(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z117805(Compound exp, Frame cframe, Environment env, Globals globals) {
            // For example, (a b) gives a frame binding z112773 to a and m12774 to b, while any
            // other operand count gives the empty stream.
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
