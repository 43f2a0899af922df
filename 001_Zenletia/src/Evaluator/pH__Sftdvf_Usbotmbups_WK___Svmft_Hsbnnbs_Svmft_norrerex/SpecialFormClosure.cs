/*
 * Implements a set of pattern-directed rewrite closures over s-expressions, chosen by the closure
 * id given to the constructor. apply checks the argument list against an arity pattern, which
 * yields either a Frame of bindings or the empty stream. On a match it adjoins that frame to the
 * captured environment and runs the body method for that id. Id 6 searches a five-part
 * declaration's block for a nested block and rebuilds the declaration around it; id 1 regroups a
 * list by numeric keys, using closures 2 to 5 that it creates and hands to MapSegment; id 0
 * applies a context classification to a name. Lazy search and conditional branches re-enter this
 * object through call and ifmethod labels.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	
public class SpecialFormClosure : ClosureAtom
{
	
/// <summary>
/// Continuation for the ifinternalfunction objects built in ReduceAlternatives and ApplyBodyStep,
/// which pass one label for each branch of their predicate; any unknown label returns null.
/// </summary>
public override Flowable ifmethod(int label, Environment env, Globals globals)
{
Flowable return_value = null;
switch (label)
{
case 3621: 
// Produces an empty segment, so the element contributes nothing once MapSegment results are
// flattened.
return_value = (Flowable)env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil), null, globals);
break;
case 3622: 
// Keeps the element minus its first item, e.g. an element whose first item converts to 2 and whose
// rest is (a b) yields the segment (a b).
return_value = (Flowable)env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.ElementSymbol).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals);
break;
case 3619: 
// Leaves the entry unchanged.
return_value = (Flowable)env.lookupVariable(SymbolCatalog.X);
break;
case 3620: 
// Moves part of the entry into ComsNotProc and yields an empty segment in its place.
return_value = (Flowable)AppendAndCollect(env, globals);
break;
}
return return_value;
}


/// <summary>
/// Binds Modifiers, Name, Extends and Implements positionally, then requires exactly one more
/// element, the body; any shorter or longer list gives the empty stream. The frame is built on
/// PairFrame.nil, not on env, and is passed down as the base of every frame the body search
/// produces.
/// </summary>
public Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
	if (exp != Compound.nil)
		{
		localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.Modifiers, (Flowable)(exp.car)))));
		exp = ((Compound)(exp.cdr));
		}
	else
	return KStream.theEmptyStream;
	if (exp != Compound.nil)
		{
		localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.Name, (Flowable)(exp.car)))));
		exp = ((Compound)(exp.cdr));
		}
	else
	return KStream.theEmptyStream;
	if (exp != Compound.nil)
		{
		localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.Extends, (Flowable)(exp.car)))));
		exp = ((Compound)(exp.cdr));
		}
	else
	return KStream.theEmptyStream;
	if (exp != Compound.nil)
		{
		localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.Implements, (Flowable)(exp.car)))));
		exp = ((Compound)(exp.cdr));
		}
	else
	return KStream.theEmptyStream;
	// A fifth element followed by anything else fails the match, just as too few elements do.
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	return EvalBodyExpression(((Sexp)(exp.car)), localenvrestore, env, globals);
		else
		return KStream.theEmptyStream;
}


/// <summary>
/// Only a body whose functor is BlockMarker is searched; its cdr is the list of statements.
/// </summary>
public Flowable EvalBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
{	
Sexp matchobj34;
{if ((matchobj34 = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.BlockMarker)) != null)
{
	return (Flowable)(EvalSequence(((Compound)matchobj34).cdr, cframe, env, globals));
}}
return KStream.theEmptyStream;
}}


public Flowable EvalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
 return (Flowable)(EvalSequenceFrom(exp, exp, cframe, env, globals));
}


/// <summary>
/// Enumerates every position in the statement list where the statement is itself a BlockMarker
/// form. For each hit the frame binds Slot1 to the statements before it, Stats to the nested
/// block's contents and Slot2 to the statements after it.
/// </summary>
public Flowable EvalSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// Keeps the frame from before Slot1 is added, so the resumed search starts from a clean base and
// binds a fresh SegmentAtom.
var varq = cframe;
Flowable tmpresults = null;
// This SegmentAtom is mutable and is shared with the binding below, so moving its end through
// setEnd changes what Slot1 holds for later positions.
SegmentAtom isegres = new SegmentAtom(iseg, exp);
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.Slot1, (Flowable)isegres))));
// The update advances exp and then sets the prefix end to the new position; with statements (a {b}
// c), Slot1 is empty when testing a and holds (a) when testing {b}.
for (; exp != Compound.nil; exp = ((Compound)(exp.cdr)), isegres.setEnd(exp))
{
// Returns the first position that yields solutions and interleaves it with a promise; call label 1
// resumes the search at the next statement with the same iseg and the saved base frame.
if ((tmpresults = (Flowable)EvalRestOfSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) return (Flowable)(tmpresults.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, varq, env, globals })));
}
// exp is nil here, so this gives the empty stream.
return (Flowable)EvalRestOfSequence(exp, cframe, env, globals);
}


public Flowable EvalRestOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
// The operand must be a block; each frame it yields goes to call label 0, which binds the
// remaining statements as Slot2.
return (Flowable)(((Flowable)EvalOperand(((Sexp)(exp.car)), cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })));
}
return KStream.theEmptyStream;
}


public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
 return (Flowable)(BindSegmentFrame(exp, exp, cframe, env, globals));
}


/// <summary>
/// Slot2 becomes the segment from exp up to the end of the list.
/// </summary>
public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (Flowable)(cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.Slot2, (Flowable)(new SegmentAtom(exp, ((Compound)Compound.nil))))))));
}


public Flowable EvalOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
{
{	
Sexp matchobj35;
{if ((matchobj35 = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.BlockMarker)) != null)
{
	return (Flowable)(EvalOperands(((Compound)matchobj35).cdr, cframe, env, globals));
}}
return KStream.theEmptyStream;
}}


public Flowable EvalOperands(Compound exp, Frame cframe, Environment env, Globals globals)
{
 return (Flowable)(BindOperandSegment(exp, exp, cframe, env, globals));
}


/// <summary>
/// Stats becomes the nested block's full contents.
/// </summary>
public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (Flowable)(cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.Stats, (Flowable)(new SegmentAtom(exp, ((Compound)Compound.nil))))))));
}


/// <summary>
/// Builds ClassDecl(Modifiers, Name, Extends, Implements, block), where the block is Slot1, then
/// one InstanceBlock wrapping a block of Stats, then Slot2. For the body (a {b} c), the new body is
/// (a InstanceBlock({b}) c).
/// </summary>
public Flowable ExpandPairs(Environment env, Globals globals)
{
 return (Flowable)(env.lookupVariable(SymbolCatalog.ClassDecl).apply(env.lookupVariable(SymbolCatalog.Modifiers).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.Name).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.Extends).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.Implements).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(((InternalFunction)Compound.appendFunc), env.lookupVariable(SymbolCatalog.InstanceBlock).apply(env.lookupVariable(SymbolCatalog.BlockMarker).apply(env.lookupVariable(SymbolCatalog.Stats).cross(((InternalFunction)Compound.appendFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.Slot2).cross(((InternalFunction)Compound.appendFunc), ((Flowable)Compound.nil)))), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)))))), null, globals));
}


/// <summary>
/// Matches exactly one argument and binds it as List for ApplyDefineRule.
/// </summary>
public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.List, (Flowable)(exp.car)))));
	return localenvrestore;
	}

	else
		return KStream.theEmptyStream;
}


/// <summary>
/// Regroups List: entries that closure 2 matches move into ComsNotProc, the rest are keyed by the
/// number parsed from their first item, then grouped by each distinct key in ascending order.
/// ComsNotProc must be defined before closure 2 runs, since AppendAndCollect sets it through the
/// environment captured here. Each step is forced before the next one reads the variable it sets.
/// </summary>
public Flowable ApplyDefineRule(Environment env, Globals globals)
{
((Sexp)env.defineVariable(SymbolCatalog.ComsNotProc, env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();
// Closure 2 returns each entry unchanged or replaces it with an empty segment.
env.setVariable(SymbolCatalog.List, env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(2, env, globals)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.List).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
// Removes the empty segments that closure 2 left behind.
env.setVariable(SymbolCatalog.List, env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.List).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.OrderList, env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(3, env, globals)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.List).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
// OrderList held one key per entry from closure 3; sorting with LessThanSymbol and then
// SegmentUnique leaves each key once, in ascending order, e.g. (3 1 3) becomes (1 3).
env.setVariable(SymbolCatalog.OrderList, env.lookupVariable(SymbolCatalog.SegmentUnique).apply(env.lookupVariable(SymbolCatalog.SegmentSort).apply(env.lookupVariable(SymbolCatalog.OrderList).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.LessThanSymbol).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(4, env, globals)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.OrderList).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
// Closure 4 returned one segment per key; flattening joins them so all entries for key 1 come
// before those for key 3.
env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.SegmentFlatten).apply(env.lookupVariable(SymbolCatalog.Result).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
 // The moved-out items follow the regrouped entries.
 return (Flowable)(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Result).cross(((InternalFunction)Compound.appendFunc), env.lookupVariable(SymbolCatalog.ComsNotProc).cross(((InternalFunction)Compound.appendFunc), ((Flowable)Compound.nil))), null, globals));
}


/// <summary>
/// Binds the single key as N for ReduceFrameStep.
/// </summary>
public Flowable MatchUnaryOperand(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.N, (Flowable)(exp.car)))));
	return localenvrestore;
	}

	else
		return KStream.theEmptyStream;
}


/// <summary>
/// Closure 5 is created over the environment holding N, so each pass over List filters against this
/// key only.
/// </summary>
public Flowable ReduceFrameStep(Environment env, Globals globals)
{
 return (Flowable)(env.lookupVariable(SymbolCatalog.MapSegment).apply(((Sexp)new SpecialFormClosure(5, env, globals)).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.List).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals));
}


/// <summary>
/// Binds one List entry as ElementSymbol.
/// </summary>
public Flowable MatchSecondArgument(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.ElementSymbol, (Flowable)(exp.car)))));
	return localenvrestore;
	}

	else
		return KStream.theEmptyStream;
}


/// <summary>
/// Compares the entry's numeric first item with N; the result picks label 3622 or 3621 in ifmethod.
/// </summary>
public Flowable ReduceAlternatives(Environment env, Globals globals)
{
 return (Flowable)(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.StringToNumber).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ElementSymbol).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), env.lookupVariable(SymbolCatalog.N).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals).flatmap(new ifinternalfunction(3622, 3621, (Ifable)this, env, globals)));
}


/// <summary>
/// Binds one List entry as P.
/// </summary>
public Flowable MatchConditionArgument(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.P, (Flowable)(exp.car)))));
	return localenvrestore;
	}

	else
		return KStream.theEmptyStream;
}


/// <summary>
/// Yields the entry's key: its first item converted by StringToNumber.
/// </summary>
public Flowable ApplyConditionStep(Environment env, Globals globals)
{
 return (Flowable)(env.lookupVariable(SymbolCatalog.StringToNumber).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.P).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals));
}


/// <summary>
/// Binds one List entry as X.
/// </summary>
public Flowable MatchBodyArgument(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.X, (Flowable)(exp.car)))));
	return localenvrestore;
	}

	else
		return KStream.theEmptyStream;
}


/// <summary>
/// Tests whether the entry's first item equals EmptyAtom; the result picks label 3620 or 3619 in
/// ifmethod.
/// </summary>
public Flowable ApplyBodyStep(Environment env, Globals globals)
{
 return (Flowable)(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.X).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)ReservedAtoms.EmptyAtom).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals).flatmap(new ifinternalfunction(3620, 3619, (Ifable)this, env, globals)));
}


/// <summary>
/// Appends the second item of X to ComsNotProc and returns an empty segment.
/// </summary>
public Flowable AppendAndCollect(Environment env, Globals globals)
{
// setVariable updates the ComsNotProc binding that ApplyDefineRule defined, so items build up
// across all entries in List order.
env.setVariable(SymbolCatalog.ComsNotProc, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ComsNotProc).cross(((InternalFunction)Compound.appendFunc), env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.X).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
 return (Flowable)(env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil), null, globals));
}


/// <summary>
/// Unlike the other single-argument matchers, this checks the length directly and accepts exactly
/// two arguments.
/// </summary>
public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
{
Frame localenvrestore = PairFrame.nil;
if (exp.Length() == 2)
	{
	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.Name, (Flowable)(exp.car)))));
	exp = ((Compound)(exp.cdr));

	localenvrestore = ((Frame)(localenvrestore.addBinding(new Binding(SymbolCatalog.ContextClassification, (Flowable)(exp.car)))));
	exp = ((Compound)(exp.cdr));
	return localenvrestore;
	}

	else
		return KStream.theEmptyStream;
}


/// <summary>
/// Defines Result as the IdMarker form of Name, then runs SetContextClassification on it with the
/// ContextClassification argument, and returns Result.
/// </summary>
public Flowable ExecuteDefinition(Environment env, Globals globals)
{
((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.Name).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
((Flowable)MUtils.theexecuting(new Compound((Sexp)SymbolCatalog.SetContextClassification, ((Compound)Compound.nil)), env.lookupVariable(SymbolCatalog.Result)).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(((InternalFunction)Compound.consFunc), ((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
 return (Flowable)(env.lookupVariable(SymbolCatalog.Result));
}


/// <summary>
/// Continuation dispatcher: label 0 binds Slot2 after a found operand, label 1 resumes the block
/// search, and label 2 expands one frame from the id 6 search.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
var return_value = (Flowable)null;
switch (label)
{
case 0: 
// arg is the frame produced by BindOperandSegment; state holds the statements after the operand.
return_value = (Flowable)BindSegment(((Compound)state[0]), ((Frame)(object)arg), ((Environment)state[1]), ((Globals)state[2]));
break;
case 1: 
// Restarts at the statement after the one that matched; state[2] is the frame saved before Slot1
// was bound.
return_value = (Flowable)EvalSequenceFrom(((Compound)((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 2: 
// Stores the adjoined environment in a static field of InternalFunction before expanding with it.
InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));

return_value = (Flowable)ExpandPairs(InternalFunction.addjoinresult, ((Globals)state[0]));
break;
}
return return_value;
}
	/// <summary>
	/// Selects which matcher and body apply uses; it is fixed at construction.
	/// </summary>
	private int closureid = 0;
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env) {	closureid = cid;}


/// <summary>
/// exp is the calling context, not an argument: when it is CallXOperator, the result is a stream of
/// all solutions; otherwise only one is produced.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
var result = (Flowable)null;
var matchobj36 = (Flowable)null;switch (closureid)
{
case 5: 
matchobj36 = MatchSecondArgument(args, env, globals);
// Each body runs in env extended with the bindings from its matcher.
if (matchobj36 != KStream.theEmptyStream) result = (Flowable)(ReduceAlternatives(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
break;
case 4: 
matchobj36 = MatchUnaryOperand(args, env, globals);
if (matchobj36 != KStream.theEmptyStream) result = (Flowable)(ReduceFrameStep(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
break;
case 3: 
matchobj36 = MatchConditionArgument(args, env, globals);
if (matchobj36 != KStream.theEmptyStream) result = (Flowable)(ApplyConditionStep(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
break;
case 2: 
matchobj36 = MatchBodyArgument(args, env, globals);
if (matchobj36 != KStream.theEmptyStream) result = (Flowable)(ApplyBodyStep(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
break;
case 6: 
matchobj36 = BindFourArguments(args, env, globals);
if (matchobj36 != KStream.theEmptyStream)
{
// Outside a CallXOperator context only the first frame from the block search is expanded; inside
// it, every frame is expanded lazily through call label 2.
if (exp != SymbolCatalog.CallXOperator) result = (Flowable)(ExpandPairs(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
else result = (Flowable)(matchobj36.flatmap(new GenericInternalFunction(this, 2, new object[] { globals })));
}
break;
case 1: 
matchobj36 = MatchSingleArgument(args, env, globals);
if (matchobj36 != KStream.theEmptyStream) result = (Flowable)(ApplyDefineRule(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
break;
case 0: 
matchobj36 = MatchTwoArguments(args, env, globals);
if (matchobj36 != KStream.theEmptyStream) result = (Flowable)(ExecuteDefinition(env.adjoin(((Frame)(object)matchobj36.getHead())), globals));
break;
}
// On a failed match the result depends on exp: the empty stream for CallXOperator, exp itself for
// a symbol, and otherwise an UnknownErrorException carrying exp's text, or "Out of the language"
// when exp is null.
if (matchobj36 == KStream.theEmptyStream) { if (exp == SymbolCatalog.CallXOperator) result = KStream.theEmptyStream; else if (exp is SymbolAtom) result = exp; else throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString())); }
return result;
}
}
}
