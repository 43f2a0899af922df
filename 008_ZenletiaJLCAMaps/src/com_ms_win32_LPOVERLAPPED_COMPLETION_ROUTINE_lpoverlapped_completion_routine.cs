/*
 * Matches the head of the value bound to m12756 against a nested pattern and, on success,
 * evaluates a fixed chain of calls over the parts it bound. apply binds args under m12756 with
 * MUtils.mmpat, then z113607 tries m13612. m13612 checks the outer functor against z112789 and
 * matches the first argument through m13610 and z113609. It continues through a flatmap whose
 * GenericInternalFunction calls back into call with label 0, so that m13608 binds the remaining
 * three arguments on top of the same frame. The resulting frame is adjoined to the environment
 * before z113613 reads those bindings. If that match gives the empty stream, z113615 is tried and
 * yields Compound.nil, and Globals.FALSE is returned when both give the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE_lpoverlapped_completion_routine : ClosureAtom {
        public com_ms_win32_LPOVERLAPPED_COMPLETION_ROUTINE_lpoverlapped_completion_routine(Environment env)
            : base(env) {
        }
        /// <summary>
        /// MUtils.mmpat builds, from the environment captured at construction (this.env), the
        /// environment in which args can be looked up under m12756, which is how z113607 reaches
        /// them.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);

            return z113607(env, globals);
        }
        
        public Flowable z113607(Environment env, Globals globals) {
            // Only the head of the bound value is matched; anything after it is not inspected
            // here.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable nstream = null;
            Frame cframe = PairFrame.nil;
            // Each matcher returns a stream of frames, with KStream.theEmptyStream meaning no
            // match; only the first frame (getHead) is adjoined, so any further matches in the
            // stream are dropped.
            if ((nstream = m13612(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)nstream.getHead());
                
                return z113613(env, globals);
            }
            else if ((nstream = z113615(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)nstream.getHead());
                
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable z113615(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// The two z112761 calls (on z113577, then on m13578) are forced with forceAllSolutions and
        /// their results discarded, so their effects finish before the result is built.
        /// </summary>
        public Flowable z113613(Environment env, Globals globals) {
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z113577).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13578).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // Returns m12792 applied to two arguments: z112763 applied to (z112779 of z112773,
            // constant m13614), and z112793 applied to z112779 of z112833, m12834 and z112835 in
            // that order; every argument list is built by cross with Compound.consFunc ending in
            // Compound.nil.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13614).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }  

        public Flowable m13612(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A failed functor check against z112789 gives the empty stream; otherwise the
            // argument list (cdr) goes to z113611.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return z113611(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z113611(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An empty argument list cannot match; otherwise the first argument goes to m13610,
            // and each frame it yields is extended with the rest through the label 0 callback,
            // with exp.cdr, env and globals carried in the state array.
            if (exp != Compound.nil)
                return m13610(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        public Flowable m13608(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The remaining arguments must number exactly three and are bound in order on top of
            // the first argument's frame, e.g. remaining (c d e) gives z112833=c, m12834=d,
            // z112835=e; any other length yields the empty stream and the whole match fails.
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112835, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m13610(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The first argument must pass the functor check against z112777, and its own
            // arguments then go to z113609.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return z113609(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z113609(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are accepted, e.g. (a b) binds z112773=a and m12774=b; these
            // bindings are what m13608 later extends.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback from the flatmap in z113611: state holds exp.cdr, env and globals in that
        /// order, and arg is a frame from m13610; label 0 is the only case, so any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable nstream = null;
            switch (label) {
                case 0:
                    nstream = m13608((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    
                    break;
            }
	
            return nstream;
        }
    }
}
