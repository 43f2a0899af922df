/*
 * A closure object for the Kablok evaluator that chooses its result from the form of its first
 * argument. apply binds the arguments under xxxx.m8 with MUtils.mmpat, then Evaluate runs three
 * matchers in order, each of which returns either a frame or the KStream.theEmptyStream sentinel.
 * A form headed by xxxx.m24 with two operands binds them under m20 and z121 and returns the value
 * of z11815. A form headed by xxxx.m34 with no operands applies the closure under z135. Otherwise
 * the result is Compound.nil. The ordering matters because the last matcher accepts any argument.
 */
namespace Zenletia.JLCA.Maps {
    public class com_ms_fx_IFxTextConstants_MOVE_LEFT : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public com_ms_fx_IFxTextConstants_MOVE_LEFT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        /// <summary>
        /// MUtils.mmpat builds the environment in which xxxx.m8 holds the call's argument list.
        /// Evaluate reads everything from that environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
            boundEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return Evaluate(boundEnv, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead keeps only the first argument, and extra arguments have no effect on which
            // rule is chosen.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Both functor rules begin from this empty frame, so neither sees bindings left by the
            // other.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This is the first rule. After the frame with m20 and z121 is adjoined, the value
            // found under z11815 is returned directly without being applied.
            if((object) (match = MatchBindingRule(argument, emptyFrame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The successful matcher's result is expected to give a frame from getHead, which
                // is why the cast to Frame is made.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) match.getHead());
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else {
                // This is reached only when the two-operand rule fails. The closure bound under
                // z135 is invoked with Compound.nil as its arguments and a null expression.
                if((object) (match = MatchCallRule(argument, emptyFrame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) match.getHead());
                    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                }
                else {
                    // The fallback rule ignores the argument and returns the frame passed in. As
                    // long as that frame is not the empty-stream sentinel, Compound.nil is
                    // returned.
                    if((object) (match = MatchAny(argument, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) match.getHead());
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                    else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result from wfeFunctorCheckExpression means the head is not xxxx.m34.
            // Otherwise the cdr of the returned compound is the operand list.
            if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null) return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Success requires the operands to be the very Compound.nil object. A non-empty
            // operand list makes the rule fail with theEmptyStream.
            if((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // This mirrors MatchCallRule but checks against xxxx.m24 and sends the operands to
            // BindTwoArguments.
            if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only a two-element operand list matches. Given (a b), m20 gets a and z121 gets b, in
            // that order. Any other length returns theEmptyStream.
            if(exp.Length() == 2) {
                // Each addBinding result replaces cframe, so the returned frame holds both
                // bindings.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
