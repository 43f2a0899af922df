/*
 * Matches evaluator values against nested compound patterns by walking lists head first, adding
 * bindings to frames and returning either a frame or KStream.theEmptyStream to mean match or no
 * match. EvaluatePredicate and EvaluateLookup are the entry points. Each reads the head of one
 * variable from env, tries a specific pattern and then a fallback, and adjoins the resulting frame
 * to env. Segment matchers bind a prefix SegmentAtom that grows as the split point moves right.
 * The first suffix that matches is interleaved with a numbered GenericPromise, and clause
 * sequences chain through flatmap with numbered GenericInternalFunction continuations.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AmbClosureAtom : ClosureAtom
	{
      
/// <summary>
/// Returns Globals.TRUE only when the head of TheInitialExpressionSymbol's value is a
/// DollarBraceSymbol form; any other value gets Globals.FALSE.
/// </summary>
public Flowable EvaluatePredicate( Environment env, Globals globals ) {
    Sexp value = env.lookupVariable( SymbolRegistry.TheInitialExpressionSymbol).getHead();
    Flowable retval = null;
    Frame cframe = PairFrame.nil;
    // MatchAssertion returns either the bound frame or theEmptyStream, so comparing by reference
    // against theEmptyStream is how success is detected.
    if (( retval = MatchAssertion( value, cframe, env, globals ) ) != KStream.theEmptyStream) {
        env = env.adjoin( (Frame) (retval.getHead() ) );
        return Globals.TRUE;
    }
    // MatchFrame2 hands back the frame it was given, so this branch matches any value and adds no
    // bindings.
    if (( retval = MatchFrame2( value, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream) {
        env = env.adjoin( (Frame) (retval.getHead() ) );
        return Globals.FALSE;
    }
    return Globals.FALSE;
}        	 
public Flowable MatchFrame2( Sexp expr, Frame cframe, Environment env,
                                      Globals globals) {

            return cframe;
}

/// <summary>
/// Accepts a value only if WfeHelper recognises it as a DollarBraceSymbol form. The cdr, which is
/// the form's arguments, goes on to MatchCompound.
/// </summary>
public Flowable MatchAssertion( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.DollarBraceSymbol ) ) != null) {
              return  MatchCompound( ((Compound) exp).cdr,  cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            public Flowable MatchCompound( Compound exp, Frame cframe, Environment env,
                                      Globals globals) {
            
            return BindSegment( exp, exp, cframe, env, globals) ;        	 
}
        public Flowable BindSegment( Compound exp, Compound iseg,  Frame cframe, Environment env, Globals globals ) {
// Binds the whole argument list, from exp to the end (Compound.nil), as one segment under
// ArrayConstantsComponentsSymbol; this always succeeds.
cframe = cframe.addBinding (new Binding(SymbolRegistry.ArrayConstantsComponentsSymbol, (Flowable) new SegmentAtom (exp, Compound.nil)) );
            return  cframe; 
}
      
/// <summary>
/// Entry for splitting a SegmentAtom's contents; anything that is not a SegmentAtom fails with the
/// empty stream.
/// </summary>
public Flowable ResolveSegment( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( exp is SegmentAtom) {
              return  ResolveCompound( ((SegmentAtom) exp).segmentValue() ,  cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            public Flowable ResolveCompound( Compound exp, Frame cframe, Environment env,
                                      Globals globals) {
            
            return InterleaveConjuncts( exp, exp, cframe, env, globals) ;        	 
}
        /// <summary>
        /// Finds a split of the list into a prefix bound to F1Symbol and a suffix that must be a
        /// single FieldDecl clause. iframe keeps the frame from before the F1 binding so the
        /// promise can resume from it.
        /// </summary>
        public Flowable InterleaveConjuncts( Compound exp, Compound iseg,  Frame cframe, Environment env, Globals globals ) {
Frame iframe=cframe;
Flowable fret = null;
// The segment runs from iseg to the current suffix. cframe holds this same object, so each setEnd
// below also changes the value already bound to F1Symbol.
SegmentAtom newSeg = new SegmentAtom( iseg, exp );
cframe = cframe.addBinding( new Binding( SymbolRegistry.F1Symbol,
                                            newSeg )); 
// For (a b c), the suffixes tried are (a b c), (b c) and (c), with F1 bound to (), (a) and (a b);
// only (c) has one element, so only it can reach MatchFunctorClause.
for ( ; exp != Compound.nil; exp = exp.cdr, newSeg.setEnd( exp )) {
    // On the first suffix that matches, the result is interleaved with promise 26, which carries
    // that suffix, the segment start and the original frame.
    if ( ( fret =  MatchSingleClause(exp, cframe, env, globals )) != KStream.theEmptyStream) {
        return fret.interleave(
        new GenericPromise(this, 26, new Object[]{exp, iseg, iframe, env , globals})
        ); 
    }
}
// When the loop ends, exp is Compound.nil, so this call returns the empty stream.
return  MatchSingleClause(exp, cframe, env, globals);
}
      /// <summary>
      /// Succeeds only on a list of exactly one element, which is then matched as a functor clause.
      /// </summary>
      public Flowable MatchSingleClause( Compound exp, Frame cframe, Environment env, Globals globals ) {
          if ( exp != Compound.nil && exp.cdr == Compound.nil )
              return MatchFunctorClause( exp.car ,  cframe, env, globals );
          else
              return KStream.theEmptyStream;
      }
              public Flowable MatchFunctorClause( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.FieldDeclSymbol ) ) != null) {
              return  MatchTypedPattern( ((Compound) exp).cdr, cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            /// <summary>
            /// Requires exactly three arguments: the name and dimensions are bound without checks,
            /// and the third must pass AMHelper.isType for VjConstantExpressionSymbol before it is
            /// bound as TheInitialExpressionSymbol. A failed type check leaves the partly bound
            /// frame unused.
            /// </summary>
            public Flowable MatchTypedPattern( Compound exp, Frame cframe, Environment env,
                                      Globals globals) {
            
            if (exp.Length() == 3) {
cframe = cframe.addBinding (new Binding(SymbolRegistry.FNameSymbol, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding(SymbolRegistry.FDimsSymbol, (Flowable) exp.car));
exp = exp.cdr;
if ( !AMHelper.isType( SymbolRegistry.VjConstantExpressionSymbol, exp.car, env, globals )) 
            	 { return KStream.theEmptyStream; }
cframe = cframe.addBinding (new Binding(SymbolRegistry.TheInitialExpressionSymbol, (Flowable) exp.car));
exp = exp.cdr;
            return cframe;
            }
            return KStream.theEmptyStream;        	 
} 

        /// <summary>
        /// Runs ResolveTailSegment, then maps each frame it yields through continuation 25, which
        /// carries the original exp, env and globals.
        /// </summary>
        public Flowable FlatmapSolutions( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          Flowable ftake = ResolveTailSegment( exp, cframe, env, globals );
          return ftake.flatmap( new GenericInternalFunction(this, 25, new Object[]{exp, env, globals})
          );
      }
        public Flowable ForwardSegment( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          return ResolveSegmentBody( exp, cframe, env, globals );
      }
      public Flowable ResolveSegmentBody( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( exp is SegmentAtom) {
              return  ResolveSegmentCompound( ((SegmentAtom) exp).segmentValue() ,  cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            public Flowable ResolveSegmentCompound( Compound exp, Frame cframe, Environment env,
                                      Globals globals) {
            
            return InterleaveSegmentClauses( exp, exp, cframe, env, globals) ;        	 
}
        /// <summary>
        /// Same split search as InterleaveConjuncts, with the prefix bound to M3Symbol and the
        /// suffix matched by MatchClauseSequence; promise 24 carries the split state.
        /// </summary>
        public Flowable InterleaveSegmentClauses( Compound exp, Compound iseg,  Frame cframe, Environment env, Globals globals ) {
Frame iframe=cframe;
Flowable fret = null;
SegmentAtom newSeg = new SegmentAtom( iseg, exp );
cframe = cframe.addBinding( new Binding( SymbolRegistry.M3Symbol,
                                            newSeg )); 
for ( ; exp != Compound.nil; exp = exp.cdr, newSeg.setEnd( exp )) {
    if ( ( fret =  MatchClauseSequence(exp, cframe, env, globals )) != KStream.theEmptyStream) {
        return fret.interleave(
        new GenericPromise(this, 24, new Object[]{exp, iseg, iframe, env , globals})
        ); 
    }
}
return  MatchClauseSequence(exp, cframe, env, globals);
}

      /// <summary>
      /// Matches the first element as a bare StaticSymbol form and passes the rest of the list to
      /// continuation 23 for each frame produced.
      /// </summary>
      public Flowable MatchClauseSequence( Compound exp, Frame cframe, Environment env, Globals globals ) {
          if (exp != Compound.nil) {
              Flowable ftake = MatchTailFunctor2( exp.car, cframe, env, globals );
              return ftake.flatmap(
              new GenericInternalFunction(this, 23, new Object[]{exp.cdr, env, globals}));
          }
          else 
              return KStream.theEmptyStream;
      }

      /// <summary>
      /// Binds the whole remaining list to M4Symbol as one segment; this always succeeds.
      /// </summary>
      public Flowable BindSegmentTail2( Compound exp, Frame cframe, Environment env, Globals globals ) {
          return BindTailSegment( exp, exp, cframe, env, globals ) ;
              	 
}
          public Flowable BindTailSegment( Compound exp, Compound iseg,  Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding (new Binding(SymbolRegistry.M4Symbol, (Flowable) new SegmentAtom (exp, Compound.nil)) );
return  cframe; 
}
      public Flowable MatchTailFunctor2( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.StaticSymbol ) ) != null) {
              return  MatchEmptyTail3( ((Compound) exp).cdr, cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            /// <summary>
            /// A StaticSymbol form matches only when it has no arguments.
            /// </summary>
            public Flowable MatchEmptyTail3( Compound exp, Frame cframe, Environment env,
                                      Globals globals)  {
            if (exp == Compound.nil)
                  return cframe;
              else 
                return KStream.theEmptyStream;
              	 
          } 
      
public Flowable ResolveTailSegment( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( exp is SegmentAtom) {
              return  ResolveTailCompound( ((SegmentAtom) exp).segmentValue() ,  cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            public Flowable ResolveTailCompound( Compound exp, Frame cframe, Environment env,
                                      Globals globals) {
            
            return InterleaveTailClauses( exp, exp, cframe, env, globals) ;        	 
}
        /// <summary>
        /// Same split search again, with the prefix bound to M1Symbol, suffixes matched by
        /// MatchTailSequence, and promise 22 for further results.
        /// </summary>
        public Flowable InterleaveTailClauses( Compound exp, Compound iseg,  Frame cframe, Environment env, Globals globals ) {
Frame iframe=cframe;
Flowable fret = null;
SegmentAtom newSeg = new SegmentAtom( iseg, exp );
cframe = cframe.addBinding( new Binding( SymbolRegistry.M1Symbol,
                                            newSeg )); 
for ( ; exp != Compound.nil; exp = exp.cdr, newSeg.setEnd( exp )) {
    if ( ( fret =  MatchTailSequence(exp, cframe, env, globals )) != KStream.theEmptyStream) {
        return fret.interleave(
        new GenericPromise(this, 22, new Object[]{exp, iseg, iframe, env , globals})
        ); 
    }
}
return  MatchTailSequence(exp, cframe, env, globals);
}

      /// <summary>
      /// Matches the first element as a bare FinalSymbol form and passes the rest to continuation
      /// 21 for each frame produced.
      /// </summary>
      public Flowable MatchTailSequence( Compound exp, Frame cframe, Environment env, Globals globals ) {
          if (exp != Compound.nil) {
              Flowable ftake = MatchNestedFunctor( exp.car, cframe, env, globals );
              return ftake.flatmap(
              new GenericInternalFunction(this, 21, new Object[]{exp.cdr, env, globals}));
          }
          else 
              return KStream.theEmptyStream;
      }

      /// <summary>
      /// Binds the whole remaining list to M2Symbol as one segment; this always succeeds.
      /// </summary>
      public Flowable BindNestedSegment( Compound exp, Frame cframe, Environment env, Globals globals ) {
          return BindNestedTail( exp, exp, cframe, env, globals ) ;
              	 
}
          public Flowable BindNestedTail( Compound exp, Compound iseg,  Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding (new Binding(SymbolRegistry.M2Symbol, (Flowable) new SegmentAtom (exp, Compound.nil)) );
return  cframe; 
}
      public Flowable MatchNestedFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
      {
          if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolRegistry.FinalSymbol ) ) != null) {
              return  MatchNestedEmpty( ((Compound) exp).cdr, cframe, env, globals) ;
          }
          else 
	        return KStream.theEmptyStream;
      }
            /// <summary>
            /// A FinalSymbol form matches only when it has no arguments.
            /// </summary>
            public Flowable MatchNestedEmpty( Compound exp, Frame cframe, Environment env,
                                      Globals globals)  {
            if (exp == Compound.nil)
                  return cframe;
              else 
                return KStream.theEmptyStream;
              	 
          } 
      
/// <summary>
/// Tries MatchSegmentElements on the head of NewModifiersSymbol's value and runs ExecuteQuery in
/// the adjoined environment if it matches. Otherwise the fallback binds the value to XSymbol and
/// returns that lookup.
/// </summary>
public Flowable EvaluateLookup( Environment env, Globals globals ) {
    Sexp value = env.lookupVariable( SymbolRegistry.NewModifiersSymbol).getHead();
    Flowable retval = null;
    Frame cframe = PairFrame.nil;
    if (( retval = MatchSegmentElements( value, cframe, env, globals ) ) != KStream.theEmptyStream) {
        env = env.adjoin( (Frame) (retval.getHead() ) );
        return ExecuteQuery( env, globals ) ;
    }
    if (( retval = BindLookupFrame( value, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream) {
        env = env.adjoin( (Frame) (retval.getHead() ) );
        return env.lookupVariable(SymbolRegistry.XSymbol);
    }
    return Globals.FALSE;
}        	 
/// <summary>
/// Binds the whole expression to XSymbol with no test, so this fallback matches any value.
/// </summary>
public Flowable BindLookupFrame( Sexp expr, Frame cframe, Environment env,
                                      Globals globals) {

cframe = cframe.addBinding (new Binding(SymbolRegistry.XSymbol, (Flowable) expr));
            return cframe;
}
public Flowable ExecuteQuery( Environment env, Globals globals )
{
// EvaluateSplice's result is stored as ImportSegmentSymbol, and forceAllSolutions is called on
// what setVariable returns before any variable below is looked up.
env.setVariable( SymbolRegistry.ImportSegmentSymbol,  EvaluateSplice( env, globals ) ).forceAllSolutions();

// Builds the argument for Segment from the inside out. Step2 is crossed with Compound.nil by
// appendFunc, Step1 is crossed with that by appendFunc, and Transient applied to an empty list is
// crossed with the result by consFunc. The list order is therefore Transient's value, then Step1,
// then Step2.
return  env.lookupVariable( SymbolRegistry.SegmentSymbol ).apply(
  env.lookupVariable( SymbolRegistry.TransientSymbol ).apply (
    Compound.nil,
    null,
    globals ).cross (
      (InternalFunction) Compound.consFunc,
      env.lookupVariable( SymbolRegistry.Step1Symbol ).cross (
        (InternalFunction) Compound.appendFunc,
        env.lookupVariable( SymbolRegistry.Step2Symbol ).cross (
          (InternalFunction) Compound.appendFunc,
          Compound.nil
                                              )
          )
        )
  , null,
                                globals
                              );
    }
      }
}
