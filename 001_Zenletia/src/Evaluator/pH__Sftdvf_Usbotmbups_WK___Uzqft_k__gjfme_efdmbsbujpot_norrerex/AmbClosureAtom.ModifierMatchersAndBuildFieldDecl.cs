/*
 * Matches modifier and field-declaration s-expressions against fixed shapes and builds a new
 * field-declaration form from bound variables. Each matcher returns either a Frame holding its
 * bindings, which is returned as the result stream, or KStream.theEmptyStream when there is no
 * match. Callers compare the result against theEmptyStream by reference to pick a branch. Modifier
 * lists are scanned by trying every split point, and later alternatives are deferred in
 * GenericPromise objects whose numeric selector and argument array the receiving class dispatches
 * on. The Evaluate methods adjoin the first successful frame to the environment before returning.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{public partial class AmbClosureAtom : ClosureAtom {
/// <summary>
/// Succeeds only on a form headed by ProtectedSymbol with no arguments. The Public, Private,
/// ArrayModifier and DefaultAccess pairs below, and the Form variants further down, follow the same
/// two steps: check the functor, then require an empty argument list.
/// </summary>
public Flowable MatchProtectedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ProtectedSymbol)) != null)	return MatchProtectedPatternArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchProtectedPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchArrayModifierPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ArrayModifierSymbol)) != null)	return MatchArrayModifierPatternArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchArrayModifierPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchPrivatePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.PrivateSymbol)) != null)	return MatchPrivatePatternArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchPrivatePatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchPublicPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.PublicSymbol)) != null)	return MatchPublicPatternArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchPublicPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchDefaultAccessPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DefaultAccessSymbol)) != null)	return MatchDefaultAccessPatternArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchDefaultAccessPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable EvaluateNewModifiers(Environment env, Globals globals)
{Sexp modifiers=env.lookupVariable(SymbolRegistry.NewModifiersSymbol).getHead();
// Set by each assignment inside the if tests and then compared with theEmptyStream.
Flowable matches=null;
// Matching starts from an empty frame, so the only bindings come from the modifier segment itself.
Frame emptyFrame=PairFrame.nil;
// TRUE is returned only when the NewModifiers value is a segment containing a recognised modifier
// at some position. Any other value takes the fallback branch.
if((object)(matches=MatchModifierSegment(modifiers, emptyFrame, env, globals)) != (object)KStream.theEmptyStream)
{env=env.adjoin((Frame)(object)matches.getHead());
// The adjoined environment is assigned to the local parameter, and only the TRUE flag is returned.
return Globals.TRUE;
}
else if((object)(matches=MatchAnyModifiers(modifiers, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
{env=env.adjoin((Frame)(object)matches.getHead());
// Both remaining branches return FALSE, so the fallback match changes only the local env.
return Globals.FALSE;
}
else	return Globals.FALSE;
}	public Flowable MatchAnyModifiers(Sexp expr, Frame cframe, Environment env, Globals globals)
{return cframe;
}
	/// <summary>
	/// A value that is not a SegmentAtom, such as a plain list or a symbol, fails at once. A
	/// segment's cells are unpacked and matched as a list.
	/// </summary>
	public Flowable MatchModifierSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
{if(exp is SegmentAtom)	return MatchModifierList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchModifierList(Compound exp, Frame cframe, Environment env, Globals globals)
{return MatchModifierHead(exp, exp, cframe, env, globals);
}
	/// <summary>
	/// Searches for the first position whose element is a modifier and binds HeadSymbol to the
	/// cells before it. For (a public b), head starts empty and a is tried first. If a fails,
	/// setEnd grows head to (a) and public is tried, and so on.
	/// </summary>
	public Flowable MatchModifierHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{Frame startFrame=cframe;
Flowable matches=null;
// Starts and ends at the same cell, so it is the empty prefix.
SegmentAtom headSegment=new SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Binding(SymbolRegistry.HeadSymbol, (Flowable)headSegment));
// The increment advances exp first and then calls setEnd, so the head always stops just before the
// cell being tried.
for(; (object)exp != (object)Compound.nil; exp=exp.cdr, headSegment.setEnd(exp))
{if((object)(matches=MatchModifierElement(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
{return matches.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 9, new object[] { exp, iseg, startFrame, env, globals }));
}}
// Reached with exp already nil, so this returns the empty stream once every position has failed.
return MatchModifierElement(exp, cframe, env, globals);
}
	/// <summary>
	/// Matches the first cell as a modifier. Each frame it yields is then passed, through delayed
	/// function 8, the remaining cells exp.cdr, so a match continues with whatever follows the
	/// modifier.
	/// </summary>
	public Flowable MatchModifierElement(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp != (object)Compound.nil)
{return MatchModifier(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { exp.cdr, env, globals }));
}
else	return KStream.theEmptyStream;
}	public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{return BindRestSegment(exp, exp, cframe, env, globals);
}
	/// <summary>
	/// Always succeeds. RestSymbol is bound to the whole list from exp to the end, which is empty
	/// when exp is nil. iseg is not used.
	/// </summary>
	public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return cframe=cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
	/// <summary>
	/// The public-form match is produced eagerly. The other modifier alternatives stay in promise
	/// 7, which starts from the same startFrame and is merged by interleave only when it is forced.
	/// </summary>
	public Flowable MatchModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
{Frame startFrame=cframe;
Flowable matches=null;
matches=MatchPublicForm(exp, cframe, env, globals);
return matches.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 7, new object[] { exp, startFrame, env, globals }));
}
	/// <summary>
	/// Thin entry points that delegate straight to the Form matchers below.
	/// </summary>
	public Flowable MatchProtected(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchProtectedForm(exp, cframe, env, globals);
}
	public Flowable MatchArrayModifier(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchArrayModifierForm(exp, cframe, env, globals);
}
	public Flowable MatchPrivate(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchPrivateForm(exp, cframe, env, globals);
}
	public Flowable MatchProtectedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ProtectedSymbol)) != null)	return MatchProtectedFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchProtectedFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchArrayModifierForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ArrayModifierSymbol)) != null)	return MatchArrayModifierFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchArrayModifierFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchPrivateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.PrivateSymbol)) != null)	return MatchPrivateFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchPrivateFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchPublicForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.PublicSymbol)) != null)	return MatchPublicFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchPublicFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp == (object)Compound.nil)	return cframe;
else	return KStream.theEmptyStream;
}	public Flowable MatchFieldDeclOperands(Compound exp, Environment env, Globals globals)
{Frame emptyFrame=PairFrame.nil;
// Requires exactly one operand. For example, nil or (x y) gives the empty stream, while (x)
// matches x as a FieldDecl form.
if((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)	return MatchFieldDeclInits(exp.car, emptyFrame, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchFieldDeclInits(Sexp exp, Frame cframe, Environment env, Globals globals)
{if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.FieldDeclSymbol)) != null)	return MatchFieldDeclInitsArgs(((Compound)(object)exp).cdr, cframe, env, globals);
else	return KStream.theEmptyStream;
}	public Flowable MatchFieldDeclInitsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{if((object)exp != (object)Compound.nil)
{cframe=cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, (Flowable)exp.car));
// Moves past the name so that the next check reads the dimensions operand.
exp=exp.cdr;
}
else	return KStream.theEmptyStream;
// At least two operands are needed. (FieldDecl x) fails here, while (FieldDecl x 0) succeeds with
// an empty Inits.
if((object)exp != (object)Compound.nil)
{cframe=cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, (Flowable)exp.car));
exp=exp.cdr;
}
else	return KStream.theEmptyStream;
// Whatever is left after name and dims, possibly nil, becomes the Inits segment. (FieldDecl x 0 e1
// e2) binds Name=x, Dims=0 and Inits=(e1 e2).
return BindInits(exp, exp, cframe, env, globals);
}
	/// <summary>
	/// Always succeeds. iseg is not used, and the segment runs from exp to nil.
	/// </summary>
	public Flowable BindInits(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return cframe=cframe.addBinding(new Binding(SymbolRegistry.InitsSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
	/// <summary>
	/// Applies the FieldDecl variable to an argument list built with consFunc. The list is the Name
	/// value, then the Plus variable applied to the list (Dims TypeDims), then the Inits segment
	/// spliced in with appendFunc. With Name=x, Dims=1, TypeDims=2 and Inits=(e1), Plus receives (1
	/// 2) and the arguments are x, that result, and e1. Name, Dims, TypeDims and Inits must already
	/// be bound in env.
	/// </summary>
	public Flowable BuildFieldDecl(Environment env, Globals globals)
{return env.lookupVariable(SymbolRegistry.FieldDeclSymbol).apply(
	env.lookupVariable(SymbolRegistry.NameSymbol).cross((InternalFunction)Compound.consFunc,
		env.lookupVariable(SymbolRegistry.PlusSymbol).apply(
			env.lookupVariable(SymbolRegistry.DimsSymbol).cross((InternalFunction)Compound.consFunc,
				env.lookupVariable(SymbolRegistry.TypeDimsSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
			(Flowable)null, globals)
		.cross((InternalFunction)Compound.consFunc,
			env.lookupVariable(SymbolRegistry.InitsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil))),
	(Flowable)null, globals);
}
	/// <summary>
	/// Returns one of three things. When the type expression matches EvaluateOperandsForm, the
	/// first matching frame is adjoined and the new environment goes to RebindOperands. When only
	/// the catch-all type match succeeds, it returns Compound.nil. Otherwise it returns FALSE.
	/// </summary>
	public Flowable EvaluateTypeOperands(Environment env, Globals globals)
{Sexp typeExpr=env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
Flowable matches=null;
Frame emptyFrame=PairFrame.nil;
if((object)(matches=EvaluateOperandsForm(typeExpr, emptyFrame, env, globals)) != (object)KStream.theEmptyStream)	return RebindOperands(env.adjoin((Frame)(object)matches.getHead()), globals);
else if((object)(matches=MatchAnyType(typeExpr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
{env=env.adjoin((Frame)(object)matches.getHead());
// The catch-all branch yields an empty list rather than a flag, which lets callers tell it apart
// from the FALSE failure result.
return Compound.nil;
}
else	return Globals.FALSE;
}	public Flowable MatchAnyType(Sexp expr, Frame cframe, Environment env, Globals globals)
{return cframe;
}
}
}
