/*
 * Matches an argument list, and the s-expressions reached from it, against fixed patterns. On a
 * match it runs a body in the closure's environment extended with the bindings found. Each pattern
 * step returns either a Frame of bindings or KStream.theEmptyStream for no match. Alternatives are
 * joined with interleave over a GenericPromise, and steps that follow a match are chained with
 * flatmap over a GenericInternalFunction; both call back into call with a numeric label and saved
 * arguments, so every label used there needs a case in call. apply picks one of four
 * pattern-and-body pairs by the id given to the constructor, and ifmethod serves the branches of
 * the conditional built in AssertRuleSet.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
/// <summary>
/// A closure with four bodies selected by closureid; apply and call extend the inherited env with
/// matched frames rather than changing it.
/// </summary>
public class QueryClosure2:
	ClosureAtom
{

	/// <summary>
	/// Branch targets for the ifinternalfunction built in AssertRuleSet: label 263 yields FALSE and
	/// label 264 examines the class body through EvaluateHeadSwitch. Any other label returns null.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals)
	{
	    Flowable aux = null;
	    
	    switch(label) {
	    case 263 : 
	      aux = Globals.FALSE;
	      break;
	    case 264 : 
	      aux = EvaluateHeadSwitch(env, globals);
	      break;
	    }
	    return aux;
	}



	/// <summary>
	/// Body-3 pattern: the argument list must hold exactly one element, which is then taken apart
	/// starting from a fresh empty frame. No arguments, or two or more, give the empty stream.
	/// </summary>
	public Flowable EvaluateSingleton(Compound exp, Environment env, Globals globals)
	{ 
	     Frame cframe = PairFrame.nil;
	     
	    if (exp != Compound.nil &&
	        exp.cdr == Compound.nil)
	      return EvaluateSegmentHead(exp.car, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Only a SegmentAtom is accepted; its segment value is matched as a list.
	/// </summary>
	public Flowable EvaluateSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (exp is SegmentAtom)
	      return BindSegmentArgs(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds HeadSymbol to the segment's first element and RestSymbol to the remainder; an empty
	/// segment does not match. For a segment (x y z), HeadSymbol gets x and RestSymbol gets the
	/// segment (y z).
	/// </summary>
	public Flowable BindSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if(exp != Compound.nil) {
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.HeadSymbol, exp.car));
	      exp = exp.cdr;
	    } else return KStream.theEmptyStream;
	    // exp is passed twice; the rest segment starts at the first argument and runs to the end
	    // of the list.
	    return BindSegmentTail(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// The rest segment may be empty, so this step does not fail on any remainder.
	/// </summary>
	public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{ 
	    return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// Forces every solution of EvaluateStep before anything is read, so the collection variables
	/// it updates are already set when the function bound to ClassInfoSeparationSymbol is called
	/// with the one-element list holding RestSymbol's value.
	/// </summary>
	public Flowable EvaluateAllSolutions(Environment env, Globals globals)
	{
	    EvaluateStep(env, globals).forceAllSolutions();
	    return env.lookupVariable(SymbolCatalog.ClassInfoSeparationSymbol).apply(env.lookupVariable(SymbolCatalog.RestSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
	}

	/// <summary>
	/// Classifies the first element (getHead of the HeadSymbol value) against five patterns in
	/// order and appends it to the matching collection variable. The first matching pattern wins
	/// and later ones are not tried. Each successful branch adjoins only the first frame of the
	/// match to env before reading variables.
	/// </summary>
	public Flowable EvaluateStep(Environment env, Globals globals)
	{
	     Sexp in_expr = env.lookupVariable(SymbolCatalog.HeadSymbol).getHead();
	    Flowable sexpr = null;
	    Frame cframe = PairFrame.nil;

	    if ((sexpr = CheckQueryEntry(in_expr, cframe, env, globals)) != KStream.theEmptyStream) {
	      env = env.adjoin((Frame)sexpr.getHead());
	      // Method declarations: the SegmentSymbol function is applied to the current
	      // CiMethodDeclsSymbol value and the one-element list holding the HeadSymbol value, and
	      // its result replaces CiMethodDeclsSymbol. The same update shape is used for properties,
	      // comments and other declarations below.
	      return env.setVariable(SymbolCatalog.CiMethodDeclsSymbol, 
				     env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CiMethodDeclsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.HeadSymbol).cross(Compound.consFunc, Compound.nil)), null, globals));
	    }
	    else if ((sexpr = CheckAndEntry(in_expr, cframe, env, globals)) != KStream.theEmptyStream) {
	      // Reached when the head matches the DollarFieldsDeclSymbol pattern of CheckAndEntry; the
	      // collection updated is CiPropertyInfoDeclsSymbol.
	      env = env.adjoin((Frame)sexpr.getHead());
	      return env.setVariable(SymbolCatalog.CiPropertyInfoDeclsSymbol, 
				     env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CiPropertyInfoDeclsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.HeadSymbol).cross(Compound.consFunc, Compound.nil)), null, globals));
	    }
	    else if ((sexpr = InterleaveLeft(in_expr, cframe, env, globals)) != KStream.theEmptyStream) {
	      // Blank-line and same-line markers match here and are dropped: no variable is updated
	      // and nil is returned.
	      env = env.adjoin((Frame)sexpr.getHead());
	      return Compound.nil;
	    }
	    else if ((sexpr = InterleaveRule(in_expr, cframe, env, globals)) != KStream.theEmptyStream) {
	      // Any of the three comment forms accepted by InterleaveRule lands here and is added to
	      // CiCommentsSymbol.
	      env = env.adjoin((Frame)sexpr.getHead());
	      return env.setVariable(SymbolCatalog.CiCommentsSymbol, 
				     env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CiCommentsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.HeadSymbol).cross(Compound.consFunc, Compound.nil)), null, globals));

	    }

	    else if ((sexpr = KeepFrame(in_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	      // KeepFrame accepts any expression, so whatever fails the four earlier patterns is added
	      // to CiOtherDeclsSymbol.
	      env = env.adjoin((Frame)sexpr.getHead());
	      return env.setVariable(SymbolCatalog.CiOtherDeclsSymbol, 
				     env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CiOtherDeclsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.HeadSymbol).cross(Compound.consFunc, Compound.nil)), null, globals));
	    }


	    return Globals.FALSE;
	}

	/// <summary>
	/// Accepts anything and returns the frame it was given without adding bindings.
	/// </summary>
	public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
	{ 
	    return cframe;
	}

	/// <summary>
	/// Comment forms: a DollarDoubleSlashSymbol form with one argument is tried directly, and the
	/// label-10 promise adds the DollarSlashStarSymbol and DollarTripleSlashSymbol forms as further
	/// alternatives, all starting from the same incoming frame.
	/// </summary>
	public Flowable InterleaveRule(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    Frame fcframe = cframe;
	     Flowable newcframe = null;
	     
	    newcframe = CheckFunctorEntryTwo(exp, cframe, env, globals);
	    return newcframe.interleave(new GenericPromise(this, 10, new object[]{exp, fcframe, env, globals}));
	}


	/// <summary>
	/// Target of label 9: the DollarTripleSlashSymbol comment alternative.
	/// </summary>
	public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
	    return CheckFunctorEntry(exp, cframe, env, globals);
	}

	/// <summary>
	/// Target of label 10: the DollarSlashStarSymbol alternative, which call then interleaves with
	/// label 9.
	/// </summary>
	public Flowable EvaluateSequenced(Sexp exp, Frame cframe, Environment env, Globals globals) {
	    return CheckFunctorEntryAlt(exp, cframe, env, globals);
	}

	/// <summary>
	/// Matches a DollarTripleSlashSymbol form; its arguments, any number including none, become the
	/// CommentsSymbol segment.
	/// </summary>
	public Flowable CheckFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarTripleSlashSymbol)) != null)
	      return EvaluateFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}


	public Flowable EvaluateFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
	    return BindFunctorSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// The segment covers exp through the end of the list, so this step does not reject any
	/// argument list.
	/// </summary>
	public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	    return cframe = cframe.addBinding(new Binding(SymbolCatalog.CommentsSymbol, new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// Same shape as CheckFunctorEntry but for DollarSlashStarSymbol forms. Both bind
	/// CommentsSymbol, so the binding alone does not tell the two forms apart.
	/// </summary>
	public Flowable CheckFunctorEntryAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarSlashStarSymbol)) != null)
		return EvaluateFunctorArgsAlt(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable EvaluateFunctorArgsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
	{ return BindFunctorSegmentAlt(exp, exp, cframe, env, globals); }

	public Flowable BindFunctorSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{

	    return cframe = cframe.addBinding(new Binding(SymbolCatalog.CommentsSymbol, new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// DollarDoubleSlashSymbol form with exactly one argument, bound to CommentSymbol (singular)
	/// rather than CommentsSymbol.
	/// </summary>
	public Flowable CheckFunctorEntryTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarDoubleSlashSymbol)) != null)
		return BindSingleArg(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (exp != Compound.nil && exp.cdr == Compound.nil) {
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.CommentSymbol, exp.car));
	      return cframe;
	    }
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Separator forms: a BlankLineSymbol form with one argument, or, deferred through label 8, a
	/// SameLineSymbol form with no arguments. Neither adds bindings.
	/// </summary>
	public Flowable InterleaveLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	     Frame fcframe = cframe;
	     Flowable newcframe = null;

	    newcframe = CheckFunctorEntryThree(exp, cframe, env, globals);
	    return newcframe.interleave(new GenericPromise(this, 8, new object[]{exp, fcframe, env, globals}));
	}

	public Flowable EvaluateOr(Sexp exp, Frame cframe, Environment env, Globals globals) {
	    return CheckOrEntry(exp, cframe, env, globals);
	}

	/// <summary>
	/// SameLineSymbol form; EmptyTailCheck then requires it to have no arguments.
	/// </summary>
	public Flowable CheckOrEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLineSymbol)) != null)
		return EmptyTailCheck(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable EmptyTailCheck(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 
	  if (exp == Compound.nil) return cframe;
	  else  return KStream.theEmptyStream;
	}

	/// <summary>
	/// BlankLineSymbol form; CheckSingleTail requires exactly one argument but binds nothing.
	/// </summary>
	public Flowable CheckFunctorEntryThree(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BlankLineSymbol)) != null)
		return CheckSingleTail(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable CheckSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	    if (exp != Compound.nil &&
        	exp.cdr == Compound.nil)
	      return cframe;
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Field pattern: DollarFieldsDeclSymbol whose first argument is bound to FieldsModsSymbol,
	/// second is a DollarIdSymbol form holding a true or false literal, and exactly one further
	/// argument is bound to FieldDeclSymbol. Example: (DollarFieldsDecl m (DollarId true) d) binds
	/// FieldsMods to m and FieldDecl to d.
	/// </summary>
	public Flowable CheckAndEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarFieldsDeclSymbol)) != null)
		return BindAndArgs(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable BindAndArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (exp != Compound.nil) {
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldsModsSymbol, exp.car));
	      exp = exp.cdr;
	    }
	    else return KStream.theEmptyStream;

	    if (exp != Compound.nil) {
	      // Each frame from the DollarIdSymbol check goes to label 7, which matches the arguments
	      // after it with BindSingleNamed; fewer than two arguments fail before this point.
	      return CheckNotEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));

	    }
	    else return KStream.theEmptyStream;
	}

	public Flowable BindSingleNamed(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if (exp != Compound.nil &&
	        exp.cdr == Compound.nil) {
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldDeclSymbol, exp.car));
	      return cframe;
	    }
	    else return KStream.theEmptyStream;
	}
 
	/// <summary>
	/// DollarIdSymbol form with exactly one argument, which must equal the true or false literal.
	/// </summary>
	public Flowable CheckNotEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarIdSymbol)) != null)
		return CheckSingleTailNot(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable CheckSingleTailNot(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if (exp != Compound.nil &&
	        exp.cdr == Compound.nil)
	      return InterleaveNegation(exp.car, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// TrueLiteral is tried first and the label-6 promise adds FalseLiteral as the alternative;
	/// both leave the frame unchanged.
	/// </summary>
	public Flowable InterleaveNegation(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	     Frame fcframe = cframe;
	     Flowable newcframe = null;

	    newcframe = MatchLiteralTrue(exp, cframe, env, globals);
	    return newcframe.interleave(new GenericPromise(this, 6, new object[]{exp, fcframe, env, globals}));
	}

	/// <summary>
	/// An equalp comparison against a fixed keyword; on success the frame passes through untouched.
	/// </summary>
	public Flowable MatchLiteralFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (!exp.equalp(Keywords.FalseLiteral)) return KStream.theEmptyStream;
	    else return cframe;
	}

	public Flowable MatchLiteralTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (!exp.equalp(Keywords.TrueLiteral)) return KStream.theEmptyStream;
	    else return cframe;
	}

	/// <summary>
	/// Method pattern: MethodDeclSymbol with modifiers bound to MethodModsSymbol, a type bound to
	/// MethodTypeSymbol, a third argument equal to LiteralB or LiteralA, and exactly three more
	/// arguments bound to MethodParamListSymbol, ThrowsSymbol and MethodBlockSymbol in that order.
	/// </summary>
	public Flowable CheckQueryEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodDeclSymbol)) != null)
		return BindQueryArgs(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Each leading element must exist: a form with fewer than three arguments fails at the first
	/// missing one.
	/// </summary>
	public Flowable BindQueryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{

	    if (exp != Compound.nil) {
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodModsSymbol, exp.car));
	      exp = exp.cdr;
	    }
	    else return KStream.theEmptyStream;

	    if (exp != Compound.nil) {
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodTypeSymbol, exp.car));
	      exp = exp.cdr;
	    }
	    else return KStream.theEmptyStream;

	    if (exp != Compound.nil) {
	      // Label 5 passes the arguments after the third to BindTripleArgs for every frame the
	      // literal check yields.
	      return InterleaveTriple(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
	    }
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// The length must be exactly 3; for (p t b) the bindings are MethodParamList to p, Throws to t
	/// and MethodBlock to b.
	/// </summary>
	public Flowable BindTripleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	    if (exp.Length() == 3) {

	      cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodParamListSymbol, exp.car));
	      exp = exp.cdr;
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.ThrowsSymbol, exp.car));
	      exp = exp.cdr;
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.MethodBlockSymbol, exp.car));
	      exp = exp.cdr;

	      return cframe;
	    }
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// LiteralB is tried first and LiteralA through the label-4 promise, both from the same
	/// incoming frame.
	/// </summary>
	public Flowable InterleaveTriple(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	     Frame fcframe = cframe;
	     Flowable newcframe = null;

	    newcframe = MatchLiteralB(exp, cframe, env, globals);
	    return newcframe.interleave(new GenericPromise(this, 4, new object[]{exp, fcframe, env, globals}));
	}

	public Flowable MatchLiteralA(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (!exp.equalp(Keywords.LiteralA)) return KStream.theEmptyStream;
	    else return cframe;
	}

	public Flowable MatchLiteralB(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if (!exp.equalp(Keywords.LiteralB)) return KStream.theEmptyStream;
	    else return cframe;
	}


	/// <summary>
	/// Body-2 pattern: a single argument that is an empty SegmentAtom. Anything else, a non-empty
	/// segment included, fails.
	/// </summary>
	public Flowable ValidateEmptySegment(Compound exp, Environment env, Globals globals)
	{
	    Frame cframe = PairFrame.nil;
	    
	    if (exp != Compound.nil &&
		exp.cdr == Compound.nil &&
		exp.car is SegmentAtom &&
		((SegmentAtom) exp.car).isEmpty()) return cframe;
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Calls the SegmentSymbol function with an empty argument list.
	/// </summary>
	public Flowable RunEmptyQuery(Environment env, Globals globals)
	{ return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);  }

	/// <summary>
	/// Body 1 applies the GetTypeHandleSymbol function to the NameSymbol value. That result and the
	/// ComMsWfcCoreComponentHandleSymbol value go to the InheritsSymbol function, and each result
	/// runs the ifinternalfunction whose labels 264 and 263 select ifmethod branches. The combined
	/// result is stored in InsideVisualClassSymbol.
	/// </summary>
	public Flowable AssertRuleSet(Environment env, Globals globals)
	{ 


	    return env.setVariable(SymbolCatalog.InsideVisualClassSymbol, 
				   env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					    	   env.lookupVariable(SymbolCatalog.ComMsWfcCoreComponentHandleSymbol).cross(Compound.consFunc,
								   Compound.nil)), null, globals).flatmap(new ifinternalfunction(264, 
																 263, 
																 this, 
																 env, 
																 globals)));


	}

	/// <summary>
	/// Tests the head of the ClassBodySymbol value: TRUE when it matches the DollarBlockSymbol
	/// pattern of CheckTrueEntry, otherwise FALSE, since KeepEmptyFrame accepts anything.
	/// </summary>
	public Flowable EvaluateHeadSwitch(Environment env, Globals globals)
	{
	     Sexp in_expr = env.lookupVariable(SymbolCatalog.ClassBodySymbol).getHead();
	    Flowable sexpr = null;
	    Frame cframe = PairFrame.nil;

	    if ((sexpr = CheckTrueEntry(in_expr, cframe, env, globals)) != KStream.theEmptyStream) {
	      env = env.adjoin((Frame)sexpr.getHead());
	      return Globals.TRUE;
	    }
	    else if ((sexpr = KeepEmptyFrame(in_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	      env = env.adjoin((Frame)sexpr.getHead());
	      return Globals.FALSE;
	    }

	    return Globals.FALSE;
	}

	public Flowable KeepEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
	{ 
	    return cframe;
	}	

	/// <summary>
	/// Block pattern: a DollarBlockSymbol form with at least one argument accepted by
	/// EvaluateSegmentItem. The arguments before it are bound to S1Symbol and those after it to
	/// S2Symbol.
	/// </summary>
	public Flowable CheckTrueEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarBlockSymbol)) != null)
		return EvaluateTrueArgs(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable EvaluateTrueArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{ return BindSegmentList(exp, exp, cframe, env, globals); }

	/// <summary>
	/// Searches positions from exp onward for the first element that matches. It returns that
	/// element's solutions interleaved with a label-3 promise that resumes the search one element
	/// later. iseg stays at the start of the whole list, so S1 covers iseg up to the current
	/// position. Example: for (a b c) where only b matches, S1 is (a) and S2 is (c).
	/// </summary>
	public Flowable BindSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	     Frame fcframe = cframe;
	     Flowable aux = null;
	     // The segment starts empty, with start and end both at exp, and its end moves forward as
	     // the loop advances.
	     SegmentAtom inseg = new SegmentAtom(iseg, exp);

	    cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, inseg));

	    // In the increment, exp advances first and setEnd then receives the new position, so S1
	    // grows by the element just rejected.
	    for(; exp != Compound.nil; exp = exp.cdr, inseg.setEnd(exp)) {
	      if ((aux = EvaluateSegmentList(exp, cframe, env, globals)) != KStream.theEmptyStream) {

		// The promise carries fcframe, the frame from before S1 was bound, so the resumed search
		// binds S1 afresh.
		return aux.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, fcframe, env, globals}));
	      }
	     
	    }
	    // exp is nil here, so this yields the empty stream: no element matched.
	    return EvaluateSegmentList(exp, cframe, env, globals);
	}

	public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if(exp != Compound.nil) {
	      // Label 2 binds S2Symbol to the elements after the matched one.
	      return EvaluateSegmentItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
	    }
	    else return KStream.theEmptyStream; 
	}

	public Flowable BindSegmentMarker(Compound exp, Frame cframe, Environment env, Globals globals)
	{ return BindSegmentEnd(exp, exp, cframe, env, globals); }

	/// <summary>
	/// S2 runs from exp to the end of the list and may be empty.
	/// </summary>
	public Flowable BindSegmentEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{ 

	    return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, 
							  new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// Element pattern: a MethodDeclSymbol form whose first argument is a
	/// DoubleDollarModifiersSymbol form, second is a VoidSymbol form with no arguments, and third
	/// equals Keywords.QueryPrefix. The modifiers form's arguments go to ModifiersSymbol and the
	/// arguments after QueryPrefix go to RestSymbol.
	/// </summary>
	public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodDeclSymbol)) != null)
		return EvaluateItemsFlat(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Label 1 continues with the arguments after the modifiers form.
	/// </summary>
	public Flowable EvaluateItemsFlat(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if(exp != Compound.nil) {
	      return CheckItemTwo(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
	    }
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Label 0 continues with the arguments after the VoidSymbol form.
	/// </summary>
	public Flowable EvaluateItemsHead(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 

	    if(exp != Compound.nil) {
	      return CheckItemEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
	    }
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// The next argument must equal QueryPrefix. It is skipped, and everything after it, possibly
	/// nothing, becomes the RestSymbol segment.
	/// </summary>
	public Flowable StripQueryPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	    if (exp != Compound.nil &&
	        exp.car.equalp(Keywords.QueryPrefix)) {
	      exp = exp.cdr;
	    }
	    else return KStream.theEmptyStream;

	    return BindQuerySegment(exp, exp, cframe, env, globals);
	}

	public Flowable BindQuerySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{ 	    return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, 
				      new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// VoidSymbol form; CheckEmptyEnd requires it to have no arguments.
	/// </summary>
	public Flowable CheckItemEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VoidSymbol)) != null)
		return CheckEmptyEnd(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable CheckEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if (exp == Compound.nil) return cframe;
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// DoubleDollarModifiersSymbol form with any number of arguments.
	/// </summary>
	public Flowable CheckItemTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
	    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleDollarModifiersSymbol)) != null)
		return BindItemSegment(((Compound) exp).cdr, cframe, env, globals);
	    else return KStream.theEmptyStream;
	}

	public Flowable BindItemSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{ return BindItemSegmentAlt(exp, exp, cframe, env, globals); }

	public Flowable BindItemSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{ 
	    return cframe = cframe.addBinding(new Binding(SymbolCatalog.ModifiersSymbol, new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// Body-0 pattern: exactly one argument, bound to SSymbol in a new frame.
	/// </summary>
	public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
	{
	    Frame newcframe = PairFrame.nil;
	    if (exp != Compound.nil &&
	        exp.cdr == Compound.nil) {
	      newcframe = newcframe.addBinding(new Binding(SymbolCatalog.SSymbol, exp.car));
	      return newcframe;
	    }
	    else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Calls the ModifyConstructorsSymbol function with the SSymbol value and FALSE.
	/// </summary>
	public Flowable AssertFalseEntry(Environment env, Globals globals)
	{
	    return env.lookupVariable(SymbolCatalog.ModifyConstructorsSymbol).apply(env.lookupVariable(SymbolCatalog.SSymbol).cross(Compound.consFunc, Globals.FALSE.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Continuation dispatcher. Labels from flatmap functions (0, 1, 2, 5, 7, 11) get the matched
	/// frame in arg, plus the saved remainder, environment and globals. Labels from interleave
	/// promises (3, 4, 6, 8, 9, 10) ignore arg and rebuild the call from the saved state. An
	/// unknown label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
	    Flowable aux = null;
	    switch(label) {
	    case 0:
	     aux =  StripQueryPrefix((Compound) state[0], // this closure state 
	          (Frame) arg, // to label 0, this is an argument
	          (Environment) state[1], // this is the value passed by the function that closes this
	          (Globals) state[2]);  // this is the value passed by the function that closes this
	   break;
	    case 1:
	     aux =  EvaluateItemsHead((Compound) state[0], // this closure state 
	          (Frame) arg, // to label 1, this is an argument
	          (Environment) state[1], // this is the value passed by the function that closes this
	          (Globals) state[2]);  // this is the value passed by the function that closes this
	   break;
	    case 2:
	     aux =  BindSegmentMarker((Compound) state[0], // this closure state 
	          (Frame) arg, // to label 2, this is an argument
	          (Environment) state[1], // this is the value passed by the function that closes this
	          (Globals) state[2]);  // this is the value passed by the function that closes this
	   break;
	    case 3:
	     // Resumes the segment search one element past the last match, with the original start
	     // iseg and the frame from before S1 was bound.
	     aux =  BindSegmentList((Compound) ((Compound) state[0]).cdr,  // this is the value passed from the previous expression, the start expression
	          (Compound) state[1], // to label 3, this is the value passed by the function that closes this
	          (Frame) state[2], // this is the value passed by the function that closes this
	          (Environment) state[3], // this is the value passed by the function that closes this
	          (Globals) state[4]);  // this is the value passed by the function that closes this
	   break;
	    case 4:
	     aux =  MatchLiteralA((Sexp) state[0],        // the previous expression
	          (Frame) state[1], // to label 4, this is the value passed by the function that closes this
	          (Environment) state[2], // this is the value passed by the function that closes this
	          (Globals) state[3]);  // this is the value passed by the function that closes this
	   break;
	    case 5:
	     aux =  BindTripleArgs((Compound) state[0], // this closure state 
	          (Frame) arg, // to label 5, this is an argument
	          (Environment) state[1], // this is the value passed by the function that closes this
	          (Globals) state[2]);  // this is the value passed by the function that closes this
	   break;
	    case 6:
	     aux =  MatchLiteralFalse((Sexp) state[0],        // the previous expression
	          (Frame) state[1], // to label 6, this is the value passed by the function that closes this
	          (Environment) state[2], // this is the value passed by the function that closes this
	          (Globals) state[3]);  // this is the value passed by the function that closes this
	   break;
	    case 7:
	     aux =  BindSingleNamed((Compound) state[0], // this closure state 
	          (Frame) arg, // to label 7, this is an argument
	          (Environment) state[1], // this is the value passed by the function that closes this
	          (Globals) state[2]);  // this is the value passed by the function that closes this
	   break;
	    case 8:
	     aux =  EvaluateOr((Sexp) state[0],        // the previous expression
	          (Frame) state[1], // to label 8, this is the value passed by the function that closes this
	          (Environment) state[2], // this is the value passed by the function that closes this
	          (Globals) state[3]);  // this is the value passed by the function that closes this
	   break;
	    case 9:
	     aux =  EvaluateInterleaved((Sexp) state[0],        // the previous expression
	          (Frame) state[1], // to label 9, this is the value passed by the function that closes this
	          (Environment) state[2], // this is the value passed by the function that closes this
	          (Globals) state[3]);  // this is the value passed by the function that closes this
	   break;
	    // Produces the DollarSlashStarSymbol alternative and chains the DollarTripleSlashSymbol
	    // alternative behind it through label 9.
	    case 10:
	     var expr = EvaluateSequenced((Sexp) state[0],        // the previous expression
	          (Frame) state[1], // to label 10, this is the value passed by the function that closes this
	          (Environment) state[2], // this is the value passed by the function that closes this
	          (Globals) state[3]);  // this is the value passed by the function that closes this
	    
	    aux = expr.interleave(new GenericPromise(this, 9, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
	   break;
	    case 11:
	    	// Deferred body 3 adjoins the matched frame to this closure's env and keeps the result
	    	// in the shared static InternalFunction.addjoinresult. It then runs
	    	// EvaluateAllSolutions with that environment.
	    	InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	     aux =  EvaluateAllSolutions(InternalFunction.addjoinresult, 
	          (Globals) state[0]);  // this is the value passed by the function that closes this
	   break;
	  }	
	  return aux;
	}
	
	
	/// <summary>
	/// Selects the pattern and body used by apply; it is set once by the constructor.
	/// </summary>
	private int closureid = 0;
	public QueryClosure2(int cid, Environment env, Globals globals) : base(env) {
		this.closureid = cid;
	}
	/// <summary>
	/// Matches args with the pattern for closureid and, on a match, runs the body in env adjoined
	/// with the first frame of the match. exp is the calling form: CallXOperatorSymbol makes body 3
	/// lazy and turns a failed match into the empty stream.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
	     Flowable e = null;
	     Flowable check = null;
	    switch (closureid) {
			
			case 3:
				check = EvaluateSingleton(args, env, globals);
				if (check != KStream.theEmptyStream) {
				  // For an ordinary call only the first matching frame is used and all solutions
				  // are forced now; with CallXOperatorSymbol each frame goes through label 11
				  // instead.
				  if (exp != SymbolCatalog.CallXOperatorSymbol) {
				    e = EvaluateAllSolutions(env.adjoin((Frame)check.getHead()), globals);
				  }
				  else
				    e = check.flatmap(new GenericInternalFunction(this, 11, new object[]{globals})); 
				}
				break;
				
			case 2:
				check = ValidateEmptySegment(args, env, globals);
				if (check != KStream.theEmptyStream)
		  			e = RunEmptyQuery(env.adjoin((Frame)check.getHead()), globals);
		  		break;
		  		
		  	// Body 1 accepts only an empty argument list, which matches with the empty frame
		  	// PairFrame.nil.
		  	case 1:
		  		if (args == Compound.nil) {
				    check = PairFrame.nil;

				    e = AssertRuleSet(env.adjoin((Frame)check.getHead()), globals);
		 	    	}
			    	else check = KStream.theEmptyStream;
			    	break;
			    	
			case 0:
				check = BindSingleFrame(args, env, globals);
				if (check != KStream.theEmptyStream)
		  			e = AssertFalseEntry(env.adjoin((Frame)check.getHead()), globals);
		  		break;
				
	    }
	    // On no match, CallXOperatorSymbol gives the empty stream, a symbol exp is returned
	    // unchanged, and anything else throws UnknownErrorException with exp's text, or "Out of
	    // the language" when exp is null. An unknown closureid leaves check null, so this is
	    // skipped and null is returned.
	    if (check == KStream.theEmptyStream) {
	      if (exp == SymbolCatalog.CallXOperatorSymbol) 
		e = KStream.theEmptyStream;
	      else if (exp is SymbolAtom)
		e = exp;
	      else throw new UnknownErrorException(exp == null ? "Out of the language": exp.ToString());
	      
	    }
	    return e;
	}

}
}
