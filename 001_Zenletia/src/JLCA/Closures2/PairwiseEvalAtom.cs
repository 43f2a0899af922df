/*
 * Dispatches on a stored closureid to one of four steps, each applying the EmptyRecord.m1970
 * binding from the environment to a pair of Placeholder values. Every step here leads with
 * Placeholder.z12249. apply runs the selected step only for a zero-argument call; for any other
 * call it returns the empty stream or a SymbolAtom expression, or throws.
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
    public class PairwiseEvalAtom : ClosureAtom {
        /// <summary>
        /// Conses m2268 onto Compound.nil, then z12249 onto that, and passes the cast result as the
        /// argument list with a null expression; PairStep2 to PairStep0 use m2262, m2258 and m2254
        /// as the second value.
        /// </summary>
        public Flowable PairStep3 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z12249 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2268 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable PairStep2 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z12249 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2262 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable PairStep1 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z12249 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2258 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable PairStep0 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z12249 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2254 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        /// <summary>
        /// Set once by the constructor; apply matches it against 0 to 3 only.
        /// </summary>
        int closureid = 0 ;
        public PairwiseEvalAtom ( int cid,Environment env, Globals globals ) :base(env){closureid=cid;}
        #region Required
        /// <summary>
        /// Example: closureid 0 with args Compound.nil returns PairStep0's result, and the same id
        /// with non-empty args and exp EmptyRecord.m5848 returns the empty stream.
        /// </summary>
        public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
            Flowable temp = null, be = null;
            switch ( closureid ) {
                case 3:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    // The step is given env adjoined with the head of PairFrame.nil, so it sees an
                    // extended environment rather than the captured one.
                    temp = PairStep3 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    // be serves only as a flag for the fallback branch.
                    be = KStream . theEmptyStream;
                }
                break;
                case 2:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = PairStep2 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 1:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = PairStep1 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 0:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = PairStep0 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
            }
            if ( be == KStream . theEmptyStream ) {
                // A SymbolAtom exp is returned unchanged; anything other than EmptyRecord.m5848 or
                // a SymbolAtom throws, and a null exp is reported as "Out of the language".
                if ( exp == EmptyRecord . m5848 )
                    temp = KStream . theEmptyStream;
                else if ( exp is SymbolAtom ) temp = exp;
                else throw new UnknownErrorException ( exp == null?"Out of the language":exp.ToString ( ) );
            }
            // Null for a closureid with no case, because be stays null and temp is never assigned.
            return temp;
        }
        #endregion
    }
}
