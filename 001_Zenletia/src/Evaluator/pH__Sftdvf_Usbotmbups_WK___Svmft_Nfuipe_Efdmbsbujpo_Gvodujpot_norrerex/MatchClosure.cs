/*
 * Implements a callable closure whose behaviour is fixed by an id given at construction, with
 * `apply` first binding the arguments into a frame and then running the matching body in an
 * extended environment. Id 1 takes one wrapper value, asks it for its complete type name, and maps
 * that name through an ordered chain of clauses to an `EPair` of a keyword and a primitive atom.
 * Id 0 takes a body and its modifiers, queries whether the modifiers include the synchronized
 * keyword, and flat-maps the result through `ifmethod`. That method either hands back the body or
 * records a warning and wraps the body in a synchronized segment. Arguments that do not fit either
 * shape fall through to a shared fallback in `apply`.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
    
/// <summary>
/// Holds the selector `closureid`; the environment handed to the base constructor is the one every
/// lookup below extends with binding frames.
/// </summary>
public class MatchClosure:ClosureAtom
{

   /// <summary>
   /// Callback entry for the `ifinternalfunction` created in `MapOverArguments`, which is given
   /// labels 3772 and 3771; any other label returns null.
   /// </summary>
   public override Flowable ifmethod(int label, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
      Flowable stream = null;
      switch (label){
         // Branch that leaves the bound body unchanged.
         case 3771: stream = env.lookupVariable(LispSymbols.Body); break;
         // Branch that emits the warning and builds the synchronized segment.
         case 3772: stream = ResolveSolutions(env, globals); break;
      }
      return stream;
   }

   /// <summary>
   /// Succeeds only for a list of exactly one element, binding it as `PossibleWrapper`; an empty
   /// list or a list of two or more yields the empty stream, which `apply` treats as a failed
   /// match.
   /// </summary>
   public Flowable BindSingleArgument( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      Frame tmpframe = PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil){
        tmpframe = tmpframe.addBinding(new Binding(LispSymbols.PossibleWrapper, (Flowable)exp.car));
        return tmpframe;
      }

     return KStream.theEmptyStream; 
   }

   public Flowable Evaluate(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
       return EvaluateClauses( env,globals);
   }

   /// <summary>
   /// Each clause returns a frame on success or the empty stream on failure, and the chain stops at
   /// the first success, so clause order decides the result.
   /// </summary>
   public Flowable EvaluateClauses( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      Flowable retVal =  null;

      // Invokes the `GetCompleteName` member on the bound wrapper with no arguments and keeps the
      // first solution as the name to classify.
      Sexp typeName = MUtils.theexecuting(new Compound(LispSymbols.GetCompleteName, Compound.nil), env.lookupVariable(LispSymbols.PossibleWrapper)).apply(Compound.nil, (Flowable)null, globals).getHead();

            Flowable newretVal = null;
            
              // For example, a name equal to `JavaBooleanAtom` stops here and yields `EPair`
              // applied to the result of calling `BooleanKeyword` and to `BooleanAtom`; the seven
              // clauses after it follow the same shape for char, byte, short, int, long, float and
              // double.
              if (KStream.theEmptyStream != (newretVal = MatchClauseOne( typeName, PairFrame.nil, env,globals))){
                    // Adjoins the frame the clause returned before building the result, so later
                    // lookups see any bindings it made.
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.BooleanKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.BooleanAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseTwo( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.CharKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.CharAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseThree( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.ByteKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.ByteAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseFour( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.ShortKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.Int16Atom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseFive( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.IntegerKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.Int32Atom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseSix( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.LongKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.Int64Atom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseSeven( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.FloatKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.SingleAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = MatchClauseEight( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.DoubleKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.DoubleAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              } else   if (KStream.theEmptyStream != (newretVal = AcceptAnyForm( typeName, PairFrame.nil, env,globals))){
                    env = env.adjoin((Frame)newretVal.getHead());
                    // Unlike the typed branches, the pair holds the wrapper value itself together
                    // with `EmptyStringAtom`.
                    retVal = env.lookupVariable(LispSymbols.EPair).apply(env.lookupVariable(LispSymbols.PossibleWrapper).cross(Compound.consFunc, AtomConstants.EmptyStringAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
              }
              else retVal = Globals.FALSE;

      return retVal;
   }

   /// <summary>
   /// Catch-all clause: it ignores `expr` and passes the incoming frame through unchanged.
   /// </summary>
   public Flowable AcceptAnyForm( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      return  cframe ;
   }

   /// <summary>
   /// Clauses One to Eight compare the name with `equalp` against one atom each and return the
   /// incoming frame unchanged on a match, adding no bindings.
   /// </summary>
   public Flowable MatchClauseEight( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaDoubleAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseSeven( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaFloatAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseSix( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaLongAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseFive( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaIntegerAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseFour( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaShortAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseThree( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaByteAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseTwo( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaCharacterAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   public Flowable MatchClauseOne( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      if (!expr.equalp( AtomConstants.JavaBooleanAtom)) return KStream.theEmptyStream ;
      return  cframe ;
   }

   /// <summary>
   /// Succeeds only for a list of exactly two elements, binding the first as `Body` and the second
   /// as `Modifiers` in that order; any other length gives the empty stream.
   /// </summary>
   public Flowable BindTwoParameters( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      Frame tmpframe = PairFrame.nil;
      if (exp.Length() == 2){
        tmpframe = tmpframe.addBinding(new Binding(LispSymbols.Body, (Flowable)exp.car));
        exp = exp.cdr;
        tmpframe = tmpframe.addBinding(new Binding(LispSymbols.Modifiers, (Flowable)exp.car));
        exp = exp.cdr;
        return tmpframe;
      }

     return KStream.theEmptyStream; 
   }

   /// <summary>
   /// Calls `SegmentIncludes` with the synchronized keyword and the bound modifiers. Each solution
   /// is flat-mapped through an internal function that dispatches back into `ifmethod` with label
   /// 3772 or 3771 in this closure's environment.
   /// </summary>
   public Flowable MapOverArguments( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      return env.lookupVariable(LispSymbols.SegmentIncludes).apply(env.lookupVariable(LispSymbols.SynchronizedKeyword).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(3772, 3771, this, env ,globals) );
   }

   /// <summary>
   /// Runs only for the 3772 label, so the warning and the wrapping are produced together.
   /// </summary>
   public Flowable ResolveSolutions( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
      // Adds a `PrintWarning` statement built from `SynchMethodNotSupported` and `NewName` as a
      // pre-statement through `StatementsControl`. `forceAllSolutions` makes the call run now,
      // before the returned segment is built.
      MUtils.theexecuting(new Compound(LispSymbols.AddPreStats, Compound.nil), env.lookupVariable(LispSymbols.StatementsControl)).apply(env.lookupVariable(LispSymbols.PrintWarning).apply(env.lookupVariable(LispSymbols.SynchMethodNotSupported).cross(Compound.consFunc, env.lookupVariable(LispSymbols.NewName).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
      // Builds a `Segment` holding a `SeqMarker` around a `SynchronizedMarker`. The marker's first
      // argument is a call of `GetTypeAtom` via `DotMarker` on the id `ThisAtom`, with an empty
      // parameter list. The elements of `Body` are appended after it, followed by an
      // `EmbeddedComments` node made of two empty segments.
      return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.SeqMarker).apply(env.lookupVariable(LispSymbols.SynchronizedMarker).apply(env.lookupVariable(LispSymbols.CallMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(AtomConstants.ThisAtom.cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, AtomConstants.GetTypeAtom.cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.ParamMarker).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Body).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.EmbeddedComments).apply(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil))), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals);
   }


  /// <summary>
  /// Selects the behaviour in `apply`: 1 for the single-wrapper type mapping and 0 for the
  /// body-and-modifiers handling.
  /// </summary>
  int closureid = 0;

   /// <summary>
   /// `globals` is not kept; only `env` is passed on and `cid` is stored.
   /// </summary>
   public MatchClosure( int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals):base(env){
       closureid = cid;
   }

   /// <summary>
   /// Binds `args` for the selected behaviour and runs it in `env` extended with the bound frame;
   /// `exp` is used only when the arguments do not fit.
   /// </summary>
   public override Flowable apply ( 
        global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
        Globals globals) {

      Flowable retval = null;
      Flowable check = null;

      // For an id other than 0 or 1, `check` stays null, so neither case nor the fallback below
      // runs and null is returned.
      switch (closureid) {
         case 1: check = BindSingleArgument(args, env, globals);
                 // Evaluation runs in a new environment built by `adjoin`; the closure's own `env`
                 // field is not changed.
                 if (check != KStream.theEmptyStream) retval = Evaluate((env.adjoin((Frame)check.getHead())), globals);
                 break;
         case 0: check = BindTwoParameters(args, env, globals);
                 if (check != KStream.theEmptyStream) retval = MapOverArguments((env.adjoin((Frame)check.getHead())), globals);
                 break;
      }

      // On a failed argument match, the `CallXOperator` symbol gives the empty stream and any
      // other `SymbolAtom` is returned as is. Any other value, or null (reported as "Out of the
      // language"), raises `UnknownErrorException`.
      if (check == KStream.theEmptyStream) if (exp == LispSymbols.CallXOperator) retval = KStream.theEmptyStream; else if (exp is SymbolAtom) retval = exp; else throw new UnknownErrorException(exp == null ?"Out of the language":exp.ToString());


      return retval;
   }




}

}
