/*
 * Implements four rewrite clauses for a segment of statements; the closure id given to the
 * constructor picks which clause apply runs. apply matches the argument list against that clause's
 * pattern, which yields frames binding symbols such as Stat1 and RestStats. It then evaluates the
 * clause body in the closure environment extended by a frame. A plain call uses only the first
 * frame; with CallXOperator, flatmap visits every frame through GenericInternalFunction, which
 * calls back into call with a label that picks the next step. The conditional clause hands
 * ifinternalfunction two labels that come back through ifmethod.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.Evaluator.Generated
{
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
	public class LogicClosure: ClosureAtom
	{




/// <summary>
/// Body branches of the conditional clause, reached through ifinternalfunction with one of the two
/// labels passed by EvaluateConditional.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals)
{
Flowable result=null;
switch(label){
// Rebuilds the segment from ProcessStatementFromBlock of the bound blank line, then ResStat1, then
// the processed rest spliced in with appendFunc, and passes it to Segment.
case 2567: {
	result=env.lookupVariable(TransformSymbols.Segment).
apply(env.lookupVariable(TransformSymbols.ProcessStatementFromBlock).
apply(env.lookupVariable(TransformSymbols.TheBlankLine).
cross(Compound.consFunc,Compound.nil),null,globals).
cross(Compound.consFunc,env.lookupVariable(TransformSymbols.ResStat1)
.
cross(Compound.consFunc,env.lookupVariable(TransformSymbols.ProcessSegment).
apply(env.lookupVariable(TransformSymbols.RestStats).
cross(Compound.consFunc,Compound.nil),null,globals).
cross(Compound.appendFunc,Compound.nil))),null,globals);
    break;
}
// Same as 2567 but drops the blank line, so the result starts with ResStat1.
case 2568: {
	result=env.lookupVariable(TransformSymbols.Segment).
apply(env.lookupVariable(TransformSymbols.ResStat1)
.
cross(Compound.consFunc,env.lookupVariable(TransformSymbols.ProcessSegment).
apply(env.lookupVariable(TransformSymbols.RestStats).
cross(Compound.consFunc,Compound.nil),null,globals).
cross(Compound.appendFunc,Compound.nil)),null,globals);
    break;
}
}
return result;
}

/// <summary>
/// Clause 3 pattern: it always succeeds, binding Declarations to the whole argument list as one
/// segment.
/// </summary>
public Flowable StartMatch(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;
return BindWholeSegment(exp,exp,cframe,env,globals);
}
public Flowable BindWholeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe.addBinding
(new Binding(
TransformSymbols.Declarations,new SegmentAtom(exp,Compound.nil) ));
}

/// <summary>
/// Clause 3 body: GroupHeaderFooterCommentsInDeclarations runs on the spliced Declarations segment,
/// and its result is passed on to ProcessSegment.
/// </summary>
public Flowable ExpandAppendedTail(Environment env,Globals globals)
{
return env.lookupVariable(TransformSymbols.ProcessSegment).
apply(env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations).
apply(env.lookupVariable(TransformSymbols.Declarations).
cross(Compound.appendFunc,Compound.nil),null,globals).
cross(Compound.consFunc,Compound.nil),null,globals);
}

/// <summary>
/// Clause 2 pattern entry: there must be exactly one argument, otherwise the empty stream means no
/// match.
/// </summary>
public Flowable MatchSingleElement(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;

if (exp!=Compound.nil && exp.cdr==Compound.nil )
return MatchSegmentElement(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}

public Flowable MatchSegmentElement(Sexp exp,Frame cframe,Environment env,Globals globals)
{

if (exp is SegmentAtom)
return MatchElements(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
return KStream.theEmptyStream;
}

/// <summary>
/// An empty segment fails here, so this clause needs at least one element. The first element is
/// matched, then label 2 continues with the tail for each frame found.
/// </summary>
public Flowable MatchElements(Compound exp,Frame cframe,Environment env,Globals globals)
{


if (exp!=Compound.nil)
return MatchFirstPattern(exp.car,cframe,env,globals).
flatmap(new GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals}));
return KStream.theEmptyStream;
}

/// <summary>
/// Binds Stat1 to the head and RestStats to the remaining elements; with an input of (a b c), Stat1
/// is a and RestStats is the segment (b c). A tail that is already nil fails.
/// </summary>
public Flowable MatchLeadingElement(Compound exp,Frame cframe,Environment env,Globals globals)
{


if (exp!=Compound.nil)
{
cframe=cframe.addBinding
(new Binding(
TransformSymbols.Stat1,((Flowable)exp.car) ));
exp=exp.cdr;
}
else return KStream.theEmptyStream;
return BindRestSegment(exp,exp,cframe,env,globals);
}

public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe.addBinding
(new Binding(
TransformSymbols.RestStats,new SegmentAtom(exp,Compound.nil) ));
}

/// <summary>
/// The first element must match the DollarBlankLine functor; label 1 then also binds that whole
/// element as TheBlankLine.
/// </summary>
public Flowable MatchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
{

Flowable matched=null;
matched=MatchFunctorExpression(exp,cframe,env,globals);
return matched.
flatmap(new GenericInternalFunction(this,1,new Object[]{exp,env,globals}));
}

public Flowable BindVariable(Sexp exp,Frame cframe,Environment env,Globals globals)
{
cframe=cframe.addBinding
(new Binding(
TransformSymbols.TheBlankLine,((Flowable)exp) ));
return cframe;
}

public Flowable MatchFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
{


// wfeFunctorCheckExpression returns null when exp does not have the expected functor; otherwise
// its cdr holds the functor's arguments.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,
TransformSymbols.DollarBlankLine)) !=null)
return MatchSingleBinding(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}

/// <summary>
/// The functor must carry exactly one argument, bound to SymbolN.
/// </summary>
public Flowable MatchSingleBinding(Compound exp,Frame cframe,Environment env,Globals globals)
{

if (exp!=Compound.nil && exp.cdr==Compound.nil)
{
cframe=cframe.addBinding
(new Binding(
TransformSymbols.SymbolN,((Flowable)exp.car) ));
return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// ResStat1 is computed once and defined in env before the test, because both TestPattern and the
/// ifmethod branches read it; forceAllSolutions forces all of its solutions first.
/// </summary>
public Flowable EvaluateConditional(Environment env,Globals globals)
{
((Sexp)env.defineVariable
(TransformSymbols.ResStat1,env.lookupVariable(TransformSymbols.ProcessStatementFromBlock).
apply(env.lookupVariable(TransformSymbols.Stat1).
cross(Compound.consFunc,Compound.nil),null,globals))).forceAllSolutions();
return TestPattern(env,globals).flatmap(new ifinternalfunction(2568,2567,this,env,globals));
}

/// <summary>
/// Yields TRUE only when the head of ResStat1 is the PercentTempBlock functor with no arguments.
/// Any other head falls through PassFrame, which always matches, and yields FALSE.
/// </summary>
public Flowable TestPattern(Environment env,Globals globals)
{


Sexp rule=env.lookupVariable(TransformSymbols.ResStat1).getHead();
Flowable fresult=null;
Frame cframe=PairFrame.nil;





if ((fresult=MatchTrueFunctor(rule,cframe,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)fresult.
getHead());
return Globals.TRUE;
}
else if ((fresult=PassFrame(rule,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{
env=env.adjoin((Frame)fresult.
getHead());
return Globals.FALSE;
}
else
return Globals.FALSE;

}

/// <summary>
/// Catch-all pattern: it returns the given frame unchanged.
/// </summary>
public Flowable PassFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
{
return cframe;
}

public Flowable MatchTrueFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{


if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,
TransformSymbols.PercentTempBlock)) !=null)
return MatchEndOfList(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Succeeds only when no arguments remain, returning the frame with nothing added.
/// </summary>
public Flowable MatchEndOfList(Compound exp,Frame cframe,Environment env,Globals globals)
{


if (exp==Compound.nil )
return cframe;
return KStream.theEmptyStream;
}

/// <summary>
/// Clause 1 pattern: a single non-empty segment argument, split into Stat1 and RestStats the same
/// way as in MatchLeadingElement.
/// </summary>
public Flowable MatchSingleArgument(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;

if (exp!=Compound.nil && exp.cdr==Compound.nil )
return MatchArgumentSegment(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}

public Flowable MatchArgumentSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
{

if (exp is SegmentAtom)
return MatchArgumentList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
return KStream.theEmptyStream;
}

public Flowable MatchArgumentList(Compound exp,Frame cframe,Environment env,Globals globals)
{





if (exp!=Compound.nil)
{
cframe=cframe.addBinding
(new Binding(
TransformSymbols.Stat1,((Flowable)exp.car) ));
exp=exp.cdr;
}
else return KStream.theEmptyStream;



return BindArgumentSegment(exp,exp,cframe,env,globals);
}

public Flowable BindArgumentSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe.addBinding
(new Binding(
TransformSymbols.RestStats,new SegmentAtom(exp,Compound.nil) ));
}

/// <summary>
/// Clause 1 body: Segment is applied to the processed Stat1 followed by ProcessSegment of
/// RestStats, spliced in with appendFunc.
/// </summary>
public Flowable ExpandArguments(Environment env,Globals globals)
{
return env.lookupVariable(TransformSymbols.Segment).
apply(env.lookupVariable(TransformSymbols.ProcessStatementFromBlock).
apply(env.lookupVariable(TransformSymbols.Stat1).
cross(Compound.consFunc,Compound.nil),null,globals).
cross(Compound.consFunc,env.lookupVariable(TransformSymbols.ProcessSegment).
apply(env.lookupVariable(TransformSymbols.RestStats).
cross(Compound.consFunc,Compound.nil),null,globals).
cross(Compound.appendFunc,Compound.nil)),null,globals);
}

/// <summary>
/// Clause 0 pattern: matches only when the single argument is an empty SegmentAtom, and adds no
/// bindings.
/// </summary>
public Flowable MatchEmptySegment(Compound exp,Environment env,Globals globals)
{
Frame cframe=PairFrame.nil;

if (exp!=Compound.nil && exp.cdr==Compound.nil )
{

if (!(exp.car is SegmentAtom) ||
!((SegmentAtom)(exp.car)).isEmpty())
return KStream.theEmptyStream;
else return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Clause 0 body: an empty segment maps to Segment applied to nil.
/// </summary>
public Flowable ApplyEmptyArguments(Environment env,Globals globals)
{
return env.lookupVariable(TransformSymbols.Segment).
apply(Compound.nil,null,globals);
}

/// <summary>
/// Continuation dispatcher for GenericInternalFunction. Labels 0, 3 and 4 adjoin the frame's head
/// to the closure's own env and carry only globals in state; labels 1 and 2 carry the expression,
/// env and globals.
/// </summary>
public override Flowable call(int label,object[]state,Sexp arg)
{
Flowable result=null;
switch(label){
case 0: {
// The shared static addjoinresult is overwritten on every such call and used straight away as the
// body environment.
InternalFunction.addjoinresult=env.adjoin
((Frame)arg.getHead());	result=ExpandArguments(InternalFunction.addjoinresult,(Globals)state[0]);
    break;
}
case 1: {
	result=BindVariable((Sexp)state[0],
(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
    break;
}
case 2: {
	result=MatchLeadingElement((Compound)state[0],
(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
    break;
}
case 3: {
InternalFunction.addjoinresult=env.adjoin
((Frame)arg.getHead());	result=EvaluateConditional(InternalFunction.addjoinresult,(Globals)state[0]);
    break;
}
case 4: {
InternalFunction.addjoinresult=env.adjoin
((Frame)arg.getHead());	result=ExpandAppendedTail(InternalFunction.addjoinresult,(Globals)state[0]);
    break;
}
}
return result;
}
    private int closureid=0;
	public LogicClosure(int cid,Environment env,Globals globals)
	 : base(env){
		closureid=cid;
	}

	/// <summary>
	/// A non-empty match runs the clause body. Its first frame is used directly unless exp is
	/// CallXOperator, in which case every frame goes through a call label.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp,Globals globals)
	{
		Flowable ret=null;
Flowable matched=null;
switch(closureid){
case 3: {
if ((matched=StartMatch(args,
env,
globals))!=KStream.theEmptyStream)
if (exp!=TransformSymbols.CallXOperator)
ret=ExpandAppendedTail(env.adjoin
((Frame)matched.getHead()),
globals);
else
ret=matched.
flatmap(new GenericInternalFunction(this,4,new Object[]{globals}));
    break;
}
case 2: {
if ((matched=MatchSingleElement(args,
env,
globals))!=KStream.theEmptyStream)
if (exp!=TransformSymbols.CallXOperator)
ret=EvaluateConditional(env.adjoin
((Frame)matched.getHead()),
globals);
else
ret=matched.
flatmap(new GenericInternalFunction(this,3,new Object[]{globals}));
    break;
}
case 1: {
if ((matched=MatchSingleArgument(args,
env,
globals))!=KStream.theEmptyStream)
if (exp!=TransformSymbols.CallXOperator)
ret=ExpandArguments(env.adjoin
((Frame)matched.getHead()),
globals);
else
ret=matched.
flatmap(new GenericInternalFunction(this,0,new Object[]{globals}));
    break;
}
// Clause 0 always evaluates directly, whatever the operator.
case 0: {
if ((matched=MatchEmptySegment(args,
env,
globals))!=KStream.theEmptyStream)
ret=ApplyEmptyArguments(env.adjoin
((Frame)matched.getHead()),
globals);
    break;
}
}
// On no match, CallXOperator gets the empty stream, a symbol operator gets itself back, and
// anything else raises UnknownErrorException with the expression's text, or "Out of the language"
// when exp is null.
if (matched==KStream.theEmptyStream)
if (exp==TransformSymbols.CallXOperator)
ret=KStream.theEmptyStream;
else if (exp is SymbolAtom)
ret=exp;
else throw new UnknownErrorException
(exp==null?"Out of the language": exp.ToString());
return ret;
	}
	}
}
