/*
 * Matches its argument against a pattern headed by the functor xxxx.z112777 with two further
 * elements and, on a match, computes the result from environment functions. m12976 tries m12978
 * and then the fallback z112981. The frame from the successful branch is adjoined to the
 * environment first, so that z112979 can read the bound first element.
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
    
    public class com_ms_win32_LOGBRUSH_lbColor : ClosureAtom {
        
        public com_ms_win32_LOGBRUSH_lbColor(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment frame = null;
            // The arguments end up under xxxx.m12756 in the returned environment, where m12976
            // looks them up.
            frame = MUtils.mmpat(xxxx.m12756, args, env);
            return m12976(frame, globals);
        }
        
        public Flowable m12976(Environment env, Globals globals) {
            // Only the head of the bound value is matched.
            Sexp expressionToMatch = env.lookupVariable(xxxx.m12756).getHead();
            Flowable resultFlow = null;
            Frame cframe = PairFrame.nil;
            if ((resultFlow = m12978(expressionToMatch, cframe, env, globals)) != 
                        KStream.theEmptyStream) {
                // The frame is adjoined before the call because z112979 looks up xxxx.z112773,
                // which is bound only in this frame.
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return z112979(env, globals);
            }
            else if ((resultFlow = z112981(expressionToMatch, PairFrame.nil, 
                        env, globals)) != KStream.theEmptyStream) {
                // z112981 returns the frame it receives unchanged, so this branch returns
                // Compound.nil unless that frame is the empty stream; Globals.FALSE follows only
                // when both alternatives fail.
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable z112981(Sexp expr, Frame cframe, Environment env, Globals 
                globals) {
            return cframe;
        }
        
        public Flowable z112979(Environment env, Globals globals) {
            // The call's result is discarded; forceAllSolutions runs the xxxx.z112761 function on
            // a one-element list of the xxxx.z112969 value to completion first.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z112969).cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // The returned value is z112763 applied to two elements: z112779 applied to the
            // matched first element, then xxxxx.m12980.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(
                        env.lookupVariable(xxxx.z112773).cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), 
                        xxxxx.m12980.cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable m12978(Sexp exp, Frame cframe, Environment env, Globals 
                globals) {
            // If the check returns null, the expression lacks the expected functor and the empty
            // stream signals no match; otherwise only the elements after the functor are passed
            // on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != 
                        null) return z112977(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable z112977(Compound exp, Frame cframe, Environment env, Globals 
                globals) {
            {
                /*( '(' com_ms_win32_LOGBRUSH_lbColor '_this' ')' )*/
                /*case compound*/
                if (exp.Length() == 2) {
                    // Exactly two elements must follow the functor: the first goes to xxxx.z112773
                    // and the second, '_this', to xxxx.m12774.
                    cframe = cframe.addBinding(new Binding(xxxx.z112773, exp.car));
                    exp = exp.cdr;
                    {
                        /*'_this'*/
                        /*case var*/
                        cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));
                        exp = exp.cdr;
                        // The filled frame is the match result that m12976 adjoins to the
                        // environment.
                        return cframe;
                    }
                }
                else return KStream.theEmptyStream;
            }
        }
    }
}
