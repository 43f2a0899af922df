/*
 * Runs pattern-matching rule clauses as one closure type: apply picks a clause by closureid,
 * matches the arguments into a stream of binding frames, and evaluates the clause body in the
 * closure environment adjoined with the first frame. Clause 0 defines FindParam from clauses 1 to
 * 3 and calls it. Clause 3 moves a ComParameterMarker item named like the VarMarker inside a
 * VariableMarker form into that form and recurses through FindParam. Clause 2 returns P once the
 * second segment is empty, and clause 1 logs and returns P. Segment patterns try each split point,
 * and call resumes deferred matching steps by label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex {
   /// <summary>
   /// The env field inherited from ClosureAtom is the environment each clause adjoins its frame to,
   /// and closureid fixes the clause for the closure's lifetime.
   /// </summary>
   public class RuleClosure : ClosureAtom {
  /// <summary>
  /// Continuation entry for the GenericInternalFunction and GenericPromise objects created below.
  /// Label picks the step, state holds the values captured when the step was deferred, and arg is
  /// the stream element being flat-mapped. Labels 0, 2, 4 and 6 continue a match after one item has
  /// produced a frame. Labels 1, 3 and 5 resume a segment scan one position further on. Label 7
  /// finishes clause 3 for a frame.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch(label) {
 	  case 0: {
	    result = BindSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
	}
 	  case 1: {
	    // Resumes the Options scan one item later, starting from the frame saved before the
	    // Options binding was added.
	    result = MatchSegmentStream(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
            break;
	}
 	  case 2: {
	    result = MatchTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
	}
 	  case 3: {
	    result = MatchSegmentsStream(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
            break;
	}
 	  case 4: {
	    result = MatchPattern((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
	}
 	  case 5: {
	    result = MatchSegmentsInterleaved(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
            break;
	}
 	  case 6: {
	    result = MatchLast((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
	}
 	  // Clause 3 when called with CallXOperator: the frame is adjoined to the closure environment
 	  // and turned into its own FindParam call, so every matching frame yields a result, not only
 	  // the first.
 	  case 7: {
	    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
	    result = BuildResult(InternalFunction.addjoinresult,(Globals)state[0]);
            break;
	}
      }
      return result;
  }

  /// <summary>
  /// Clause 4's argument pattern needs exactly one argument, bound to ComParam. An empty list or
  /// two or more arguments give the empty stream, and apply falls through to its failure handling.
  /// </summary>
  public Flowable BindSingle(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(!exp.isNil() && exp.cdr.isNil()) {
      frame = frame.addBinding(new Binding(LispSymbols.ComParam,(Flowable)exp.car));
      return frame;
    }
    return KStream.theEmptyStream;
  }

  public Flowable Run(Environment env, Globals globals) {
    return Execute(env, globals);
  }

  /// <summary>
  /// Clause 4's body tries its two branches in order. First, the value of ComParam must be a
  /// segment holding exactly one (ComParameterMarker Name Rest...) form. Otherwise the ReturnFrame
  /// branch runs, and Globals.FALSE comes back only if both give the empty stream.
  /// </summary>
  public Flowable Execute(Environment env, Globals globals) {
    Sexp e_2438 = env.lookupVariable(LispSymbols.ComParam).getHead();
    Flowable _ys = null;
    Frame cframe = PairFrame.nil;
    if((_ys = MatchSegment(e_2438,cframe,env,globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)_ys.getHead());
      // Applies Segment to a one-item list. That item is ComParameterSetPropertyMarker applied to
      // the result of SegmentMinus on two arguments: the Segment of the Rest items, and the
      // Segment of InMarker and OutMarker, each applied to no arguments.
      return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.ComParameterSetPropertyMarker).apply(env.lookupVariable(LispSymbols.SegmentMinus).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.Rest).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.InMarker).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.OutMarker).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
    }
    else if((_ys = ReturnFrame(e_2438,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)_ys.getHead());
      return env.lookupVariable(LispSymbols.Segment).apply(Compound.nil,null,globals);
    }
    return Globals.FALSE;
  }

  public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }

  /// <summary>
  /// Pattern for Execute: the value must be a SegmentAtom with exactly one item, and that item a
  /// ComParameterMarker form with at least one argument. Each step returns the empty stream on a
  /// mismatch rather than throwing.
  /// </summary>
  public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if(exp is SegmentAtom)
      return MatchSingleSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
    return KStream.theEmptyStream;
  }

  public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil() && exp.cdr.isNil())
      return MatchFunctor(exp.car,cframe,env,globals);
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// A non-null result is treated as a Compound whose cdr holds the arguments after the functor.
  /// </summary>
  public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ComParameterMarker)) != null)
      return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Example: arguments (x a b) bind Name to x and Rest to the segment (a b). With no arguments the
  /// match fails.
  /// </summary>
  public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil()) {
      cframe = cframe.addBinding(new Binding(LispSymbols.Name,(Flowable)exp.car));
      exp = exp.cdr;
    }
    else
      return KStream.theEmptyStream;
    return BindSegment(exp,exp,cframe,env,globals);
  }

  /// <summary>
  /// Rest covers every item from exp to the end of the list and may be empty.
  /// </summary>
  public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(LispSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
    return cframe;
  }

  /// <summary>
  /// Clause 0's argument pattern needs exactly one argument, bound to Params.
  /// </summary>
  public Flowable BindFirst(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(!exp.isNil() && exp.cdr.isNil()) {
      frame = frame.addBinding(new Binding(LispSymbols.Params,(Flowable)exp.car));
      return frame;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Clause 0's body calls defineVariable for FindParam with clause closures 1, 2 and 3, in that
  /// order, forcing each result at once. FindParam is then applied to (Params ComParameters), with
  /// ComParameters looked up in the environment rather than bound by this clause.
  /// </summary>
  public Flowable DefineRules(Environment env, Globals globals) {
    ((Sexp)env.defineVariable(LispSymbols.FindParam,(Flowable)new RuleClosure(1,env,globals))).forceAllSolutions();
    ((Sexp)env.defineVariable(LispSymbols.FindParam,(Flowable)new RuleClosure(2,env,globals))).forceAllSolutions();
    ((Sexp)env.defineVariable(LispSymbols.FindParam,(Flowable)new RuleClosure(3,env,globals))).forceAllSolutions();
    return env.lookupVariable(LispSymbols.FindParam).apply(env.lookupVariable(LispSymbols.Params).cross(Compound.consFunc,env.lookupVariable(LispSymbols.ComParameters).cross(Compound.consFunc,Compound.nil)),null,globals);
  }

  /// <summary>
  /// First half of clause 3's pattern: the first argument must be a segment containing a
  /// VariableMarker form. For each way it matches, flatmap with label 6 matches the remaining
  /// arguments against the second segment pattern, so frames from both halves combine.
  /// </summary>
  public Flowable MatchAllClauses(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(!exp.isNil()) {
      Flowable l_2667 = MatchSegmentValue(exp.car,frame,env,globals);
      return l_2667.flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Second half: exactly one argument must remain, a SegmentAtom in which some item is a
  /// ComParameterMarker form. That form's first argument must equal the Name bound by the first
  /// half. S3 gets the items before the form, Rest its other arguments, and S4 the items after it.
  /// </summary>
  public Flowable MatchLast(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil() && exp.cdr.isNil())
      return MatchSegmentLast(exp.car,cframe,env,globals);
    return KStream.theEmptyStream;
  }

  public Flowable MatchSegmentLast(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if(exp is SegmentAtom)
      return MatchRestSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
    return KStream.theEmptyStream;
  }

  public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchSegmentsInterleaved(exp,exp,cframe,env,globals);
  }

  /// <summary>
  /// segbinding starts empty at iseg. As exp advances, setEnd stretches it to cover every item
  /// before exp. Example with (a b c) and a match only at b: a fails, exp moves to (b c), S3
  /// becomes (a), and the match at b succeeds.
  /// </summary>
  public Flowable MatchSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    // Saved so the resumed scan adds its own S3 binding to the frame as it stood before, instead
    // of stacking a second S3 on top.
    Frame oldframe = cframe;
    Flowable _ys_2_0 = null;
    SegmentAtom segbinding = new SegmentAtom(iseg,exp);
    cframe = cframe.addBinding(new Binding(LispSymbols.S3,(Flowable)segbinding));
    // At the first split point that yields any frame, its stream is interleaved with a promise
    // (label 5) that restarts the scan one item later. Later split points are explored only when
    // the stream is read that far. The call after the loop tries the empty remainder.
    for(;!exp.isNil();exp = exp.cdr,segbinding.setEnd(exp))
      if((_ys_2_0 = MatchSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
        return _ys_2_0.interleave(new GenericPromise(this,5,exp,iseg,oldframe,env,globals));
    return MatchSequence(exp,cframe,env,globals);
  }

  /// <summary>
  /// The item at the split point must be a ComParameterMarker form matching Name. Label 4 then
  /// binds S4 to the items after it.
  /// </summary>
  public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil()) {
      Flowable l_2676 = MatchFunctorCheck(exp.car,cframe,env,globals);
      return l_2676.flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindPattern(exp,exp,cframe,env,globals);
  }

  public Flowable BindPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(LispSymbols.S4,(Flowable)new SegmentAtom(exp,Compound.nil)));
    return cframe;
  }

  public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ComParameterMarker)) != null)
      return MatchHead(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Compares with equalp against the Name binding already in cframe, so this pattern works only
  /// after the first half has bound Name. The remaining arguments go to Rest.
  /// </summary>
  public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil() && cframe.getBinding(LispSymbols.Name).firstValue().equalp(exp.car))
      exp = exp.cdr;
    else
      return KStream.theEmptyStream;
    return BindRemainder(exp,exp,cframe,env,globals);
  }

  public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(LispSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
    return cframe;
  }

  /// <summary>
  /// In the first half, S1 holds the items before the VariableMarker form, scanned by
  /// MatchSegmentsStream and resumed with label 3. S2, bound through label 2, holds the items after
  /// it.
  /// </summary>
  public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if(exp is SegmentAtom)
      return MatchSegmentValues(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
    return KStream.theEmptyStream;
  }

  public Flowable MatchSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchSegmentsStream(exp,exp,cframe,env,globals);
  }

  public Flowable MatchSegmentsStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame oldframe = cframe;
    Flowable _ys_2_0 = null;
    SegmentAtom segbinding = new SegmentAtom(iseg,exp);
    cframe = cframe.addBinding(new Binding(LispSymbols.S1,(Flowable)segbinding));
    for(;!exp.isNil();exp = exp.cdr,segbinding.setEnd(exp))
      if((_ys_2_0 = MatchSeqStream(exp,cframe,env,globals)) != KStream.theEmptyStream)
        return _ys_2_0.interleave(new GenericPromise(this,3,exp,iseg,oldframe,env,globals));
    return MatchSeqStream(exp,cframe,env,globals);
  }

  /// <summary>
  /// The item at the split point must be a VariableMarker form, and its arguments are scanned by
  /// MatchSegmentStream.
  /// </summary>
  public Flowable MatchSeqStream(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil()) {
      Flowable l_2685 = MatchFunctorExpression(exp.car,cframe,env,globals);
      return l_2685.flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindTailSegment(exp,exp,cframe,env,globals);
  }

  public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(LispSymbols.S2,(Flowable)new SegmentAtom(exp,Compound.nil)));
    return cframe;
  }

  public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VariableMarker)) != null)
      return MatchFunctorArgs(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }

  public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
    return MatchSegmentStream(exp,exp,cframe,env,globals);
  }

  /// <summary>
  /// Inside the VariableMarker form, Options collects the arguments before a (VarMarker Name) item.
  /// That item must be followed by exactly one more argument, bound to TypeSymbol through label 0.
  /// Example: arguments (o1 (VarMarker n) t) give Options (o1), Name n and TypeSymbol t. With two
  /// items after the VarMarker form, that split fails and the scan moves on.
  /// </summary>
  public Flowable MatchSegmentStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame oldframe = cframe;
    Flowable _ys_2_0 = null;
    SegmentAtom segbinding = new SegmentAtom(iseg,exp);
    cframe = cframe.addBinding(new Binding(LispSymbols.Options,(Flowable)segbinding));
    for(;!exp.isNil();exp = exp.cdr,segbinding.setEnd(exp))
      if((_ys_2_0 = MatchSequenceItems(exp,cframe,env,globals)) != KStream.theEmptyStream)
        return _ys_2_0.interleave(new GenericPromise(this,1,exp,iseg,oldframe,env,globals));
    return MatchSequenceItems(exp,cframe,env,globals);
  }

  public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil()) {
      Flowable l_2694 = MatchSequenceItem(exp.car,cframe,env,globals);
      return l_2694.flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
    }
    return KStream.theEmptyStream;
  }

  public Flowable BindSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil() && exp.cdr.isNil()) {
      cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol,(Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VarMarker)) != null)
      return MatchItemCdr(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// The VarMarker form must carry exactly one argument, the name.
  /// </summary>
  public Flowable MatchItemCdr(Compound exp, Frame cframe, Environment env, Globals globals) {
    if(!exp.isNil() && exp.cdr.isNil()) {
      cframe = cframe.addBinding(new Binding(LispSymbols.Name,(Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Clause 3's body passes FindParam a two-item list. The first item is the Segment of S1, then
  /// VariableMarker applied to ComParameterMarker of the Rest items, the Options items, VarMarker
  /// of Name and TypeSymbol, then S2. The second item is the Segment of S3 followed by S4, which
  /// leaves out the matched ComParameterMarker item.
  /// </summary>
  public Flowable BuildResult(Environment env, Globals globals) {
    return env.lookupVariable(LispSymbols.FindParam).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.S1).cross(Compound.appendFunc,env.lookupVariable(LispSymbols.VariableMarker).apply(env.lookupVariable(LispSymbols.ComParameterMarker).apply(env.lookupVariable(LispSymbols.Rest).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.Options).cross(Compound.appendFunc,env.lookupVariable(LispSymbols.VarMarker).apply(env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.TypeSymbol).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.S2).cross(Compound.appendFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.S3).cross(Compound.appendFunc,env.lookupVariable(LispSymbols.S4).cross(Compound.appendFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
  }

  /// <summary>
  /// Clause 2's pattern needs exactly two arguments: P is bound to the first, and the second must
  /// be an empty SegmentAtom. The body then returns P unchanged.
  /// </summary>
  public Flowable MatchTwoArgs(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(exp.Length() == 2) {
      frame = frame.addBinding(new Binding(LispSymbols.P,(Flowable)exp.car));
      exp = exp.cdr;
      if(exp.car is SegmentAtom && ((SegmentAtom)(exp.car)).isEmpty())
        exp = exp.cdr;
      else
        return KStream.theEmptyStream;
      return frame;
    }
    return KStream.theEmptyStream;
  }

  public Flowable LookupFirst(Environment env, Globals globals) {
    return env.lookupVariable(LispSymbols.P);
  }

  /// <summary>
  /// Clause 1's pattern accepts any two arguments, bound to P and L, with no check on their shape.
  /// </summary>
  public Flowable MatchPairArgs(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if(exp.Length() == 2) {
      frame = frame.addBinding(new Binding(LispSymbols.P,(Flowable)exp.car));
      exp = exp.cdr;
      frame = frame.addBinding(new Binding(LispSymbols.L,(Flowable)exp.car));
      exp = exp.cdr;
      return frame;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Clause 1's body applies WriteDebug to a one-item list holding SetComParamsErrorAtom and forces
  /// it, so the output happens now, then returns P unchanged.
  /// </summary>
  public Flowable ApplyRuleSet(Environment env, Globals globals) {
    env.lookupVariable(LispSymbols.WriteDebug).apply(((Sexp)AtomConstants.SetComParamsErrorAtom).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
    return env.lookupVariable(LispSymbols.P);
  }

  /// <summary>
  /// Selects which clause apply runs; clauses exist for the values 0 to 4.
  /// </summary>
  private int closureid = 0;

  public RuleClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

  /// <summary>
  /// On a match, the body runs with the first frame only, except clause 3 under CallXOperator,
  /// which maps every frame through label 7. When the pattern fails, exp decides the outcome.
  /// CallXOperator gives the empty stream, and a symbol is returned as is. Any other exp raises
  /// UnknownErrorException carrying its text, or "Out of the language" when exp is null.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Flowable result = null;
    Flowable ei_2_0 = null;
    switch(closureid) {
      case 3:
      ei_2_0 = MatchAllClauses(args,env,globals);
      if(ei_2_0 != KStream.theEmptyStream) {
        if(!Object.ReferenceEquals(exp, LispSymbols.CallXOperator))
          result = BuildResult(env.adjoin((Frame)ei_2_0.getHead()),globals);
        else
          result = ei_2_0.flatmap(new GenericInternalFunction(this,7,globals));
      }
        break;
      case 2:
      ei_2_0 = MatchTwoArgs(args,env,globals);
      if(ei_2_0 != KStream.theEmptyStream)
        result = LookupFirst(env.adjoin((Frame)ei_2_0.getHead()),globals);
        break;
      case 1:
      ei_2_0 = MatchPairArgs(args,env,globals);
      if(ei_2_0 != KStream.theEmptyStream)
        result = ApplyRuleSet(env.adjoin((Frame)ei_2_0.getHead()),globals);
        break;
      case 4:
      ei_2_0 = BindSingle(args,env,globals);
      if(ei_2_0 != KStream.theEmptyStream)
        result = Run(env.adjoin((Frame)ei_2_0.getHead()),globals);
        break;
      case 0:
      ei_2_0 = BindFirst(args,env,globals);
      if(ei_2_0 != KStream.theEmptyStream)
        result = DefineRules(env.adjoin((Frame)ei_2_0.getHead()),globals);
        break;
    }
    if(ei_2_0 == KStream.theEmptyStream)
      if(Object.ReferenceEquals(exp, LispSymbols.CallXOperator))
        result = KStream.theEmptyStream;
      else if(exp is SymbolAtom)
        result = exp;
      else throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
      return result;
    }
  }
}
