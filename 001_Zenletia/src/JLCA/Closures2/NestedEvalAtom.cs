/*
 * Holds one of four preset applications of the function bound to EmptyRecord.m1970, chosen by the
 * closureid given to the constructor. A call to apply with an empty argument list extends the
 * captured environment and runs the matching step. A call with arguments skips the step and
 * instead resolves the incoming expression, returning it, returning the empty stream, or throwing.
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
    public class NestedEvalAtom : ClosureAtom {
        /// <summary>
        /// Only NestStep3 leads with z12249, paired here with m2250; NestStep2 to NestStep0 lead
        /// with z11971 and end with z12231, m2228 and m2224. Each step conses its second value onto
        /// Compound.nil before the first, then applies with a null expression.
        /// </summary>
        public Flowable NestStep3 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z12249 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2250 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable NestStep2 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . z12231 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable NestStep1 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2228 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        public Flowable NestStep0 ( Environment env , Globals globals ) { return env . lookupVariable ( EmptyRecord . m1970 ) . apply ( ( (Sexp ) ( Placeholder . z11971 ) . cross ( ( InternalFunction ) Compound . consFunc , ( (Sexp ) ( Placeholder . m2224 ) . cross ( ( InternalFunction ) Compound . consFunc , ( Flowable ) Compound . nil ) ) ) ) , null , globals ) ; }
        /// <summary>
        /// Read on every apply call; the switch has cases only for 0, 1, 2 and 3.
        /// </summary>
        int closureid = 0 ;
        public NestedEvalAtom ( int cid,Environment env, Globals globals ) :base(env){closureid=cid;}
        #region Required
        /// <summary>
        /// Example: closureid 3 with args Compound.nil yields NestStep3's result, and closureid 7
        /// yields null whatever the arguments.
        /// </summary>
        public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
            Flowable temp = null, be = null;
            switch ( closureid ) {
                case 3:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    // The environment passed in is env adjoined with PairFrame.nil's head rather
                    // than env unchanged.
                    temp = NestStep3 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    // Any non-empty argument list lands here, and be is used only as a marker for
                    // the check below.
                    be = KStream . theEmptyStream;
                }
                break;
                case 2:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = NestStep2 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 1:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = NestStep1 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
                case 0:
                if ( args == Compound . nil ) {
                    PairFrame frames_ = PairFrame . nil;
                    temp = NestStep0 ( env . adjoin ( frames_ . getHead ( ) ) , globals );
                }
                else {
                    be = KStream . theEmptyStream;
                }
                break;
            }
            if ( be == KStream . theEmptyStream ) {
                // exp equal to EmptyRecord.m5848 gives the empty stream and a SymbolAtom is
                // returned as is; any other value throws UnknownErrorException, with "Out of the
                // language" as the message when exp is null.
                if ( exp == EmptyRecord . m5848 )
                    temp = KStream . theEmptyStream;
                else if ( exp is SymbolAtom ) temp = exp;
                else throw new UnknownErrorException ( exp == null?"Out of the language":exp.ToString ( ) );
            }
            // An unmatched closureid leaves both temp and be null, so null comes back.
            return temp;
        }
        #endregion
    }
}
