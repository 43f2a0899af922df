/*
 * Matches one argument expression against a callback pattern and, on success, builds a new
 * expression from the parts it bound. apply binds the arguments under xxxx.m12756, and Dispatch
 * reads the head of that binding. The match checks a functor, splits off a two-part signature and
 * binds exactly nine further arguments into one frame. Matching yields streams of frames, where
 * KStream.theEmptyStream means failure. The nine-argument step is chained through a
 * GenericInternalFunction that calls back into call with label 0, and Rewrite then applies
 * functions looked up in the extended environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_LPPROGRESS_ROUTINE_callback : ClosureAtom {
        public com_ms_win32_LPPROGRESS_ROUTINE_callback(Environment env) : base(env) {



        }

        /// <summary>
        /// Uses the env held by the ClosureAtom base as the parent scope when binding the incoming
        /// args.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Environment thenv = null;
            thenv = MUtils.mmpat(xxxx.m12756, args, env);
            
            return Dispatch(thenv, globals);

        }
        /// <summary>
        /// Tries the callback pattern first and the fallback second, and takes only the first frame
        /// of a successful match. Globals.FALSE is returned only when both produce the empty
        /// stream.
        /// </summary>
        public Flowable Dispatch (Environment env, Globals globals) {
            Sexp E = env.lookupVariable (xxxx.m12756).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = MatchCallbackPattern (E, frame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame) match.getHead());
                return Rewrite (env, globals );
            }
            else if ((match = MatchFallback (E, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin ((Frame) match.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable MatchFallback (Sexp expr, Frame cframe, Environment env, Globals globals) {
            {
                return cframe;
            }
        }
        /// <summary>
        /// Every variable read here must already be bound, either by the match frame adjoined in
        /// Dispatch or by an outer environment; xxxx.z113623 and all the functions are not bound by
        /// this class's patterns.
        /// </summary>
        public Flowable Rewrite (Environment env, Globals globals) {
            // Applies xxxx.z112761 to a one-element list and forces every solution only for its
            // effects; the result is discarded before the main expression is built.
            env.lookupVariable (xxxx.z112761).apply (env.lookupVariable (xxxx.z113623).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // Each cross with Compound.consFunc pairs a head with a tail, so nested crosses build
            // argument lists. xxxx.z112763 gets the list (z112779 of the first signature part,
            // xxxxx.z11917). xxxx.z112793 gets z112779 applied to each of the nine parameters in
            // binding order. xxxx.m12792 is applied to the two-element list of those two results.
            return env.lookupVariable (xxxx.m12792).apply (env.lookupVariable (xxxx.z112763).apply (env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.z112773).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.z11917).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112793).apply (env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.z112833).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.m12834).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.z112835).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.m13542).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.m13634).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.z113635).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.m13636).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.z113637).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (xxxx.z112779).apply (env.lookupVariable (xxxx.m13638).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))))))), null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }
        public Flowable MatchCallbackPattern (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result means exp is headed by functor xxxx.z112789, and its cdr holds the
            // signature followed by the parameters.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z112789)) != null) {
                return MatchCallbackArguments (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Example: the form (z112789 sig p1 ... p9) arrives here as ten elements. The first goes
        /// to MatchSignature, and the remaining nine go to BindParameters once per frame the
        /// signature match yields.
        /// </summary>
        public Flowable MatchCallbackArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                
                // The state array order {rest, env, globals} must match the indexes that call
                // reads for label 0.
                return MatchSignature (exp.car, cframe, env, globals).flatmap ((InternalFunction)new GenericInternalFunction ((DelayedCallInterface) this, 0, new Object[] {exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the nine parameters to fixed variables in list order, each addBinding extending
        /// the frame from the previous step.
        /// </summary>
        public Flowable BindParameters (Compound exp, Frame cframe, Environment env, Globals globals) {
            // The count must be exactly 9. A list of 8 or 10 yields the empty stream, so the whole
            // callback match fails and Dispatch moves on to the fallback.
            if (exp.Length() == 9) {
                cframe = cframe.addBinding (new Binding (xxxx.z112833, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.m12834, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.z112835, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.m13542, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.m13634, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.z113635, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.m13636, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.z113637, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.m13638, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSignature (Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, xxxx.z112777)) != null) {
                return BindSignatureParts (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two parts, bound in order to xxxx.z112773 and xxxx.m12774; any other
        /// length fails the signature match.
        /// </summary>
        public Flowable BindSignatureParts (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length () == 2) {
                cframe = cframe.addBinding (new Binding (xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Receives each frame produced by MatchSignature as arg. Label 0 is the only case handled,
        /// and any other label returns null.
        /// </summary>
        public override Flowable call (int label, Object[] state, Sexp arg) { Flowable ret = null; switch (label) { case 0: ret = BindParameters ((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]); break ; } return ret;}
    }
}
