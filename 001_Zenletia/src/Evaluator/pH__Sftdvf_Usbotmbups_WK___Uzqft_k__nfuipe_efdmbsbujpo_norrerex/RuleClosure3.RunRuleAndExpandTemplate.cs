/*
 * Translates one method-map declaration by running a fixed sequence of environment steps in
 * RunRule, each forced to completion before the next, and returns the value left in
 * ResultSimpleMap. MatchClause and ApplyRule each take the head of an environment value and try a
 * nested chain of Match* methods. Each link in that chain checks one structural layer and either
 * passes a growing Frame to the next link or returns KStream.theEmptyStream to reject. When a
 * pattern fails, a fallback binds X to the whole expression. ExpandTemplate rebuilds a list from
 * the S1, X and S2 bindings that MatchSegmentTail and BindSegmentValue create.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;

public partial class RuleClosure3 : ClosureAtom {

public Flowable RunRule(Environment env, Globals globals) {

   // Argument lists are built right to left with cross(Compound.consFunc, ...) ending in
   // Compound.nil, so GetHash receives the two-element list (CompleteMapName,
   // MapToNonVirtualMethods). Its result is the single argument to IsNullSymbol, and that outcome
   // flows through two numbered conditional continuations.
   env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.GetHash).apply(env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MapToNonVirtualMethods).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1252,1251,this,env,globals)).flatmap(new ifinternalfunction(1254,1253,this,env,globals)).forceAllSolutions();

   // NewMapMods is read, passed through NewModsArrow and CutOverride, then written back. This must
   // come before the ResultSimpleMap step, which reads the updated NewMapMods.
   env.setVariable(TranslationSymbols.NewMapMods, env.lookupVariable(TranslationSymbols.CutOverride).apply(env.lookupVariable(TranslationSymbols.NewModsArrow).apply(env.lookupVariable(TranslationSymbols.NewMapMods).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();

   env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

   // The test on MapNewBodyFunction feeds two conditional continuations, and forceAllSolutions
   // runs every branch before the next step starts.
   env.lookupVariable(TranslationSymbols.IsEmptySegment).apply(env.lookupVariable(TranslationSymbols.MapNewBodyFunction).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1256,1255,this,env,globals)).flatmap(new ifinternalfunction(1258,1257,this,env,globals)).forceAllSolutions();

   env.setVariable(TranslationSymbols.AwtMethodInside, env.lookupVariable(TranslationSymbols.IsAwtMethod).apply(env.lookupVariable(TranslationSymbols.NewMapName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMapParams).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();

   // StandardMethodTrans receives six arguments in this order: the MapSegment over a nested
   // closure and NewMapParams, the corrected NewMapName, NewMapMods, the MatchClause result, an
   // empty Segment, and NewDecl.
   env.defineVariable(TranslationSymbols.ResultSimpleMap, env.lookupVariable(TranslationSymbols.StandardMethodTrans).apply(env.lookupVariable(TranslationSymbols.MapSegment).apply(new RuleClosure3(7, env, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMapParams).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GeneralNameCorrection).apply(env.lookupVariable(TranslationSymbols.NewMapName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMapMods).cross(Compound.consFunc, MatchClause(env,globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewDecl).cross(Compound.consFunc, Compound.nil)))))), null, globals)).forceAllSolutions();

   // Both fields are cleared only after ResultSimpleMap has been defined, so they no longer carry
   // this declaration's values.
   env.setVariable(TranslationSymbols.AwtVarEventName, Compound.nil).forceAllSolutions();

   env.setVariable(TranslationSymbols.AwtMethodSender, Compound.nil).forceAllSolutions();

   return env.lookupVariable(TranslationSymbols.ResultSimpleMap);
}

/// <summary>
/// Yields a Segment holding the VoidMarker result when the resultant type is a one-element segment
/// of an IdMarker form whose single argument equals VoidTypeName. Any other type is returned
/// unchanged through the X binding.
/// </summary>
public Flowable MatchClause(Environment env, Globals globals) {

   Sexp expr =  env.lookupVariable(TranslationSymbols.NewMapResultantType).getHead();

   Flowable solution = null;

   Frame cframe = PairFrame.nil;

   if(( solution = MatchSegmentAtom(expr, cframe, env, globals) ) != KStream.theEmptyStream) { 

      // The solution frame's head bindings are adjoined to a local copy of env, so the caller's
      // environment is left untouched.
      env = env.adjoin(((Compound) solution).getHead());

      return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.VoidMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
   }

   if(( solution = BindTail(expr, PairFrame.nil, env, globals) ) != KStream.theEmptyStream) { 

      env = env.adjoin(((Compound) solution).getHead());

      return env.lookupVariable(TranslationSymbols.X);
   }

   return Globals.FALSE;
}

/// <summary>
/// This is the catch-all case: it binds X to the expression without inspecting it.
/// </summary>
public Flowable BindTail(Sexp expr, Frame cframe, Environment env, Globals globals) {

   cframe = cframe.addBinding(new Binding(TranslationSymbols.X, expr));

   return cframe;
}

public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {

   if(exp is SegmentAtom) return MatchSegmentList3(((SegmentAtom) exp).segmentValue(), cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchSegmentList3(Compound exp, Frame cframe, Environment env, Globals globals) {

   // Accepts only a list of exactly one element, so both an empty list and a list of two or more
   // are rejected.
   if(exp != Compound.nil && exp.cdr == Compound.nil) return MatchFunctorExpr(exp.car, cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchFunctorExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {

   // A null return means the functor did not match. Otherwise the result is a Compound whose cdr
   // holds the arguments.
   exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IdMarker);

   if(exp != null) return MatchEmptyTerm(((Compound) exp).cdr, cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchEmptyTerm(Compound exp, Frame cframe, Environment env, Globals globals) {

   // An IdMarker form succeeds only with exactly one argument that is equal to VoidTypeName, and
   // it adds no bindings.
   if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SharedAtoms.VoidTypeName)) return cframe;

   return KStream.theEmptyStream;
}

/// <summary>
/// Matches a one-element list whose element is a VariableMarker form. It then searches that form's
/// arguments for a VarMarker item.
/// </summary>
public Flowable MatchSingleTerm2(Compound exp, Environment env, Globals globals) {

   Frame cframe = PairFrame.nil;

   if(exp != Compound.nil && exp.cdr == Compound.nil) return MatchOperatorExpr(exp.car, cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchOperatorExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {

   exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.VariableMarker);

   if(exp != null) return MatchTailSequence(((Compound) exp).cdr, cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals) {

   return MatchSegmentTail(exp, exp, cframe, env, globals);
}

public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

   Frame _cframe = cframe;

   Flowable solution = null;

   // The SegmentAtom runs from the start of the list up to the current position, so S1 is the
   // prefix before the item under test. The loop mutates this same object through setEnd, and the
   // binding tracks the current position because it holds that object.
   SegmentAtom seg_expr = new SegmentAtom(iseg, exp);

   cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, seg_expr));

   // Each position is tried in turn. Take (a (VarMarker x) b): at a the prefix is empty and the
   // match fails; at the second element S1 becomes (a) and the match succeeds. That solution is
   // interleaved with a promise that resumes the search after this position, so later matches
   // remain reachable.
   for(;exp != Compound.nil;exp = exp.cdr, seg_expr.setEnd(exp))

      if((solution = MatchSequenceItem(exp, cframe, env, globals)) != KStream.theEmptyStream) 

         return ((Flowable) solution)
               .interleave((Forzable) new GenericPromise(this,33, exp, iseg, _cframe, env, globals));

   // After the loop exp is Compound.nil, which MatchSequenceItem rejects, so a list with no
   // matching item yields the empty stream.
   return MatchSequenceItem(exp, cframe, env, globals);
}

public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals) {

   // Matches the current element as a VarMarker form, then passes the remainder exp.cdr to a
   // numbered continuation for each solution.
   if(exp != Compound.nil) return MatchSubExpression(exp.car, cframe, env, globals)
               .flatmap(new GenericInternalFunction(this,32, exp.cdr, env, globals));

   return KStream.theEmptyStream;
}

public Flowable BindSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {

   return BindSegmentValue(exp, exp, cframe, env, globals);
}

public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

   // S2 is bound to the segment from exp to the end of the list. In the earlier example that is
   // (b).
   return cframe = cframe.addBinding(new Binding(TranslationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
}

public Flowable MatchSubExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {

   exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.VarMarker);

   if(exp != null) return MatchSingleBinding(((Compound) exp).cdr, cframe, env, globals);

   return KStream.theEmptyStream;
}

/// <summary>
/// The VarMarker form must have exactly one argument, which becomes X.
/// </summary>
public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {

   if(exp != Compound.nil && exp.cdr == Compound.nil) {

      cframe = cframe.addBinding(new Binding(TranslationSymbols.X, exp.car));

      return cframe;
   }

   return KStream.theEmptyStream;
}

public Flowable ExpandTemplate(Environment env, Globals globals) {

   // Rebuilds the VariableMarker form as S1, then a VarMarker wrapping RenameIfNeeded(X,
   // ExpressionName, X, Zero), then S2. For (a (VarMarker x) b) this gives the prefix (a), the
   // rewritten item, and then (b).
   return env.lookupVariable(TranslationSymbols.VariableMarker).apply(env.lookupVariable(TranslationSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.VarMarker).apply(env.lookupVariable(TranslationSymbols.RenameIfNeeded).apply(env.lookupVariable(TranslationSymbols.X).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ExpressionName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.X).cross(Compound.consFunc, SharedAtoms.Zero.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.S2).cross(Compound.appendFunc, Compound.nil))), null, globals);
}

/// <summary>
/// When MapNewBodyFunction's head is a one-element segment of a NewBodyFunctionArrow form, sets
/// MapBodyTransFunction to FunctionSymbol's value. Otherwise it binds X and returns nil.
/// </summary>
public Flowable ApplyRule(Environment env, Globals globals) {

   Sexp expr =  env.lookupVariable(TranslationSymbols.MapNewBodyFunction).getHead();

   Flowable solution = null;

   Frame cframe = PairFrame.nil;

   if(( solution = MatchPattern(expr, cframe, env, globals) ) != KStream.theEmptyStream) { 

      env = env.adjoin(((Compound) solution).getHead());

      return env.setVariable(TranslationSymbols.MapBodyTransFunction, env.lookupVariable(TranslationSymbols.FunctionSymbol));
   }

   if(( solution = BindFrame(expr, PairFrame.nil, env, globals) ) != KStream.theEmptyStream) { 

      env = env.adjoin(((Compound) solution).getHead());

      return Compound.nil;
   }

   return Globals.FALSE;
}

public Flowable BindFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {

   cframe = cframe.addBinding(new Binding(TranslationSymbols.X, expr));

   return cframe;
}

public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {

   if(exp is SegmentAtom) return MatchSegmentValue2(((SegmentAtom) exp).segmentValue(), cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchSegmentValue2(Compound exp, Frame cframe, Environment env, Globals globals) {

   if(exp != Compound.nil && exp.cdr == Compound.nil) return MatchHeadFunctor(exp.car, cframe, env, globals);

   return KStream.theEmptyStream;
}

public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {

   // The arguments of the NewBodyFunctionArrow form go to BindSingleArgument2 for further matching
   // and binding.
   exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NewBodyFunctionArrow);

   if(exp != null) return BindSingleArgument2(((Compound) exp).cdr, cframe, env, globals);

   return KStream.theEmptyStream;
}

}

}
