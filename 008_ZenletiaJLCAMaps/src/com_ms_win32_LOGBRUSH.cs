/*
 * Builds a value from functions held in the environment without inspecting its argument. apply
 * binds the arguments, and m12966 tries z112967, which always returns the frame passed in. m12966
 * then adjoins that frame and runs m12968. Compound.nil and Globals.FALSE come only from the later
 * branches.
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
    
    public class com_ms_win32_LOGBRUSH : ClosureAtom {
        
        public com_ms_win32_LOGBRUSH(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment frame = null;
            // mmpat gives the environment that holds the arguments under xxxx.m12756.
            frame = MUtils.mmpat(xxxx.m12756, args, env);
            return m12966(frame, globals);
        }
        
        public Flowable m12966(Environment env, Globals globals) {
            Sexp expressionToMatch = env.lookupVariable(xxxx.m12756).getHead();
            Flowable resultFlow = null;
            Frame cframe = PairFrame.nil;
            // z112967 ignores the expression, so this branch is taken whenever PairFrame.nil is
            // not the empty stream.
            if ((resultFlow = z112967(expressionToMatch, PairFrame.nil, env, globals)) 
                        != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return m12968(env, globals);
            }
            else if ((resultFlow = z112971(expressionToMatch, PairFrame.nil, 
                        env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(resultFlow.getHead())));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable z112971(Sexp expr, Frame cframe, Environment env, Globals 
                globals) {
            return cframe;
        }
        
        public Flowable m12968(Environment env, Globals globals) {
            // This call runs only for its effects: forceAllSolutions completes the call to the
            // xxxx.z112761 function on a one-element list of the xxxx.z112969 value, and its
            // result is dropped.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z112969).cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // z112765 is called with an empty list. Its result, wrapped by m12764, and
            // xxxxx.m12970 form the two-element list passed to z112763.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.m12764).apply(
                        env.lookupVariable(xxxx.z112765).apply(((Compound)(Compound.nil)), 
                        null, globals).cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), 
                        xxxxx.m12970.cross(((InternalFunction)(Compound.consFunc)), 
                        ((Flowable)(Compound.nil)))), null, globals);
        }
        
        public Flowable z112967(Sexp expr, Frame cframe, Environment env, Globals 
                globals) {
            return cframe;
        }
    }
}
