/*
 * Matches an expression against four shapes and returns every resulting binding frame as one
 * lazily interleaved stream: a break form with one argument, a block containing an element of the
 * BreakLabelStatement type, and if forms whose condition is the literal true or false. smatch
 * starts from an empty frame. The break shape is tried at once, and the others are deferred
 * through GenericPromise labels that call dispatches. A mismatch gives the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator
{
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
    public class InterleaveProperty:Property
    {
        /// <summary>
        /// The break match runs eagerly. Promise label 3 defers the block match, which chains
        /// labels 2 and 1, so later alternatives run only when the stream is consumed.
        /// </summary>
        public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
{ Frame savedFrame = cframe;  Flowable flowable = null; flowable = this.MatchSingle(exp, cframe, env, globals);  return flowable.interleave(new GenericPromise(this, 3, new object[] { exp, savedFrame, env, globals }));}
public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals){return this.MatchConditional(exp, cframe, env, globals);}
public Flowable MatchPredicate(Sexp exp, Frame cframe, Environment env, Globals globals){return this.MatchWhen(exp, cframe, env, globals);}
public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals){return this.MatchBegin(exp, cframe, env, globals);}
        public Flowable MatchConditional(Sexp exp, Frame cframe, Environment env, Globals globals)
{ if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarIf)) != null) { return this.MatchIfForm(((Compound)exp).cdr, cframe, env, globals); } else { return KStream.theEmptyStream; } }
/// <summary>
/// Needs exactly three arguments: the first equal to the false constant, the second not inspected,
/// and the third of the BreakLabelStatement type. A match adds no binding and yields the incoming
/// frame.
/// </summary>
public Flowable MatchIfForm(Compound exp, Frame cframe, Environment env, Globals globals){ if (exp.Length() == 3) { if (!exp.car.equalp(Globals.FALSE)) { return KStream.theEmptyStream; } exp = exp.cdr; exp = exp.cdr; if (!AMHelper.isType(TransformSymbols.BreakLabelStatement, exp.car, env, globals)) { return KStream.theEmptyStream; } exp = exp.cdr; return cframe; }  return KStream.theEmptyStream; }
public Flowable MatchWhen(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarIf)) != null) { return this.MatchWhenClauses(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream;}
/// <summary>
/// For (true X rest...), X must be of the BreakLabelStatement type and rest is bound to S1. A bare
/// (true) or any other condition fails.
/// </summary>
public Flowable MatchWhenClauses(Compound exp, Frame cframe, Environment env, Globals globals){ if ((object)exp != Compound.nil && exp.car.equalp(Globals.TRUE)) { exp = exp.cdr; } else { return KStream.theEmptyStream; } if ((object)exp != Compound.nil) { if (!AMHelper.isType(TransformSymbols.BreakLabelStatement, exp.car, env, globals)) { return KStream.theEmptyStream; } exp = exp.cdr; } else { return KStream.theEmptyStream; } return BindRest(exp, exp, cframe, env, globals); }
/// <summary>
/// S1 runs from exp to the end of the list, so after (true X) it is an empty segment.
/// </summary>
public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(TransformSymbols.S1, new SegmentAtom(exp, Compound.nil)));
public Flowable MatchBegin(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlock)) != null) { return this.MatchBeginBody(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream;}
public Flowable MatchBeginBody(Compound exp, Frame cframe, Environment env, Globals globals)
{ return this.MatchLoop(exp, exp, cframe, env, globals); }
/// <summary>
/// Finds each body element of the BreakLabelStatement type, with S1 bound to the elements before it
/// and S2 to those after. For body (a b c) where only b matches, S1 is (a) and S2 is (c). Promise
/// label 0 resumes after the hit with the original iseg and savedFrame. Reaching nil gives the
/// empty stream.
/// </summary>
public Flowable MatchLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
    Frame savedFrame = cframe; Flowable flowable = null;
    // The segment is bound before the loop and stretched in place by setEnd, so the S1 binding
    // already in cframe grows as exp advances.
    SegmentAtom sa = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(TransformSymbols.S1, sa));
    while ((object)exp != Compound.nil) { if ((flowable = this.MatchItem(exp, cframe, env, globals)) != KStream.theEmptyStream) { return flowable.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, savedFrame, env, globals })); } exp = exp.cdr; sa.setEnd(exp); }  return this.MatchItem(exp, cframe, env, globals);
}
/// <summary>
/// BindItems binds S2 to the tail after the matched head.
/// </summary>
public Flowable MatchItem(Compound exp, Frame cframe, Environment env, Globals globals)
{ if ((object)exp != Compound.nil) { if (!AMHelper.isType(TransformSymbols.BreakLabelStatement, exp.car, env, globals)) { return KStream.theEmptyStream; } exp = exp.cdr; } else { return KStream.theEmptyStream; } return this.BindItems(exp, exp, cframe, env, globals); }
public Flowable BindItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(TransformSymbols.S2, new SegmentAtom(exp, Compound.nil)));
public Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals){if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBreak)) != null) { return this.MatchSingleBody(((Compound)exp).cdr, cframe, env, globals); } return KStream.theEmptyStream;}
        /// <summary>
        /// Only a single argument is accepted and bound to Label; (break) or (break a b) fails.
        /// </summary>
        public Flowable MatchSingleBody(Compound exp, Frame cframe, Environment env, Globals globals)
{ if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(TransformSymbols.Label, exp.car)); return cframe; } else { return KStream.theEmptyStream; } }
/// <summary>
/// Label 0 continues a block scan past state[0]. Labels 3 and 2 run the block and true-if matchers,
/// each interleaved with the next label, and label 1 ends the chain with the false-if matcher.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){Flowable flowable = null;switch(label){
case 0:flowable = this.MatchLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);break;case 1:flowable = this.MatchBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;case 2:flowable = this.MatchPredicate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));break;case 3:flowable = this.MatchSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));break;} return flowable;}
                /// <summary>
                /// Defines BreakLabelStatement as this object, the symbol the isType checks ask
                /// about.
                /// </summary>
                public InterleaveProperty(Environment e, Globals g)
        { this.env=e; this.globals=g; this.type=TransformSymbols.BreakLabelStatement; this.env.defineVariable(TransformSymbols.BreakLabelStatement,this);}
        /// <summary>
        /// Each call starts from the empty PairFrame, so no bindings carry over between matches.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {   Flowable ret=null;
            Frame cframe=PairFrame.nil;
            ret= MatchInterleaved(exp, cframe, env, globals);
            return ret;}
    }
}
