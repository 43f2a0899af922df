/*
 * Wraps four fixed calls in a closure atom: each looks up the function bound to EmptyRecord.m1970
 * in a freshly adjoined environment and applies it to a two-element cons chain of Placeholder
 * values. The constructor fixes closureid, and apply uses it to pick which call to run when it is
 * invoked with no arguments; otherwise apply falls back to a check on the expression it received.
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
    public class ChainEvalAtom : ClosureAtom {
        /// <summary>
        /// The second value is consed onto Compound.nil first and z11971 onto that result, and the
        /// pair goes out with a null expression; ChainStep2 to ChainStep0 build the same shape but
        /// swap m2220 for m2214, m2210 and m2206.
        /// </summary>
        public Flowable ChainStep3 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2220 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable ChainStep2 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2214 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable ChainStep1 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2210 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable ChainStep0 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2206 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        /// <summary>
        /// Only the values 0 to 3 have cases in apply.
        /// </summary>
        int closureid = 0 ;
        public ChainEvalAtom ( int cid,Environment env, Globals globals ) :base(env){closureid=cid;}
        #region Required
        /// <summary>
        /// Example: closureid 1 with args Compound.nil returns ChainStep1's result, while the same
        /// id with any other args and exp a SymbolAtom returns exp.
        /// </summary>
        public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
            Flowable temp = null, be = null;
            switch ( closureid ) {
                case 3:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    // The step receives env adjoined with the head of PairFrame.nil, not the
                    // captured env itself.
                    temp = ChainStep3 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    // be only flags the fallback path and is never returned.
                    be = KStream . theEmptyStream;
                }
                break;
                case 2:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = ChainStep2 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 1:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = ChainStep1 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 0:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = ChainStep0 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
            }
            if ( be == KStream . theEmptyStream ) {
                // EmptyRecord.m5848 maps to the empty stream, a SymbolAtom passes through
                // unchanged, and anything else throws with exp's text, or "Out of the language"
                // when exp is null.
                if ( exp == EmptyRecord . m5848 )
                    temp = KStream . theEmptyStream;
                else if ( exp is SymbolAtom ) temp = exp;
                else throw new UnknownErrorException ( exp == null?"Out of the language":exp.ToString ( ) );
            }
            // Null when closureid matched no case, since be stays null and the fallback is
            // skipped.
            return temp;
        }
        #endregion
    }
}
