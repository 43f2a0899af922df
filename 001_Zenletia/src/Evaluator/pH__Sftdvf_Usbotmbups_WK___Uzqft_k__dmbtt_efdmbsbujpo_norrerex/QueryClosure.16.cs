/*
 * Pattern-matching evaluators for a closure. One applies a right-side function to a computed value
 * and, when the result equals the truth literal, delegates to the Inherits function. Three others
 * scan the segment bound to ImportSegmentSymbol for an element matching a per-evaluator pattern,
 * returning TRUE on the first match and FALSE otherwise. Each scan follows one chain: the
 * evaluator unwraps the SegmentAtom, an Interleave method walks every suffix while binding S1 to
 * the prefix already passed, and a Tail method matches the suffix's first element and hands the
 * resulting frames to a delayed continuation. Matchers signal failure with KStream.theEmptyStream
 * and success by returning a frame as the stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
 namespace  Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex {
 public   partial   class  QueryClosure  :  ClosureAtom   {
 public   Flowable  EvaluateAssertion ( Environment  env ,  Globals  globals )  {
 // The call form (GetCompleteNameSymbol) and the Parent value go to MUtils.theexecuting, and the
 // result is applied with an empty argument list. That value is consed onto nil to form a
 // one-element argument list for the RightSide function, and only the head of its result is kept.
 Sexp  rightSide  =  env . lookupVariable ( SymbolCatalog .GetRightSideSymbol) . apply( MUtils . theexecuting (new Compound ((Sexp) SymbolCatalog .GetCompleteNameSymbol, ((Compound) Compound .nil)), env . lookupVariable ( SymbolCatalog .ParentSymbol)). apply(((Compound) Compound .nil), (Flowable) null, globals). cross(((InternalFunction) Compound .consFunc), ((Flowable) Compound .nil)), (Flowable) null, globals). getHead ();
 Flowable  cz  =  null ;
 Frame  frame  =  PairFrame .nil ;
// Matching starts from the empty PairFrame and succeeds only when rightSide is equalp to the truth
// literal.
if (( cz  =  MatchTruthSymbol ( rightSide , frame , env , globals )) != KStream .theEmptyStream) {
 // The Inherits argument list is built right to left by consing onto nil, giving (CiTypeHandle
 // ComMsWfcCoreComponentHandle) in that order.
 env  = env . adjoin(((Frame)cz. getHead() )); return env . lookupVariable ( SymbolCatalog .InheritsSymbol). apply(env . lookupVariable ( SymbolCatalog .CiTypeHandleSymbol). cross(((InternalFunction) Compound .consFunc), (env . lookupVariable ( SymbolCatalog .ComMsWfcCoreComponentHandleSymbol). cross (((InternalFunction) Compound .consFunc), ((Flowable) Compound .nil)))), (Flowable) null, globals);}
 else if (( cz  =  ResolveFrame ( rightSide , frame , env , globals )) != KStream .theEmptyStream) {
 // Both remaining branches return FALSE, so any rightSide other than the truth literal yields
 // FALSE whichever branch is taken.
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .FALSE;}
 else  {
return  Globals .FALSE ;}
}
 /// <summary>
 /// Ignores expr and returns the incoming frame unchanged, acting as the catch-all case after the
 /// specific matcher.
 /// </summary>
 public   Flowable  ResolveFrame ( Sexp  expr ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   cframe ;
}
 public   Flowable  MatchTruthSymbol ( Sexp  expr ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
// On success the incoming frame is returned with no new bindings, so the caller adjoins an empty
// frame.
if ( expr . equalp(((Sexp) Keywords. TruthLiteral )) ) {
 return   cframe ;}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  EvaluateRetraction ( Environment  env ,  Globals  globals )  {
 // Only a SegmentAtom here can match; any other head value falls through to FALSE.
 Sexp  exp  =  env . lookupVariable ( SymbolCatalog .ImportSegmentSymbol). getHead ();
 Flowable  cz  =  null ;
 Frame  frame  =  PairFrame .nil ;
// TRUE as soon as any element of the segment matches; only the first frame of the match stream is
// adjoined.
if (( cz  =  MatchSegmentAtom2 ( exp , frame , env , globals )) != KStream .theEmptyStream) {
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .TRUE;}
 else if (( cz  =  ResolveRetractionFrame ( exp , frame , env , globals )) != KStream .theEmptyStream) {
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .FALSE;}
 else  {
return  Globals .FALSE ;}
}
 public   Flowable  ResolveRetractionFrame ( Sexp  expr ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   cframe ;
}
 public   Flowable  MatchSegmentAtom2 ( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
// Non-segment values fail immediately with the empty stream.
if ( exp  is  SegmentAtom ) {
 return   MatchSegmentCompound (((SegmentAtom) exp). segmentValue (), cframe , env , globals);}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  MatchSegmentCompound ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 // The same list is passed as both current position and segment start, so S1 begins as an empty
 // prefix.
 return   InterleaveSegmentMatches2 ( exp , exp , cframe , env , globals);
}
 public   Flowable  InterleaveSegmentMatches2 ( Compound  exp ,  Compound  iseg ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 Frame  startFrame  =  cframe ;
 Flowable  cz  =  null ;
 // The segment runs from iseg up to, but not including, exp. The same object is bound under S1,
 // and setEnd mutates it, so S1 grows in step with the scan.
 SegmentAtom  segment  =  new   SegmentAtom ( iseg , exp );
 cframe  = cframe . addBinding( new Binding( SymbolCatalog .S1Symbol, (Flowable) segment ));
 // For a segment (a b c), the first try has S1 empty and tail (a b c). If that fails, exp becomes
 // (b c) and S1 becomes (a), and so on until exp is nil.
 for  (;( exp  !=  Compound .nil); exp  =  exp . cdr , segment . setEnd( exp ) ) if (( cz  =  MatchCompoundTail ( exp , cframe , env , globals )) != KStream .theEmptyStream) {
 // The delayed call captures this position and startFrame, the frame before S1 was bound, so later
 // positions can be explored lazily after the first matching one.
 return   cz . interleave (((Forzable) new GenericPromise((DelayedCallInterface) this, 32, new object[] { exp, iseg, startFrame, env, globals })));}
// Reached only after the loop ends with exp nil, so this yields the empty stream; an empty segment
// gets the same result.
return   MatchCompoundTail ( exp , cframe , env , globals);
}
 public   Flowable  MatchCompoundTail ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
if ( exp  !=  Compound .nil) {
 // Each frame produced by matching the first element is passed, with the rest of the list, to the
 // delayed continuation.
 return   MatchFunctorExpression ( exp . car , cframe , env , globals). flatmap(((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 31, new object[] { exp . cdr , env , globals })));}
else  {
return KStream .theEmptyStream ;}
}
 /// <summary>
 /// Starts the binding at exp itself, so S2 covers the whole remaining list.
 /// </summary>
 public   Flowable  BindSegmentPattern ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   AddSegmentBinding2 ( exp , exp , cframe , env , globals);
}
 public   Flowable  AddSegmentBinding2 ( Compound  exp ,  Compound  iseg ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 // S2 spans from exp to the end of the list. For example, exp (c d) binds S2 to (c d), and the
 // extended frame is returned as a single result.
 cframe  = cframe . addBinding( new Binding( SymbolCatalog .S2Symbol, (Flowable) new SegmentAtom( exp , ((Compound) Compound .nil))));
 return   cframe ;
}
 public   Flowable  MatchFunctorExpression ( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
// A null result means exp is not headed by PercentImportSymbol. Otherwise the returned value is
// treated as a Compound whose cdr holds the arguments.
if ((( exp  = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , ((Sexp) SymbolCatalog .PercentImportSymbol)) )) != null) {
 return   MatchUnaryLiteral ((( Compound ) exp ). cdr , cframe , env , globals);}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  MatchUnaryLiteral ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
// Requires exactly one argument, equalp to the unary literal keyword; an empty list or two or more
// arguments fail.
if (( exp  !=  Compound .nil) && ( exp . cdr  ==  Compound .nil) && ( exp . car. equalp(((Sexp) Keywords. UnaryLiteral ))) ) {
 return   cframe ;}
else  {
return KStream .theEmptyStream ;}
}
 /// <summary>
 /// Same scan as EvaluateRetraction, but the element pattern expects the negated literal keyword.
 /// </summary>
 public   Flowable  EvaluateNegatedRule ( Environment  env ,  Globals  globals )  {
 Sexp  exp  =  env . lookupVariable ( SymbolCatalog .ImportSegmentSymbol). getHead ();
 Flowable  cz  =  null ;
 Frame  frame  =  PairFrame .nil ;
if (( cz  =  MatchNegatedSegment ( exp , frame , env , globals )) != KStream .theEmptyStream) {
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .TRUE;}
 else if (( cz  =  ResolveNegatedFrame ( exp , frame , env , globals )) != KStream .theEmptyStream) {
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .FALSE;}
 else  {
return  Globals .FALSE ;}
}
 public   Flowable  ResolveNegatedFrame ( Sexp  expr ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   cframe ;
}
 public   Flowable  MatchNegatedSegment ( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
if ( exp  is  SegmentAtom ) {
 return   MatchNegatedCompound (((SegmentAtom) exp). segmentValue (), cframe , env , globals);}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  MatchNegatedCompound ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   InterleaveNegatedMatches ( exp , exp , cframe , env , globals);
}
 /// <summary>
 /// Mirrors InterleaveSegmentMatches2: S1 is the mutable prefix, and startFrame is kept without S1
 /// for the delayed resumption.
 /// </summary>
 public   Flowable  InterleaveNegatedMatches ( Compound  exp ,  Compound  iseg ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 Frame  startFrame  =  cframe ;
 Flowable  cz  =  null ;
 SegmentAtom  segment  =  new   SegmentAtom ( iseg , exp );
 cframe  = cframe . addBinding( new Binding( SymbolCatalog .S1Symbol, (Flowable) segment ));
 for  (;( exp  !=  Compound .nil); exp  =  exp . cdr , segment . setEnd( exp ) ) if (( cz  =  MatchNegatedTail ( exp , cframe , env , globals )) != KStream .theEmptyStream) {
 // The first position yielding frames returns them interleaved with a promise to continue from
 // that position.
 return   cz . interleave (((Forzable) new GenericPromise((DelayedCallInterface) this, 30, new object[] { exp, iseg, startFrame, env, globals })));}
return   MatchNegatedTail ( exp , cframe , env , globals);
}
 public   Flowable  MatchNegatedTail ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
if ( exp  !=  Compound .nil) {
 // The first element is matched against the negated pattern, and the surviving frames flow into
 // the continuation with the list's rest.
 return   MatchNegatedFunctor ( exp . car , cframe , env , globals). flatmap(((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 29, new object[] { exp . cdr , env , globals })));}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  BindNegatedPattern ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   AddNegatedBinding ( exp , exp , cframe , env , globals);
}
 public   Flowable  AddNegatedBinding ( Compound  exp ,  Compound  iseg ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 // Binds S2 to everything from exp to the end of the list, exactly as AddSegmentBinding2 does.
 cframe  = cframe . addBinding( new Binding( SymbolCatalog .S2Symbol, (Flowable) new SegmentAtom( exp , ((Compound) Compound .nil))));
 return   cframe ;
}
 public   Flowable  MatchNegatedFunctor ( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
// A non-null check result means exp has the PercentImportSymbol functor, and its argument list is
// then checked.
if ((( exp  = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp , ((Sexp) SymbolCatalog .PercentImportSymbol)) )) != null) {
 return   MatchNegatedLiteral ((( Compound ) exp ). cdr , cframe , env , globals);}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  MatchNegatedLiteral ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
// Succeeds only for a single argument equalp to the negated literal keyword, adding no bindings.
if (( exp  !=  Compound .nil) && ( exp . cdr  ==  Compound .nil) && ( exp . car. equalp(((Sexp) Keywords. NegatedLiteral ))) ) {
 return   cframe ;}
else  {
return KStream .theEmptyStream ;}
}
 /// <summary>
 /// Same scan again, with each segment element tested by ApplyFormArguments instead of a literal
 /// pattern.
 /// </summary>
 public   Flowable  EvaluateDisjunction ( Environment  env ,  Globals  globals )  {
 Sexp  exp  =  env . lookupVariable ( SymbolCatalog .ImportSegmentSymbol). getHead ();
 Flowable  cz  =  null ;
 Frame  frame  =  PairFrame .nil ;
if (( cz  =  MatchDisjunctSegment ( exp , frame , env , globals )) != KStream .theEmptyStream) {
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .TRUE;}
 else if (( cz  =  ResolveDisjunctionFrame ( exp , frame , env , globals )) != KStream .theEmptyStream) {
 env  = env . adjoin(((Frame)cz. getHead() )); return Globals .FALSE;}
 else  {
return  Globals .FALSE ;}
}
 public   Flowable  ResolveDisjunctionFrame ( Sexp  expr ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   cframe ;
}
 public   Flowable  MatchDisjunctSegment ( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
if ( exp  is  SegmentAtom ) {
 return   MatchDisjunctCompound (((SegmentAtom) exp). segmentValue (), cframe , env , globals);}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  MatchDisjunctCompound ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   InterleaveDisjunctMatches ( exp , exp , cframe , env , globals);
}
 public   Flowable  InterleaveDisjunctMatches ( Compound  exp ,  Compound  iseg ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 Frame  startFrame  =  cframe ;
 Flowable  cz  =  null ;
 SegmentAtom  segment  =  new   SegmentAtom ( iseg , exp );
 cframe  = cframe . addBinding( new Binding( SymbolCatalog .S1Symbol, (Flowable) segment ));
 // The prefix bound to S1 extends one element per failed position, as in the other two scans.
 for  (;( exp  !=  Compound .nil); exp  =  exp . cdr , segment . setEnd( exp ) ) if (( cz  =  MatchDisjunctTail ( exp , cframe , env , globals )) != KStream .theEmptyStream) {
 return   cz . interleave (((Forzable) new GenericPromise((DelayedCallInterface) this, 28, new object[] { exp, iseg, startFrame, env, globals })));}
return   MatchDisjunctTail ( exp , cframe , env , globals);
}
 public   Flowable  MatchDisjunctTail ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
if ( exp  !=  Compound .nil) {
 // Frames produced by ApplyFormArguments for the first element continue into the delayed function
 // with the rest of the list.
 return   ApplyFormArguments ( exp . car , cframe , env , globals). flatmap(((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 27, new object[] { exp . cdr , env , globals })));}
else  {
return KStream .theEmptyStream ;}
}
 public   Flowable  BindDisjunctPattern ( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 return   AddDisjunctBinding ( exp , exp , cframe , env , globals);
}
 public   Flowable  AddDisjunctBinding ( Compound  exp ,  Compound  iseg ,  Frame  cframe ,  Environment  env ,  Globals  globals )  {
 // S2 receives the segment from exp to the list's end, and the frame with that binding is the sole
 // result.
 cframe  = cframe . addBinding( new Binding( SymbolCatalog .S2Symbol, (Flowable) new SegmentAtom( exp , ((Compound) Compound .nil))));
 return   cframe ;
}
}
}
