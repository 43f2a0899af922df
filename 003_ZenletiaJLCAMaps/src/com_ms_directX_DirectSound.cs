/*
 * Matches a call's arguments against the pattern xxxx.z138399, then tests the bound expression
 * against two clauses in order. apply does the match. z138401 runs each clause matcher from an
 * empty PairFrame. The first clause whose matcher does not return KStream.theEmptyStream has its
 * frame adjoined and its body evaluated. If neither clause matches, the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq;
    
    
    public class com_ms_directX_DirectSound : ClosureAtom {
        
        public com_ms_directX_DirectSound(Environment env) : 
                base(env) {
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // The environment this match returns holds the binding for xxxx.z138399, which z138401
            // reads back.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z138399, args, env);
            return z138401(matchEnv, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z138401(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the bound value goes through the clause tests.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(xxxx.z138399).getHead();
            Flowable cframe = null;
            Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((cframe = m38402(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != 
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(cframe.getHead())));
                // Calls the function bound to xxxx.z138403, passing xxxxx.m38404 crossed with
                // Compound.consFunc onto Compound.nil as its argument list, and null for the exp
                // parameter.
                return env.lookupVariable(xxxx.z138403).apply(((xxxxx.m38404).cross((InternalFunction)(Compound.consFunc), 
                        ((Flowable)(Compound.nil)))), null, globals);
            }
            else {
                if ((cframe = z138405(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Frame)(cframe.getHead())));
                    // The second clause returns the empty list instead of calling anything.
                    return Compound.nil;
                }
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Binds nothing and returns the frame it was given, so this test puts no condition on
        /// expr.
        /// </summary>
        public Flowable z138405(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        public Flowable m38402(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }
}
