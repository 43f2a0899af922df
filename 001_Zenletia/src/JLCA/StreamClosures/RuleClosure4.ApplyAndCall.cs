/*
 * Applies a rule closure by choosing one of four bodies from the id fixed at construction and
 * handing the arguments to that body's binding helper, which yields a stream of frames. If the
 * stream is not empty, the closure's environment is adjoined with a frame and the matching solver
 * runs. In all-solutions mode, every frame is fed through flatmap to a GenericInternalFunction
 * that calls back into call with a label. call is the single continuation entry: the label picks
 * the step, and the state array carries the values captured when that continuation was built.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.StreamClosures {
public partial class RuleClosure4 : ClosureAtom {
    /// <summary>
    /// Chooses which body apply runs. It is set only by the constructor, and apply has bodies for
    /// ids 0 to 3.
    /// </summary>
    private int closureid = 0;
    
  /// <summary>
  /// arg is the value the stream passes to the continuation, and state holds the captured values in
  /// the order each case unpacks them. Labels outside 0 to 47 match no case and return null.
  /// </summary>
  public override Flowable call(int label, Object[] state, Sexp arg)
  {
    Flowable result = null;
    switch (label)
    {
      // Filter step, shared by labels 0, 1, 2, 8, 18, 26 and 40. Any arg other than FALSE passes
      // on the stream saved in state[0]. FALSE returns the empty stream at once, which drops this
      // branch from the flatmap.
      case 0: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      case 1: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      case 2: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      // Four-value shape: state is (Compound, Environment, Globals) and arg is the current Frame.
      case 3: result = BindPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 4: result = EvaluateFirstGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 5: result = EvaluateTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 6: result = EvaluateQueryBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      // Five-value shape: arg is ignored, and the frame comes from state[2]. Only the cdr of
      // state[0] is passed, so the helper sees the compound without its first element.
      case 7: result = InterleaveGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 8: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      case 9: result = BindFirstBranch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 10: result = EvaluateBranches((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 11: result = SelectAlternatives(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 12: result = AlternativeSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 13: result = ProcessGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 14: result = ConjoinSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 15: result = EvaluateSegment2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 16: result = EvaluateRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 17: result = InterleaveAlternatives(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 18: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      case 19: result = BindTriple((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 20: result = EvaluateClosure((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 21: result = InterleaveDisjuncts(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 22: result = DisjoinBodies((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 23: result = InterleaveBodies(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 24: result = BindSingleton((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      // Labels 25, 36 and 47 are the all-solutions continuations that apply builds for closure ids
      // 1, 2 and 3. Each adjoins the frame at arg's head to env and runs that id's solver with the
      // Globals in state[0]. The adjoined environment is kept in the static
      // InternalFunction.addjoinresult, which is shared by all instances.
      case 25: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
        result = RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 26: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      case 27: result = BindHeadTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 28: result = EvaluateSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 29: result = InterleaveConjuncts(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 30: result = InterleaveFunctorSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 31: result = BindRestSegmentWrapper((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 32: result = InterleaveExpandedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 33: result = ExpandListWrapper((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 34: result = CollectSingletonStream(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 35: result = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      // Continuation for closure id 2, running SolveRelation on each frame in turn.
      case 36: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
        result = SolveRelation(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 37: result = ExecuteWithSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 38: result = InterleaveRemainingSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 39: result = MatchCallSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 40: if (arg != Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
        break;
      case 41: result = MatchTriplePattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 42: result = BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 43: result = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 44: result = MatchElementList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 45: result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 46: result = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      // Continuation for closure id 3, running RunQueryPlan on each frame in turn.
      case 47: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
        result = RunQueryPlan(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
    }
    return result;
  }

/// <summary>
/// cid becomes closureid, and env goes to the base class, where apply reads it as this.@env.
/// </summary>
public RuleClosure4(int cid, Environment env, Globals globals):base(env)

{

closureid = cid;
}

    /// <summary>
    /// args are bound against the closure's parameters. exp picks the mode: AllSolutions runs the
    /// solver once for every frame in the binding stream, and any other value uses only the first
    /// frame. The result is null when closureid has no matching case.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)

{

Flowable result = null;
Flowable ftmp = null;
switch (closureid) {
// The else below binds to the inner if, so both branches run only when the binding stream has
// frames. For example, with id 3 and exp not AllSolutions, only the first frame is adjoined and
// passed to RunQueryPlan. With AllSolutions, flatmap calls call with label 47 for each frame.
case 3: ftmp = EvaluateBody(args, this.@env, globals); 
  if (ftmp != KStream.theEmptyStream)
    if (exp != SymbolCatalog.AllSolutions) result = RunQueryPlan(this.@env.adjoin((Frame)ftmp.getHead()), globals);
    else result = ftmp.flatmap((InternalFunction)new GenericInternalFunction(this, 47, new object[] { globals }));
  break;
// Same shape as id 3, with EvaluateSequence for binding, SolveRelation as the solver and
// continuation label 36.
case 2: ftmp = EvaluateSequence(args, this.@env, globals); 
  if (ftmp != KStream.theEmptyStream)
    if (exp != SymbolCatalog.AllSolutions) result = SolveRelation(this.@env.adjoin((Frame)ftmp.getHead()), globals);
    else result = ftmp.flatmap((InternalFunction)new GenericInternalFunction(this, 36, new object[] { globals }));
  break;
// Same shape again, with EvaluateSequence2, RunQuery and continuation label 25.
case 1: ftmp = EvaluateSequence2(args, this.@env, globals); 
  if (ftmp != KStream.theEmptyStream)
    if (exp != SymbolCatalog.AllSolutions) result = RunQuery(this.@env.adjoin((Frame)ftmp.getHead()), globals);
    else result = ftmp.flatmap((InternalFunction)new GenericInternalFunction(this, 25, new object[] { globals }));
  break;
// Id 0 has no all-solutions branch: exp does not matter here, and Solve runs on the first frame
// only.
case 0: ftmp = BindTwoArgs(args, this.@env, globals); 
  if (ftmp != KStream.theEmptyStream) result = Solve(this.@env.adjoin((Frame)ftmp.getHead()), globals);
  break;
}
// No frames matched, whichever id ran. In all-solutions mode this is an empty stream. A symbol exp
// is returned unchanged as the failure value. Any other exp throws, with its text or "Out of the
// language" when exp is null.
if (ftmp == KStream.theEmptyStream)
  if (exp == SymbolCatalog.AllSolutions) result = KStream.theEmptyStream;
  else if (exp is SymbolAtom) result = exp;
       else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
return result;
}
}
}
