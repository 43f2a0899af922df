/*
 * Matches its argument against a pattern headed by the functor xxxx.z112777 with two further
 * elements and, on a match, builds the result by calling functions looked up in the environment.
 * apply binds the arguments. m12956 tries m12958 and then the fallback z112961, adjoining each
 * match frame to the environment before any lookup that reads it.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

namespace Zenletia.JLCA.Maps {
    
    public class com_ms_win32_LOCALESIGNATURE_lsUsb : ClosureAtom {
        
        public com_ms_win32_LOCALESIGNATURE_lsUsb(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment frame = null;
            // mmpat returns the environment in which the arguments are reachable under
            // xxxx.m12756; m12956 reads them back from there.
            frame = MUtils.mmpat(xxxx.m12756, args, env);
            return m12956(frame, globals);
        }
        
        public Flowable m12956(Environment env, Globals globals) {
            // Only the head of that binding is matched.
            Sexp expressionToMatch = env.lookupVariable(xxxx.m12756).getHead();
            Flowable resultFlow = null;
            Frame cframe = PairFrame.nil;
            if ((resultFlow = m12958(expressionToMatch, cframe, env, globals)) != 
                        KStream.theEmptyStream) {
                // The frame must be adjoined before z112959 runs, because its lookup of
                // xxxx.z112773 reads the element that z112957 bound.
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return z112959(env, globals);
            }
            else if ((resultFlow = z112961(expressionToMatch, PairFrame.nil, 
                        env, globals)) != KStream.theEmptyStream) {
                // The fallback hands back the frame it was given, so this branch yields
                // Compound.nil unless that frame is the empty stream.
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable z112961(Sexp expr, Frame cframe, Environment env, Globals 
                globals) {
            return cframe;
        }
        
        public Flowable z112959(Environment env, Globals globals) {
            // The result of this call is dropped; forceAllSolutions drives it to completion before
            // the returned value is built.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.m12920).cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // The result is z112763 applied to a two-element list: first z112779 applied to the
            // matched first element, then xxxxx.m12960.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(
                        env.lookupVariable(xxxx.z112773).cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), 
                        xxxxx.m12960.cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable m12958(Sexp exp, Frame cframe, Environment env, Globals 
                globals) {
            // A null from the functor check means the expression is not headed by xxxx.z112777,
            // and this is reported as the empty stream, meaning no match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != 
                        null) return z112957(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable z112957(Compound exp, Frame cframe, Environment env, Globals 
                globals) {
            {
                /*( '(' com_ms_win32_LOCALESIGNATURE_lsUsb '_this' ')' )*/
                /*case compound*/
                if (exp.Length() == 2) {
                    // A length of 2 counts the elements after the functor: the first is bound to
                    // xxxx.z112773 and the second, the pattern's '_this', to xxxx.m12774.
                    cframe = cframe.addBinding(new Binding(xxxx.z112773, exp.car));
                    exp = exp.cdr;
                    {
                        /*'_this'*/
                        /*case var*/
                        cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));
                        exp = exp.cdr;
                        // The frame itself is returned as the single successful match.
                        return cframe;
                    }
                }
                else return KStream.theEmptyStream;
            }
        }
    }
}
