/*
 * Runs the numbered clause bodies of one closure, where the constructor's id picks the branch that
 * apply runs. Each branch first matches the argument list into a binding frame and, on success,
 * evaluates its body in the closure environment extended with that frame. Id 3 binds all arguments
 * as a segment and maps a fresh id-4 closure over them through MapSegment. Id 4 reshapes one
 * statement with PutBlockStatement and dispatches on its form. Ids 0, 1 and 2 read or update
 * ContinueLabelName and EmbeddedComments in the shared environment, and continuations come back
 * through call and ifmethod by integer label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex {
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
//CLOSURE DispatchClosure
public class DispatchClosure : ClosureAtom {
/// <summary>
/// Branch bodies for ApplyConditional. Label 2583 returns the current ContinueLabelName. Label 2584
/// stores the result of calling GetNewLabel with no arguments into ContinueLabelName and returns
/// that assignment's result. Any other label returns null.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals) {
Flowable retVal=null;
switch (label) {
case 2583:
retVal=env.lookupVariable(StatementSymbols.ContinueLabelName);
break;
case 2584:
retVal=env.setVariable(StatementSymbols.ContinueLabelName,env.lookupVariable(StatementSymbols.GetNewLabel).apply((Compound) Compound.nil,(Flowable) null,globals));
break;
}
return retVal;
}

/// <summary>
/// Binds the whole argument list, of any length, as one segment under Blocks, so id 3 has no
/// argument pattern that can fail.
/// </summary>
public Flowable ResolveSegment(Compound exp,Environment env,Globals globals) {
Frame _pernils = PairFrame.nil;
return AddSegmentBinding(exp,exp,_pernils,env,globals);
}

public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(StatementSymbols.Blocks,(Flowable) new SegmentAtom(exp,(Compound) Compound.nil)));
}

public Flowable ExpandSegments(Environment env,Globals globals) {
// Builds the list (new id-4 closure, Blocks) for MapSegment, so each bound block is dispatched
// through apply case 4 with this closure's environment.
return env.lookupVariable(StatementSymbols.MapSegment).apply(((Sexp) new DispatchClosure(4,env,globals)).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.Blocks).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),(Flowable) null,globals);
}

/// <summary>
/// Matches exactly one argument: (a) binds XAtom to a, while () and (a b) yield theEmptyStream.
/// </summary>
public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals) {
Frame _pernils = PairFrame.nil;
if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
_pernils = _pernils.addBinding(new Binding(StatementSymbols.XAtom,(Flowable) exp.car));
return _pernils;
}
return KStream.theEmptyStream;
}

public Flowable EvaluateClauses(Environment env,Globals globals) {
return EvaluateClauseList(env,globals);
}

/// <summary>
/// Runs the statement in XAtom through PutBlockStatement, keeps the head, and tries three shapes in
/// turn, the first match winning. A FieldsDeclMarker form becomes a PercentSeq call over the whole
/// form, and a bare PercentNullStatement becomes an empty PercentSeq call. Anything else is rebound
/// to XAtom and returned.
/// </summary>
public Flowable EvaluateClauseList(Environment env,Globals globals) {
var _pery = (Sexp) env.lookupVariable(StatementSymbols.PutBlockStatement).apply(env.lookupVariable(StatementSymbols.XAtom).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals).getHead();
Flowable _pertempx_2776=null;
Frame _pernils = PairFrame.nil;
if ((_pertempx_2776=FlatMapClause(_pery,_pernils,env,globals)) != KStream.theEmptyStream) {
env=env.adjoin((Frame) _pertempx_2776.getHead());
return env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.Decl).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals);
}
 else if ((_pertempx_2776=MatchFunctorClause(_pery,_pernils,env,globals)) != KStream.theEmptyStream) {
env=env.adjoin((Frame) _pertempx_2776.getHead());
return env.lookupVariable(StatementSymbols.PercentSeq).apply((Compound) Compound.nil,(Flowable) null,globals);
}
 else if ((_pertempx_2776=AddExpressionBinding(_pery,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
env=env.adjoin((Frame) _pertempx_2776.getHead());
return env.lookupVariable(StatementSymbols.XAtom);
}
return Globals.FALSE;
}

public Flowable AddExpressionBinding(Sexp expr,Frame cframe,Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(StatementSymbols.XAtom,(Flowable) expr));
return cframe;
}

/// <summary>
/// Accepts a PercentNullStatement form only with nothing after the functor, because any argument
/// makes RequireEmptyTail fail.
/// </summary>
public Flowable MatchFunctorClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.PercentNullStatement)) != null) {
return RequireEmptyTail(((Compound) exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}

public Flowable RequireEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp == Compound.nil) {
return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// After the marker match, call label 0 also binds Decl to the whole statement, so PercentSeq
/// receives the full form rather than just Rest.
/// </summary>
public Flowable FlatMapClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable _pery = null;
_pery=MatchSegmentClause(exp,cframe,env,globals);
return _pery.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this,0,exp,env,globals));
}

public Flowable AddClauseBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(StatementSymbols.Decl,(Flowable) exp));
}

public Flowable MatchSegmentClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.FieldsDeclMarker)) != null) {
return BindClauseSegment(((Compound) exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}

public Flowable BindClauseSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
return AddClauseSegmentBinding(exp,exp,cframe,env,globals);
}

/// <summary>
/// Binds Rest to everything after the marker as a nil-terminated segment, which accepts zero or
/// more trailing elements.
/// </summary>
public Flowable AddClauseSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(StatementSymbols.Rest,(Flowable) new SegmentAtom(exp,(Compound) Compound.nil)));
}

public Flowable LookupResult(Environment env,Globals globals) {
return env.lookupVariable(StatementSymbols.EmbeddedComments);
}

public Flowable BindFirstSymbol(Compound exp,Environment env,Globals globals) {
Frame _pernils = PairFrame.nil;
if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
_pernils = _pernils.addBinding(new Binding(StatementSymbols.Comments,(Flowable) exp.car));
return _pernils;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Forces the assignment before reading EmbeddedComments back, so the returned value is the one
/// just stored from Comments.
/// </summary>
public Flowable AssignResult(Environment env,Globals globals) {
env.setVariable(StatementSymbols.EmbeddedComments,env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
return env.lookupVariable(StatementSymbols.EmbeddedComments);
}

/// <summary>
/// Compares ContinueLabelName with NoLabel through EqualQuery and hands the result to an
/// ifinternalfunction that re-enters ifmethod with label 2584 or 2583.
/// </summary>
public Flowable ApplyConditional(Environment env,Globals globals) {
return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.ContinueLabelName).cross((InternalFunction) Compound.consFunc,((Sexp) PrimitiveProcedures.NoLabel).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),(Flowable) null,globals).flatmap((InternalFunction) new ifinternalfunction(2584,2583,(Ifable) this,env,globals));
}

#region DelayedCall implementation
/// <summary>
/// Label 0 gets [statement, env, globals] from FlatMapClause and adds Decl to the incoming frame.
/// Label 1 gets [globals] from apply case 3, adjoins the head frame to this closure's env through
/// the shared InternalFunction.addjoinresult, then expands the segments.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg) {
Flowable retVal=null;
switch (label) {
case 0:
retVal=AddClauseBinding((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
break;
case 1:
InternalFunction.addjoinresult=env.adjoin((Frame) arg.getHead());
retVal=ExpandSegments(InternalFunction.addjoinresult,(Globals) state[0]);
break;
}
return retVal;
}
#endregion
//CLOSURE DispatchClosure
private int closureid=0;
public DispatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
closureid=cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable retVal=null;
Flowable _pertempx_2770=null;
switch (closureid) {
case 4:
_pertempx_2770=BindFirstArgument(args,env,globals);
if (_pertempx_2770 != KStream.theEmptyStream) {
retVal=EvaluateClauses(env.adjoin((Frame) _pertempx_2770.getHead()),globals);
}
break;
case 3:
_pertempx_2770=ResolveSegment(args,env,globals);
if (_pertempx_2770 != KStream.theEmptyStream) {
// Under CallXOperator the frame stream is flat-mapped through call label 1 instead of being
// expanded here.
if (exp != StatementSymbols.CallXOperator) {
retVal=ExpandSegments(env.adjoin((Frame) _pertempx_2770.getHead()),globals);
}
 else {
retVal=_pertempx_2770.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this,1,globals));
}
}
break;
case 2:
if (args == Compound.nil) {
_pertempx_2770=PairFrame.nil;
retVal=LookupResult(env.adjoin((Frame) _pertempx_2770.getHead()),globals);
}
 else {
_pertempx_2770=KStream.theEmptyStream;
}
break;
case 1:
_pertempx_2770=BindFirstSymbol(args,env,globals);
if (_pertempx_2770 != KStream.theEmptyStream) {
retVal=AssignResult(env.adjoin((Frame) _pertempx_2770.getHead()),globals);
}
break;
case 0:
if (args == Compound.nil) {
_pertempx_2770=PairFrame.nil;
retVal=ApplyConditional(env.adjoin((Frame) _pertempx_2770.getHead()),globals);
}
 else {
_pertempx_2770=KStream.theEmptyStream;
}
break;
}
// A failed match lands here. Under CallXOperator the result is theEmptyStream, and a symbol exp is
// returned unchanged. Any other exp throws UnknownErrorException, with "Out of the language" used
// when exp is null.
if (_pertempx_2770 == KStream.theEmptyStream) {
if (exp == StatementSymbols.CallXOperator) {
retVal=KStream.theEmptyStream;
}
 else if (exp is SymbolAtom) {
retVal=exp;
}
 else {
throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
}
}
return retVal;
}
}
//END CLOSURE DispatchClosure
}
