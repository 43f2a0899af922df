/*
 * Matches an s-expression against four shapes of form and returns a lazy stream of frames that
 * hold the parts it captured. smatch starts from an empty PairFrame. MatchConditionalForm tries a
 * %return form first. Promises dispatched through call then bring in a %seq form, a %if headed by
 * TRUE and a %if headed by FALSE, and each later alternative is built only when the stream forces
 * its promise. For each shape, a functor check leads to an argument walk that returns
 * theEmptyStream at the first mismatch, and a final bind step adds the remaining arguments to the
 * frame as a SegmentAtom. Nested parts are tested with AMHelper.isType against
 * ReturnStatementTrans, the symbol under which the constructor registers this instance in the
 * environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex {
  /// <summary>
  /// A Property whose type and registered name are both ReturnStatementTrans; it also acts as the
  /// DelayedCallInterface target of every promise it creates, and call resolves those promises.
  /// </summary>
  public class ConditionalForm:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Keeps the incoming frame for the promise state, so the deferred alternatives start from
      // the same bindings as the %return attempt and never see what that attempt added.
      var cframe__ahXY = cframe;
      var r__U1hF = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
      // The %return shape is tried eagerly, so its result is the first stream in the chain.
      r__U1hF=ParseKeywordClause(exp,cframe,env,globals);
      // Label 3 makes call run ParseAlternateClause, which chains label 2 (TRUE %if), which in
      // turn chains label 1 (FALSE %if). The order is fixed by these labels, and nothing after
      // %return is built until it is forced.
      return r__U1hF.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,3,new object[]{exp,cframe__ahXY,env,globals}));
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFalseClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => ParseFalseForm(exp,cframe,env,globals);
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTrueClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => ParseTrueForm(exp,cframe,env,globals);
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternateClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => ParseAlternateForm(exp,cframe,env,globals);
    /// <summary>
    /// The functor check's result replaces exp; null means the expression is not a %if form, so
    /// this alternative yields no frames.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFalseForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A non-null result is treated as a Compound, and its cdr is the argument list after the %if
      // functor.
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentIf))!= null)
        return ParseFalseArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr),cframe,env,globals);
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Expects FALSE, then any one element, then an element of type ReturnStatementTrans, then any
    /// tail. For example, (%if FALSE c (%return x) d e) passes every check and ends with
    /// EmbeddedComments bound to (d e).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFalseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The first argument must be equal to Globals.FALSE under equalp; an empty argument list
      // fails here.
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
        exp=exp.cdr;
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      // The element after FALSE only has to be present; its content is skipped without any test.
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        exp=exp.cdr;
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // The third argument has to satisfy isType for ReturnStatementTrans; otherwise the whole
        // FALSE shape fails.
        if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.ReturnStatementTrans,exp.car,env,globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp=exp.cdr;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      // Whatever follows the typed element, including nil when nothing does, becomes the captured
      // tail.
      return BindFalseSegment(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Binds EmbeddedComments to a segment running from the given list to nil, so it covers every
    /// remaining argument; the frame that addBinding returns is the result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFalseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.EmbeddedComments,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTrueForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Same %if functor check as the FALSE shape. Which branch matches is decided only by the
      // first argument.
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentIf))!= null)
        return ParseTrueArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr),cframe,env,globals);
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Expects TRUE, then one ReturnStatementTrans-typed element, then any tail. Unlike the FALSE
    /// shape, nothing is skipped between them: (%if TRUE (%return x) d) binds S1 to (d).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTrueArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The first argument must be equal to Globals.TRUE under equalp; an empty argument list
      // yields theEmptyStream.
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
        exp=exp.cdr;
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // The element right after TRUE must pass the isType test, or the shape fails with no
        // frames.
        if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.ReturnStatementTrans,exp.car,env,globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp=exp.cdr;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      // The tail after the typed element, possibly nil, is handed on to be bound.
      return BindTrueSegment(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Binds S1 to everything from the given list to nil. Each alternative starts from the same
    /// incoming frame, so this S1 lives in a separate frame from the S1 that the %seq search binds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only %seq expressions get this far; any other functor yields theEmptyStream.
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentSeq))!= null)
        return ParseAlternateArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr),cframe,env,globals);
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Starts the search with the whole argument list as both the cursor and the segment start, so
    /// the first prefix captured is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => MatchExpressionSequence(exp,exp,cframe,env,globals);
    /// <summary>
    /// Finds each element of the list that satisfies ReturnStatementTrans and yields a frame with
    /// S1 bound to the elements before it and S2 to those after it. For (a b c) where only b
    /// matches, a fails, the cursor moves to (b c) with S1 covering a, and b matches with S2 = (c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The frame from before S1 is bound is saved for the resume promise, so the resumed search
      // can add its own fresh S1 without stacking on this one.
      var cframe__3R6y=cframe;
      var r__9vfD=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
      // A segment from iseg up to the cursor exp, holding the elements scanned so far; at the
      // start both are the same list, so it is empty.
      var already_read__kEfV=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

      // define the seen values
      cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S1,already_read__kEfV));
      // setEnd moves the segment's end to the new cursor after each step. The frame holds this
      // same object, so the bound S1 grows as the scan advances.
      for(;exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp=exp.cdr,already_read__kEfV.setEnd(exp))			
        if((r__9vfD=MatchTypedExpression(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          return r__9vfD.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{exp,iseg,cframe__3R6y,env,globals}));
      // The loop exits only with exp at nil, so this call always returns theEmptyStream: an empty
      // %seq, or one with no matching element, yields no frames.
      return MatchTypedExpression(exp,cframe,env,globals);
    }
    /// <summary>
    /// Requires a non-empty list whose head satisfies ReturnStatementTrans, then binds the rest of
    /// the list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // The type test uses the same symbol the constructor registers, so the element at the
        // split point is checked against this kind of form.
        if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.ReturnStatementTrans,exp.car,env,globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp=exp.cdr;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      return BindTypedSegment(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Binds S2 to everything after the matched element up to nil; for a match at the last element,
    /// S2 is an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseKeywordClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A %return form of any arity passes the functor check; no argument is inspected.
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentReturn))!= null)
        return ParseKeywordArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr),cframe,env,globals);
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Every argument is captured without checks, so even an empty argument list gives one frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => BindKeywordSegment(exp,exp,cframe,env,globals);
    /// <summary>
    /// Binds RetVal to a segment over all the %return arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    => cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.RetVal,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    /// <summary>
    /// Resolves the promises this class creates. Each label unpacks state in the same order in
    /// which the matching GenericPromise packed it; arg is not read, and a label other than 0 to 3
    /// returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label){
        // state[0] is the cursor where the last match was found, so taking its cdr resumes at the
        // next element. state[1] keeps the segment start, so the new prefix still begins at the
        // first argument.
        case 0:
          result = MatchExpressionSequence((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
          break;
        // Label 1 is the last alternative, the FALSE %if, and it chains nothing further.
        case 1:
          result = ParseFalseClause(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
          break;
        // Label 2 tries the TRUE %if and defers the FALSE %if behind label 1, reusing the same
        // four state values.
        case 2:
          result = ParseTrueClause(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
          break;
        // Label 3 tries %seq and defers both %if shapes behind label 2.
        case 3:
          result = ParseAlternateClause(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
          break;
        }
      return result;
    }
    /// <summary>
    /// Registers this instance in the environment under ReturnStatementTrans when it is
    /// constructed. The isType checks in the matchers look up that symbol, so the entry exists
    /// before any smatch runs.
    /// </summary>
    public ConditionalForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base()
    {
      {env=e;globals=g;type=TransformSymbols.ReturnStatementTrans;env.defineVariable(TransformSymbols.ReturnStatementTrans,this);}
    }
    /// <summary>
    /// Entry point for matching: the result is theEmptyStream when no shape fits, and otherwise a
    /// stream of frames, one for each way the expression matched.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable r__HRIo=null;
      // Matching starts from the empty pair frame, so every frame produced holds only the bindings
      // added by the shape that produced it.
      var cframe__lbCo=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      r__HRIo=MatchConditionalForm(exp,cframe__lbCo,env,globals);
      return r__HRIo;
    }
  }
}
