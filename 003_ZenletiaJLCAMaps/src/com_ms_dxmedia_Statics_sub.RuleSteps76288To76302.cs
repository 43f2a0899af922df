/*
 * Matches expressions against a pattern and evaluates a result from the bindings, with the empty
 * stream standing for "no match" at every step. z176301 and m76290 check an expression's functor
 * and pass its argument list on; m76300, m76288, z176291 and z176289 walk or destructure that
 * list, adding bindings to a Frame that is itself returned as a one-solution stream. z176295 and
 * z176299 run a guard (m76292, m76296) in the environment extended with that frame and keep, drop
 * or fan out the match. m76302 then reads the bound variables from the environment, so it depends
 * on the binding steps having run first.
 */
namespace Zenletia.JLCA.Maps {
    
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    
    
    public partial class com_ms_dxmedia_Statics_sub : ClosureAtom {
        
        /// <summary>
        /// Body evaluation: it looks up the variables bound during matching, including z166775 from
        /// z176289, m67124 from z176293 and z167125 from z176297. These must already be in env or
        /// the lookups have nothing to find.
        /// </summary>
        public Flowable m76302(Environment env, Globals globals) {
            // Each argument list is built by crossing a value with the cons function onto nil.
            // These first two calls are forced with forceAllSolutions and their results are
            // discarded, so only their effects count, and they run in this order before the
            // returned expression is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // The result nests three z166731 applications around an m66732 call, each adding one
            // constant through a cons/nil list. It then conses on an m66768 call whose two
            // arguments are z166795 applied to m67124 and to z167125.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).@apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z176303)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry match: a null from wfeFunctorCheckExpression means the functor is not m66754 and
        /// gives the empty stream; otherwise only the argument list (cdr) is matched further.
        /// </summary>
        public Flowable z176301(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)))) != null)) {
                return m76300(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the argument list element by element: the head goes through m76290, and each
        /// frame it yields is handed to the continuation with index 3, which carries the rest of
        /// the list, env and globals. An empty list gives no solutions rather than a trivial match.
        /// </summary>
        public Flowable m76300(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return m76290(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Like m76300, except that the head is bound to m67124 by z176293 and must pass the guard
        /// in z176295 before the index-2 continuation sees the remaining elements.
        /// </summary>
        public Flowable m76288(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return z176295(z176293(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list: for (a) it binds a to z167125 and runs the guard, while
        /// both nil and (a b) give the empty stream.
        /// </summary>
        public Flowable z176291(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return z176299(z176297(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Guard filter: the match frame is adjoined to env so that m76296 can see the new binding.
        /// </summary>
        public Flowable z176299(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable result;
            // The cast assumes any non-empty match result is a Frame, as z176297 returns.
            result = (m76296(env.adjoin(((Frame)(matchresult))), globals));
            if ((result == KStream.theEmptyStream)) {
                result = KStream.theEmptyStream;
            }
            else {
                // With one solution, any value but Globals.FALSE keeps the original match frame,
                // not the guard's value, and FALSE rejects it. Several solutions are passed with
                // the frame to the index-1 continuation, which decides each one.
                if (result.isSingletonStream()) {
                    if ((result != Globals.FALSE)) {
                        result = matchresult;
                    }
                    else {
                        result = KStream.theEmptyStream;
                    }
                }
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                    matchresult}));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Guard for z176299: applies m66744 to a two-element list of the z167125 binding and the
        /// result of z166745 on the constant m67160.
        /// </summary>
        public Flowable m76296(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).@apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Binding cannot fail: addBinding gives the extended frame, which is returned as the
        /// single match result.
        /// </summary>
        public Flowable z176297(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same filter as z176299, but the guard is m76292 and multiple solutions go to the
        /// continuation with index 0.
        /// </summary>
        public Flowable z176295(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = (m76292(env.adjoin(((Frame)(matchresult))), globals));
            if ((result == KStream.theEmptyStream)) {
                result = KStream.theEmptyStream;
            }
            else {
                if (result.isSingletonStream()) {
                    if ((result != Globals.FALSE)) {
                        result = matchresult;
                    }
                    else {
                        result = KStream.theEmptyStream;
                    }
                }
                else {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                    matchresult}));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same form as m76296 but compares through the m67124 binding, which z176293 sets.
        /// </summary>
        public Flowable m76292(Environment env, Globals globals) {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).@apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).@apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Binds the expression to m67124 and returns the new frame; there is no check on exp.
        /// </summary>
        public Flowable z176293(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only expressions whose functor is m66778, then destructures their arguments with
        /// z176289.
        /// </summary>
        public Flowable m76290(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)))) != null)) {
                return z176289(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: for (x y), x is bound to z166775 and y to z166751, and
        /// any other length gives the empty stream. Each exp = exp.cdr moves to the next element
        /// before the next binding.
        /// </summary>
        public Flowable z176289(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
