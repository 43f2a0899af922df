/*
 * Matches a call's arguments against xxxx.z138399, then tests the bound expression against three
 * clauses in order. It evaluates the body of the first clause whose matcher does not return
 * KStream.theEmptyStream, and returns Globals.FALSE if none does. The matchers form a chain: each
 * checks a functor or a list shape and passes the rest on to the next, threading a Frame that
 * collects bindings. The first clause accepts (m38418 (z138415 a b)) and binds a and b. The second
 * accepts a bare (m38426), and the third accepts anything.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq;
    
    public class com_ms_directX_DirectSound_compact : ClosureAtom {
        
        public com_ms_directX_DirectSound_compact(Environment env) : 
                base(env) {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z138399, args, env);
            return m38410(matchEnv, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m38410(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(xxxx.z138399).getHead();
            Flowable cframe = null;
            Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cframe = z138417(expr, initialFrame, env, globals)) != 
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Adjoining the frame brings the clause's bindings, such as xxxx.z138411, into
                // scope for the lookups that follow.
                env = env.adjoin(((Frame)(cframe.getHead())));
                // In s-expression terms this evaluates (z138419 (m38420 (z138421 z138411) m38422)
                // (z138423)), where m38422 is read from xxxxx. C# evaluates arguments left to
                // right, so z138421 is called first, then m38420, then z138423, and z138419 last.
                return env.lookupVariable(xxxx.z138419).apply(env.lookupVariable(xxxx.m38420).apply(env.lookupVariable(xxxx.z138421).apply(env.lookupVariable(xxxx.z138411).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), 
                                null, globals).cross(((InternalFunction)(Compound.consFunc)), ((xxxxx.m38422).cross(((InternalFunction)(Compound.consFunc)), 
                                ((Flowable)(Compound.nil))))), null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(xxxx.z138423).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), 
                        null, globals);
            }
            else {
                if ((cframe = z138425(expr, initialFrame, env, globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Frame)(cframe.getHead())));
                    // Calls (z138427 Globals.FALSE (m38428 (z138429) (m38430)) m38422 (z138431)
                    // (z138403 m7352)) with a five-element argument list. Each zero-argument call
                    // gets Compound.nil as its argument list.
                    return env.lookupVariable(xxxx.z138427).apply(((Globals.FALSE).cross(((InternalFunction)(Compound.consFunc)), 
                            env.lookupVariable(xxxx.m38428).apply(env.lookupVariable(xxxx.z138429).apply(((Compound)(Compound.nil)), 
                                    null, globals).cross(((InternalFunction)(Compound.consFunc)), env.lookupVariable(xxxx.m38430).apply(((Compound)(Compound.nil)), 
                                        null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), 
                            null, globals).cross(((InternalFunction)(Compound.consFunc)), ((xxxxx.m38422).cross(((InternalFunction)(Compound.consFunc)), 
                            env.lookupVariable(xxxx.z138431).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), 
                            env.lookupVariable(xxxx.z138403).apply(((xxxxx.m7352).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, 
                                    globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))))))))), 
                        null, globals);
                }
                else {
                    if ((cframe = m38432(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != 
                        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        env = env.adjoin(((Frame)(cframe.getHead())));
                        // The fallback clause binds nothing and returns the empty list.
                        return Compound.nil;
                    }
                }
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns the frame unchanged, so the third clause accepts any expression that reaches it.
        /// </summary>
        public Flowable m38432(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        public Flowable z138425(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result from wfeFunctorCheckExpression against xxxx.m38426 is cast to a
            // Compound, and its cdr is checked next. A null result ends the match with the empty
            // stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m38426)) != 
                null) {
                return m38424(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable m38424(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only when nothing follows the functor, so any trailing element rejects the
            // expression.
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable z138417(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The same kind of functor test as the second clause, here against xxxx.m38418.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m38418)) != 
                null) {
                return m38416(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable m38416(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly one element after the functor. For (m38418 p), p goes on to m38414,
            // while (m38418) or (m38418 p q) fail.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return m38414(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable m38414(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // That single element must itself be headed by xxxx.z138415.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z138415)) != 
                null) {
                return z138413(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable z138413(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two elements are required. For a remainder (3 4), 3 is bound to xxxx.z138411
            // and 4 to xxxx.m38412.
            if ((exp.Length() == 2)) {
                // Each addBinding result is stored back into cframe, and that frame is what the
                // first clause adjoins.
                cframe = cframe.addBinding(new Binding(xxxx.z138411, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m38412, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
