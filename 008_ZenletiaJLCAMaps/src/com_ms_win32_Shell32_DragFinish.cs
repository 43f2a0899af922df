/*
 * Rewrites one call form by pattern matching. apply binds the closure's arguments through
 * MUtils.mmpat, and Rewrite takes the matched expression and tries MatchCall before MatchFallback.
 * MatchCall accepts a form headed by the m232 key that has exactly two arguments: first an
 * m30-headed form with exactly two parts, then one more value. Those parts and that value are
 * stored in a Frame under the m26, z127 and z11913 keys. MatchCallArguments flatmaps each frame
 * from MatchArgument into call with label 0, which resumes at BindTarget; on success
 * EmitTranslation builds the result from the bound values in the adjoined environment.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    public class com_ms_win32_Shell32_DragFinish: ClosureAtom {
    
        /// <summary>
        /// The environment given here is the env that apply later matches against, so the rewrite
        /// sees the bindings present when the closure was built.
        /// </summary>
        public com_ms_win32_Shell32_DragFinish(Environment env): base(env) {}


    
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env0 = null;
            // The inherited closure environment is used here, not a fresh one; mmpat binds the
            // incoming args under the m8 key so that Rewrite can fetch them by lookup.
            env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return Rewrite(env0, globals);
        }

    
        public Flowable Rewrite(Environment env, Globals globals) {



    
            // The head of the m8 binding is the call expression itself, and every matcher below
            // works on that one value.
            Sexp sav = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();

    
            Flowable exit = null;
            // Matching starts from an empty frame, so the only bindings in the result are the ones
            // the matchers add.
            Frame cframe0 = PairFrame.nil;

    
            if ((exit = MatchCall(sav, cframe0, env, globals)) != KStream.theEmptyStream) {

                // Only the first solution frame is used; any further frames in the stream are
                // ignored.
                env = env.adjoin((Frame)exit.getHead());
                return EmitTranslation(env, globals);
            } else if ((exit = MatchFallback(sav, PairFrame.nil, env, globals)) != 
                KStream.theEmptyStream) {

                env = env.adjoin((Frame)exit.getHead());
                // The fallback path adjoins its frame but emits no translation and returns an
                // empty list.
                return Compound.nil;
            } else
                return Globals.FALSE;
        }


        /// <summary>
        /// expr and env are ignored, and the given frame is returned unchanged as the result.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }


        /// <summary>
        /// Expects m26 and z11913 to be bound by a successful MatchCall, because the last two steps
        /// look them up.
        /// </summary>
        public Flowable EmitTranslation(Environment env, Globals globals) {

            // Each z113 call passes one key value as the only element of an argument list built
            // with consFunc. forceAllSolutions runs the call to completion, and its result is
            // discarded, so only the effect of the call and the order of these calls matter.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();

    

            // m4234 receives the first part of the m30 form, bound under m26 by BindArgumentParts.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();


    
            // Builds the value z1235 is applied to: a two-element list. The first element is m16
            // applied to the result of z117 on m18's value, followed by the literal m4688 from the
            // xxxxx holder. The second element is m236 applied to m32 of the value bound under
            // z11913.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4688).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }


        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression gives null when the head is not m232. Otherwise only the
            // argument list after the head is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, 
                    globals);
            else
                return KStream.theEmptyStream;
        }


        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // A call with no arguments cannot match and yields the empty stream.
            if (exp != Compound.nil) {

                Flowable cframes = MatchArgument(exp.car, cframe, env, globals);

                // The state array order (rest of the arguments, env, globals) must match the casts
                // in call. Each frame from MatchArgument continues there with the arguments after
                // the first.
                return cframes.flatmap(new GenericInternalFunction(this, 0, 
                    new object[] { exp.cdr, env, globals }));
            } else
                return KStream.theEmptyStream;
        }


        public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument must remain. For example, with (m232 (m30 a b) t), t is bound
            // under z11913, while an empty rest or two extra arguments yield the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {

                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913, (Flowable)exp.car));
                return cframe;
            } else
                return KStream.theEmptyStream;
        }


        public Flowable MatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The first argument must itself be a form headed by m30. Otherwise no frame is
            // produced and the whole call match fails.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindArgumentParts(((Compound)exp).cdr, cframe, env, 
                    globals);
            else
                return KStream.theEmptyStream;
        }


        public Flowable BindArgumentParts(Compound exp, Frame cframe, Environment env, Globals globals) {
            // For example, (m30 a b) binds a under m26 and b under z127; (m30 a) or (m30 a b c)
            // yields the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
                exp = exp.cdr;


                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else
                return KStream.theEmptyStream;
        }


        /// <summary>
        /// Label 0 is the continuation created in MatchCallArguments, and arg is one frame from the
        /// flatmapped stream. No other label is handled, so any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable returnValue = null;
            switch (label) {
                case 0:
			
                    returnValue = BindTarget((Compound)state[0], (Frame)arg, 
                        (Environment)state[1], (Globals)state[2]);
                    break;
 }
            return returnValue;
        }
    }
}
