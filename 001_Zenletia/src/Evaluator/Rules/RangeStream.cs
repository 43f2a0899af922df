/*
 * Rewrites s-expressions with a set of closures, one per closure id, each pairing a shape matcher
 * with an expansion. apply picks the pair by closureid. The matcher returns a one-binding frame or
 * KStream.theEmptyStream, and on success the expansion runs in env adjoined with that frame, looks
 * the bound symbols back up and applies closures found in the environment. When the caller passes
 * CallXOperator as exp, the match stream is flat-mapped through call instead, and its labels lead
 * to the same expansions. Ids 1 and 3 are created by the expansions themselves and mapped over
 * segments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Evaluator.Rules;


namespace Zenletia.Evaluator.Rules
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.SymbolCatalog;
/// <summary>
/// A closure over its captured env whose behaviour is chosen by closureid (0 to 4) rather than by
/// subclassing.
/// </summary>
public class RangeStream:ClosureAtom
{
/// <summary>
/// Never fails: the whole argument list, whatever its length, becomes one segment bound to
/// Statement.
/// </summary>
public Flowable MatchSegmentStart(Compound exp, Environment  env, Globals globals)
{Frame cframe=PairFrame.nil;
return BindSegmentStart(exp, exp, cframe,env,globals);
}
public Flowable BindSegmentStart(Compound exp, Compound iseg, Frame cframe,Environment  env, Globals globals)
{cframe = cframe.addBinding(new Binding(SymbolCatalog.Statement, new SegmentAtom(exp, Compound.nil)));
return cframe;
}
public Flowable MatchRest(Environment  env, Globals globals)
{return MatchPattern(env, globals);
}
/// <summary>
/// Rebuilds the captured statements: BlockMarker is applied to the Statement segment spliced into a
/// fresh list, ArrowSymbol is applied to that result wrapped as a one-element list, and the head of
/// the outcome is then classified.
/// </summary>
public Flowable MatchPattern(Environment  env, Globals globals)
{Sexp exp = env.lookupVariable(SymbolCatalog.ArrowSymbol)
.apply(((Flowable)env.lookupVariable(SymbolCatalog.BlockMarker)
.apply(env.lookupVariable(SymbolCatalog.Statement)
.cross(Compound.appendFunc,Compound.nil),  null,
globals)
.cross(Compound.consFunc,Compound.nil)),  null,
globals)
.getHead();
// The three tests run in order and the first non-empty frame wins, so an empty SeqOperator form
// never reaches the one-element or fallback branches.
Flowable intermediateresult = null;
Frame cframe = PairFrame.nil;
if ((intermediateresult = MatchEmptyForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
// Reassigning env only affects this call; the adjoined frame carries the binding that the return
// line reads.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead());
// A SeqOperator form with no operands collapses to the empty list.
return Compound.nil;
}
else if ((intermediateresult = MatchSingleForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead());
// A SeqOperator form with exactly one operand is unwrapped to that operand.
return env.lookupVariable(SymbolCatalog.Stat);
}
else if ((intermediateresult = BindSingle(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead());
// Anything else binds X to exp and so returns exp unchanged.
return env.lookupVariable(SymbolCatalog.X);
}
else return Globals.FALSE;
}
public Flowable BindSingle(Sexp expr, Frame cframe, Environment  env, Globals globals)
{cframe = cframe.addBinding(new Binding(SymbolCatalog.X, expr));
return cframe;
}
public Flowable MatchSingleForm(Sexp exp, Frame cframe, Environment  env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqOperator))!=null) return BindSingleVariable(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment  env, Globals globals)
{if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Stat, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable MatchEmptyForm(Sexp exp, Frame cframe, Environment  env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqOperator))!=null) return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment  env, Globals globals)
{if (exp == Compound.nil) return cframe;
else return KStream.theEmptyStream;
}
public Flowable MatchSingleElement(Compound exp, Environment  env, Globals globals)
{Frame cframe=PairFrame.nil;
// Requires a one-element argument list whose single element is a SegmentAtom; any other shape
// yields the empty stream.
if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSegmentElement(exp.car, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment  env, Globals globals)
{if (exp is SegmentAtom) return BindSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable BindSegmentValue(Compound exp, Frame cframe, Environment  env, Globals globals)
{return BindSegmentBinding(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe,Environment  env, Globals globals)
{cframe = cframe.addBinding(new Binding(SymbolCatalog.Stats, new SegmentAtom(exp, Compound.nil)));
return cframe;
}
/// <summary>
/// Maps a fresh id-3 closure over the Stats segment, so each element is handed to CorrectStatement
/// on its own.
/// </summary>
public Flowable ExpandSegmentList(Environment  env, Globals globals)
{return env.lookupVariable(SymbolCatalog.MapSegment)
.apply(new RangeStream(3, env, globals)
.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.Stats)
.cross(Compound.consFunc,Compound.nil)),  null,
globals);
}
/// <summary>
/// Same one-element test as MatchVariableForm, binding X to the sole argument.
/// </summary>
public Flowable MatchSingleVariable(Compound exp, Environment  env, Globals globals)
{Frame cframe=PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
/// <summary>
/// Calls the CorrectStatement closure with the one-element list (X).
/// </summary>
public Flowable ConsResult(Environment  env, Globals globals)
{return env.lookupVariable(SymbolCatalog.CorrectStatement)
.apply(env.lookupVariable(SymbolCatalog.X)
.cross(Compound.consFunc,Compound.nil),  null,
globals);
}
/// <summary>
/// Accepts a single argument headed by TempBlock and captures that form's operands as the Stats
/// segment.
/// </summary>
public Flowable MatchFunctorForm(Compound exp, Environment  env, Globals globals)
{Frame cframe=PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchFunctorHead(exp.car, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment  env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlock))!=null) return MatchFunctorBody(((Compound)exp).cdr, cframe, env, globals);
else return KStream.theEmptyStream;
}
public Flowable MatchFunctorBody(Compound exp, Frame cframe, Environment  env, Globals globals)
{return BindFunctorBody(exp, exp, cframe, env, globals);
}
public Flowable BindFunctorBody(Compound exp, Compound iseg, Frame cframe,Environment  env, Globals globals)
{cframe = cframe.addBinding(new Binding(SymbolCatalog.Stats, new SegmentAtom(exp, Compound.nil)));
return cframe;
}
/// <summary>
/// Maps an id-1 closure over Stats, splices the mapped results into a list, and rebuilds a
/// TempBlock form from them.
/// </summary>
public Flowable ExpandFunctorSegments(Environment  env, Globals globals)
{return env.lookupVariable(SymbolCatalog.TempBlock)
.apply(env.lookupVariable(SymbolCatalog.MapSegment)
.apply(new RangeStream(1, env, globals)
.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.Stats)
.cross(Compound.consFunc,Compound.nil)),  null,
globals)
.cross(Compound.appendFunc,Compound.nil),  null,
globals);
}
public Flowable MatchVariableForm(Compound exp, Environment  env, Globals globals)
{Frame cframe=PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable ExpandVariable(Environment  env, Globals globals)
{return env.lookupVariable(SymbolCatalog.CorrectStatement)
.apply(env.lookupVariable(SymbolCatalog.X)
.cross(Compound.consFunc,Compound.nil),  null,
globals);
}public override Flowable call(int label, Object[] state, Sexp  arg)
{Flowable result = null;
// Continuation labels differ from closure ids: label 0 serves id 0, label 1 serves id 2, and label
// 2 serves id 4; any other label returns null.
switch(label)
{
// Each frame from the flat-mapped stream is adjoined to the captured env, and the result is kept
// in the static InternalFunction.addjoinresult before being passed on.
case 0:InternalFunction.addjoinresult= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result=ExpandFunctorSegments(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 1:InternalFunction.addjoinresult= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result=ExpandSegmentList(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 2:InternalFunction.addjoinresult= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result=MatchRest(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
return result;
}
/// <summary>
/// Fixed at construction and read only by apply's dispatch.
/// </summary>
private int closureid = 0;
public RangeStream(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// exp is the caller's operator or symbol and is compared with CallXOperator by reference.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable result= null;
Flowable intermediateresult = null;
switch(closureid)
{
// An id outside 0 to 4 matches no case, leaving intermediateresult null, so the method returns
// null without taking the fallback below.
case 3:intermediateresult=MatchSingleVariable(args, env, globals);
if(intermediateresult != KStream.theEmptyStream ) result=ConsResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead()), globals);
break;
case 1:intermediateresult=MatchVariableForm(args, env, globals);
if(intermediateresult != KStream.theEmptyStream ) result=ExpandVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead()), globals);
break;
case 4:intermediateresult=MatchSegmentStart(args, env, globals);
// Without CallXOperator only the head frame is used; with it, every frame in the match stream is
// continued through call label 2.
if(intermediateresult != KStream.theEmptyStream ) if(exp != SymbolCatalog.CallXOperator ) result= MatchRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead()), globals);
else result= intermediateresult.flatmap(     new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { globals }) );
break;
case 2:intermediateresult=MatchSingleElement(args, env, globals);
// Same split as id 4, with continuation label 1 leading to ExpandSegmentList.
if(intermediateresult != KStream.theEmptyStream ) if(exp != SymbolCatalog.CallXOperator ) result= ExpandSegmentList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead()), globals);
else result= intermediateresult.flatmap(     new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { globals }) );
break;
case 0:intermediateresult=MatchFunctorForm(args, env, globals);
// Same split, with continuation label 0 leading to ExpandFunctorSegments.
if(intermediateresult != KStream.theEmptyStream ) if(exp != SymbolCatalog.CallXOperator ) result= ExpandFunctorSegments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)intermediateresult.getHead()), globals);
else result= intermediateresult.flatmap(     new
Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { globals }) );
break;
}
// When the match fails, a CallXOperator call yields the empty stream so that alternatives can be
// tried, and a bare symbol is returned as itself.
if ( intermediateresult == KStream.theEmptyStream ) {if ( exp == SymbolCatalog.CallXOperator ) result= KStream.theEmptyStream;
else if(exp is SymbolAtom ) result= exp;
else throw new  Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp==null?"Out of the language" : ""+exp+"");
}
return result;

}
}
}
