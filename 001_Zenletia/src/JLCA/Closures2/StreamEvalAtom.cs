/*
 * Turns a closureid into one of four preset calls, each looking up the function bound to
 * EmptyRecord.m1970 and applying it to Placeholder.z11971 paired with a step-specific Placeholder
 * value. With an empty argument list, apply extends the captured environment and runs that step.
 * Any arguments instead send apply to a fallback that answers from the expression it was handed.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.Closures2 {
    public class StreamEvalAtom : ClosureAtom {
        /// <summary>
        /// The cons chain is built inside out, with m2202 consed onto Compound.nil and then z11971
        /// in front, and it is applied with a null expression; StreamStep2 to StreamStep0 use
        /// m2196, m2192 and m2188 instead of m2202.
        /// </summary>
        public Flowable StreamStep3 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2202 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable StreamStep2 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2196 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable StreamStep1 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2192 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable StreamStep0 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2188 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        /// <summary>
        /// The switch in apply covers only 0 to 3.
        /// </summary>
        int closureid = 0 ;
        public StreamEvalAtom ( int cid,Environment env, Globals globals ) :base(env){closureid=cid;}
        #region Required
        /// <summary>
        /// Example: closureid 2 with args Compound.nil returns StreamStep2's result, and the same
        /// id with other args and a SymbolAtom exp returns that symbol.
        /// </summary>
        public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
            Flowable temp = null, be = null;
            switch ( closureid ) {
                case 3:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    // The head of PairFrame.nil is adjoined to env, and the step runs in that
                    // extended environment rather than in env itself.
                    temp = StreamStep3 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    // Non-empty args only set this flag; be is never part of the result.
                    be = KStream . theEmptyStream;
                }
                break;
                case 2:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = StreamStep2 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 1:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = StreamStep1 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 0:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = StreamStep0 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
            }
            if ( be == KStream . theEmptyStream ) {
                // Maps EmptyRecord.m5848 to the empty stream and passes a SymbolAtom through; any
                // other exp throws UnknownErrorException, with "Out of the language" as the
                // message for a null exp.
                if ( exp == EmptyRecord . m5848 )
                    temp = KStream . theEmptyStream;
                else if ( exp is SymbolAtom ) temp = exp;
                else throw new UnknownErrorException ( exp == null?"Out of the language":exp.ToString ( ) );
            }
            // When closureid matched no case, temp is still null here and so is the return value.
            return temp;
        }
        #endregion
    }
}
