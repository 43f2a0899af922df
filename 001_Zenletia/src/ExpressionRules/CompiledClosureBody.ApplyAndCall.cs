/*
 * Runs compiled closure bodies and the continuations they chain through, with both selected by
 * integer code. `apply` uses `closureid` to choose a matcher. It runs the matcher against the call
 * arguments in the captured environment, then evaluates the body in an environment extended with
 * the match's frame. `call` is the continuation dispatcher used by `GenericInternalFunction`: each
 * label either gates a stored stream on a truth value or forwards to a match or bind step. The
 * step's inputs are unpacked from the `state` array by fixed positions. The label number and the
 * `state` array's layout passed to `GenericInternalFunction` must agree with the casts in the
 * matching case of `call`.
 */
using System ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils ;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Type = System.Type;

namespace Zenletia.ExpressionRules

{
  public partial class CompiledClosureBody:ClosureAtom
  {
    /// <summary>
    /// Selects the matcher and body pair in `apply`: 0 is field declarations with `Run`, 1 is query
    /// rules with `RunRuleDefinitions`.
    /// </summary>
    private int closureid=0;

    /// <summary>
    /// The environment goes to the base class, and `apply` and `call` later read it back as `env`.
    /// </summary>
    public CompiledClosureBody(int cid,Environment env,Globals globals):base(env)
    {
      this.closureid=cid;
    }

    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
      Flowable returnvalue=null;
      Flowable q=null;

      // For any `closureid` other than 0 or 1, no case runs and `q` stays null.
      switch (closureid)
      {
        case 0:
          // The result is a stream of frames, or `KStream.theEmptyStream` when the arguments don't
          // match.
          q=MatchFieldDeclaration(args,env,globals);
          // Without braces, the `else` binds to the inner `if`, so both branches run only on a
          // match. A plain call uses only the head frame. A `CallXOperator` call flat-maps label
          // 21 over the whole stream, so the body runs once per matching frame.
          if (q!=KStream.theEmptyStream)
          if(exp!=SymbolAtoms.CallXOperator) returnvalue=Run(env.adjoin((Frame)q.getHead()),globals);
          else returnvalue=q.flatmap(new GenericInternalFunction(this,21,new object[]{globals}));

          break;
        case 1:
          // Same pattern as case 0, but for rule evaluation; the `CallXOperator` path uses
          // continuation label 47.
          q=EvaluateQueryRule(args,env,globals);
          if (q!=KStream.theEmptyStream)
          if(exp!=SymbolAtoms.CallXOperator) returnvalue=RunRuleDefinitions(env.adjoin((Frame)q.getHead()),globals);
          else returnvalue=q.flatmap(new GenericInternalFunction(this,47,new object[]{globals}));

          break;
      }

      // On no match, a `CallXOperator` call yields the empty stream. A symbol `exp` is returned as
      // is, and anything else throws with `exp`'s text, or "Out of the language" when `exp` is
      // null.
      if(q==KStream.theEmptyStream)
      if(exp==SymbolAtoms.CallXOperator)returnvalue=KStream.theEmptyStream;
      else
      if(exp is SymbolAtom)returnvalue=exp;
      else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
      return returnvalue;
    }

    /// <summary>
    /// `label` picks the step, `state` holds the values captured when the continuation was built,
    /// and `arg` is the value being passed on.
    /// </summary>
    public override Flowable call(int label,Object[] state,Sexp arg)
    {
      Flowable returnvalue=null;

      switch(label)
      {
        // Gate labels: if `arg` is anything but `Globals.FALSE`, the stored stream `state[0]` is
        // passed on; otherwise the result is the empty stream. For example, a FALSE test result
        // ends that branch with no answers.
        case 0: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        // Frame-forwarding labels: `state` is {pattern, environment, globals}, and `arg` is the
        // frame to extend.
        case 1: returnvalue=MatchEmptyKeyword((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        // Segment labels ignore `arg`: all four inputs come from `state`, with the frame in
        // `state[1]`.
        case 2: returnvalue=ExtendWithSegments((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 3: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 4: returnvalue=MatchNotKeyword((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 5: returnvalue=DispatchFrameSegment((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 6: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 7: returnvalue=BindFourBindings((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 8: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 9: returnvalue=MatchSingleFunctor((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 10: returnvalue=BindFourFields((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 11: returnvalue=DispatchSegment((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 12: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 13: returnvalue=BindParts2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 14: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 15: returnvalue=MatchVerticalText((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 16: returnvalue=BindParts((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 17: returnvalue=MatchSegmentFallback((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 18: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 19: returnvalue=MatchLastFieldDecl((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 20: returnvalue=MatchModifiersThenRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        // Continuation for closure 0's `CallXOperator` path. Each frame in the stream `arg` is
        // adjoined onto the captured `env`, and `Run` is evaluated in the result. The intermediate
        // environment is kept in the static `InternalFunction.addjoinresult`, so it is shared with
        // every other user of that field.
        case 21: InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          returnvalue=Run(InternalFunction.addjoinresult,(Globals)state[0]);break;
        case 22: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 23: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 24: returnvalue=EvaluateDeferred((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 25: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 26: returnvalue=MatchEndMarker((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 27: returnvalue=ExtendSingleBinding((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 28: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 29: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 30: returnvalue=EvaluateAlternatives((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 31: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 32: returnvalue=MatchUnitKeyword((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 33: returnvalue=ExtendAndEvaluate((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 34: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 35: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 36: returnvalue=MatchFirstTail((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 37: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 38: returnvalue=MatchBoundPairTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 39: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 40: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 41: returnvalue=MatchAndVerify((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
        case 42: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 43: returnvalue=MatchBindingPair((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 44: if(Globals.FALSE!=arg)returnvalue=(Flowable)state[0]; else return KStream.theEmptyStream; break;
        case 45: returnvalue=EvaluateSingleClause((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        case 46: returnvalue=EvaluateQueryRuleTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
        // Continuation for closure 1's `CallXOperator` path, the same as label 21 but running
        // `RunRuleDefinitions`.
        case 47: InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          returnvalue=RunRuleDefinitions(InternalFunction.addjoinresult,(Globals)state[0]);break;
        // An unrecognized label leaves `returnvalue` null.
        default:break;
      }

      return returnvalue;
    }
  }
}
