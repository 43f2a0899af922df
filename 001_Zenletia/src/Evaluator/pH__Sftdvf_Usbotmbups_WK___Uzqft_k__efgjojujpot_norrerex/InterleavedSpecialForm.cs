/*
 * Matches one expression against thirteen modifier flag symbols, such as the readonly, static and
 * access flags, and yields the caller's frame once for each flag it equals. smatch starts from the
 * empty pair frame and passes through Evaluate, which checks the input with WfeHelper, then
 * EvaluateSingle, which needs a one-element list. EvaluateInterleaved then tests the internal flag
 * directly. The other twelve tests are chained lazily through promises whose labels call maps back
 * to MatchKeyword12 down to MatchKeyword01. The constructor binds the instance in its environment
 * under the modifier keyword.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efgjojujpot_norrerex
{
	using KeywordSymbols = Zenletia.JLCA.Definitions.KeywordSymbols;
    /// <summary>
    /// Every test method has the same shape: it takes the expression, frame, environment and
    /// globals, and on success passes the frame back untouched, so no match adds bindings.
    /// </summary>
    public class InterleavedSpecialForm : Property
    {
        /// <summary>
        /// A null result from wfeCheckExpression rejects the expression and gives the empty stream.
        /// Any non-null result is cast to Compound, so it must be a list node.
        /// </summary>
        public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
        { { if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
return EvaluateSingle(((Compound)exp), cframe, env, globals);
 else return KStream.theEmptyStream; } }

        /// <summary>
        /// Only a list of exactly one element, such as (x), goes on, and then only its car x is
        /// matched. Nil, or a list with a second element such as (x y), yields the empty stream.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        { if (exp != Compound.nil && exp.cdr == Compound.nil)
return EvaluateInterleaved(exp.car, cframe, env, globals);
 else return KStream.theEmptyStream; }

        /// <summary>
        /// aframect keeps the incoming frame so it can be stored in the deferred state below.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame aframect = cframe; Flowable a = null; a = MatchKeyword13(exp, cframe, env, globals);
// The internal-flag result is merged by interleave with the stream the promise gives when forced,
// and the promise carries label 11 with the same four values. Trace for the static flag: label 11
// tests protected, then labels 10, 9, 8, 7 and 6 test public, private, transient, volatile and
// native, and all give nothing. Then label 5 runs MatchKeyword06 and yields the frame.
return a.interleave(new GenericPromise(this, (0 + 11), new object[] {exp, aframect, env, globals})); }

        /// <summary>
        /// Succeeds when the expression is the readonly flag symbol itself, or a typed expression
        /// whose inner expression is that symbol, and otherwise gives the empty stream.
        /// MatchKeyword02 to MatchKeyword13 repeat this test, each for its own flag.
        /// </summary>
        public Flowable MatchKeyword01(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.ReadonlyFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.ReadonlyFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword02(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.VirtualFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.VirtualFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword03(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.OverrideFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.OverrideFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword04(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.NewModifierFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.NewModifierFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword05(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.SynchronizedFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.SynchronizedFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword06(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.StaticFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.StaticFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword07(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.NativeFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.NativeFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword08(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.VolatileFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.VolatileFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword09(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.TransientFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.TransientFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword10(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.PrivateFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.PrivateFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword11(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.PublicFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.PublicFlag))
return KStream.theEmptyStream;
return cframe; }

        public Flowable MatchKeyword12(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.ProtectedFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.ProtectedFlag))
return KStream.theEmptyStream;
return cframe; }

        /// <summary>
        /// This is the only flag test that EvaluateInterleaved runs at once; all the others run
        /// only when call is reached through a promise.
        /// </summary>
        public Flowable MatchKeyword13(Sexp exp, Frame cframe, Environment env, Globals globals)
        { if (!exp.equalp(KeywordSymbols.InternalFlag))
if (!exp.typedExpressionp() || !exp.getExpression().equalp(KeywordSymbols.InternalFlag))
return KStream.theEmptyStream;
return cframe; }

        /// <summary>
        /// Label n runs the MatchKeyword method numbered n + 1. It reads the expression, frame,
        /// environment and globals from state positions 0 to 3 in that order. Only labels 0 to 11
        /// are handled.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        { Flowable a = null; switch (label) {
// Label 0 ends the chain: the readonly test runs with no further promise attached.
case 0: a = MatchKeyword01(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])); break;
// Each label from 1 up joins its own test to a promise for the label one lower, with the same
// state values, so forcing the stream walks down the labels until label 0.
case 1: a = MatchKeyword02(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 0), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 2: a = MatchKeyword03(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 1), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 3: a = MatchKeyword04(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 2), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 4: a = MatchKeyword05(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 3), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 5: a = MatchKeyword06(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 4), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 6: a = MatchKeyword07(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 5), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 7: a = MatchKeyword08(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 6), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 8: a = MatchKeyword09(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 7), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 9: a = MatchKeyword10(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 8), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
case 10: a = MatchKeyword11(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 9), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break;
// Label 11 is the one EvaluateInterleaved creates, so the lazy part of the chain always starts
// with the protected flag.
case 11: a = MatchKeyword12(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, (0 + 10), new object[] {((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])})); break; } return a; }

        /// <summary>
        /// Stores the environment and globals, sets type to the modifier keyword, and defines this
        /// instance as that keyword's value in the given environment.
        /// </summary>
        public InterleavedSpecialForm(Environment e, Globals g)
        { this.env = e; this.globals = g; this.type = KeywordSymbols.NetModifierKeyword; this.env.defineVariable(KeywordSymbols.NetModifierKeyword, this); }

        /// <summary>
        /// Matching always starts from the empty pair frame, so any frame this returns is that
        /// empty frame. The env and globals arguments passed here are used, not the stored fields.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        { Flowable a = null; PairFrame aframect = PairFrame.nil; a = Evaluate(exp, aframect, env, globals);
return a; }
    }
}
