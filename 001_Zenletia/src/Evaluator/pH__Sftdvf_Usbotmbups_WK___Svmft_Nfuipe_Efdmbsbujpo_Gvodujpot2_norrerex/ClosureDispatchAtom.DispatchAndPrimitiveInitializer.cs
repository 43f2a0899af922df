/*
 * Implements a closure that evaluates matching and rule code as lazy streams of frames. apply
 * picks one of five bodies by closure id, binds the arguments into a frame, adds that frame to the
 * environment, and runs the body. Deferred steps are stored as GenericPromise objects that carry a
 * numeric label and a state array. The evaluator later hands each one back through call, which
 * unpacks the array according to the label and resumes the matching method. Keyword guards return
 * either the incoming frame or the empty stream, so failed matches drop out of the interleaved
 * result.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex {
  public partial class ClosureDispatchAtom : ClosureAtom {
    /// <summary>
    /// Builds a stream that alternates the results of the second-keyword guard with those of the
    /// first-keyword guard. The first guard runs only when the promise is forced. Label 0 in the
    /// promise makes call send the same four values, in the same order, back to GuardFirstKeyword.
    /// </summary>
    public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame frmno = cframe;
      Flowable head = this.GuardSecondKeyword(exp, cframe, env, globals);

      // The state array order (exp, frame, env, globals) must match the casts in call's case 0.
      // Reordering either side makes those casts fail at runtime.
      return head.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] {
        (object)exp, 
        (object)frmno, 
        (object)env, 
        (object)globals
      }));
    }

    /// <summary>
    /// Succeeds only when exp is equalp to one fixed builtin. On success the incoming frame itself
    /// is returned as the result. On failure the shared empty stream is returned, and callers
    /// detect that by reference comparison.
    /// </summary>
    public Flowable GuardFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if(!(exp.equalp((Sexp)Builtins.z150643))) {
        return (Flowable)KStream.theEmptyStream;
      }
      else {
        return (Flowable)cframe;
      }
    }

    /// <summary>
    /// Same shape as GuardFirstKeyword but tests a different builtin. EvaluateInterleaved combines
    /// the two guards.
    /// </summary>
    public Flowable GuardSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if(!(exp.equalp((Sexp)Builtins.m50642))) {
        return (Flowable)KStream.theEmptyStream;
      }
      else {
        return (Flowable)cframe;
      }
    }

    /// <summary>
    /// Resumes a deferred step: label picks the target method, state holds the values captured when
    /// the promise was made, and arg is the value produced by the previous stage. Four-element
    /// arrays hold (exp, frame, env, globals). Five-element arrays start with a list whose cdr is
    /// passed on, so the step advances one element, followed by another Compound, a frame, env and
    /// globals. Three-element arrays hold a Compound, env and globals, with arg cast to the frame.
    /// Two-element arrays hold env and globals, with arg as the value to work on.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch (label) {
        case 0:
          result = this.GuardFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 1:
          result = this.MatchSeparatorToken((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 2:
          result = this.MatchSegmentBindings(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 3:
          result = this.MatchInterleavedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 4:
          result = this.MatchSequenceFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 5:
          result = this.ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 6:
          result = this.ReduceNegatedCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 7:
          result = this.ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 8:
          // Filter step: any value other than the Globals.FALSE object passes, and the flowable
          // saved in state[0] becomes the result. FALSE ends this branch with the empty stream.
          // The test compares references, so only that exact object counts as false.
          if((object)arg != (object)Globals.FALSE) {
            result = (Flowable)state[0];
          }
          else {
            return (Flowable)KStream.theEmptyStream;
          }

          break;
        case 9:
          result = this.MatchSegmentsFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 10:
          result = this.InterleaveBranchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 11:
          result = this.CheckConditionConstant(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 12:
          result = this.ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 13:
          result = this.BindSegmentValueFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 14:
          result = this.BindSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 15:
          result = this.InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 16:
          result = this.ReduceConditionStrict(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 17:
          result = this.ReduceCondition2(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 18:
          result = this.MatchOnlyKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 19:
          result = this.KeepFalseValue(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 20:
          result = this.ResolveConditionalPattern(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 21:
          // Same filter as label 8, used by a different promise.
          if((object)arg != (object)Globals.FALSE) {
            result = (Flowable)state[0];
          }
          else {
            return (Flowable)KStream.theEmptyStream;
          }

          break;
        case 22:
          result = this.BindSegmentExpression((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 23:
          result = this.MatchLeadingKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 24:
          result = this.KeepFalseOrArgumentAlt(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 25:
          result = this.ApplyIfFalseWithCross(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 26:
          result = this.KeepFalseOrArgument(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 27:
          result = this.ResolveIfFalseWithLookup(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 28:
          result = this.EvaluateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 29:
          result = this.CoerceCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 30:
          result = this.ReduceCondition3(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 31:
          result = this.m50940((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 32:
          result = this.z150943(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 33:
          result = this.m50942(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 34:
          // Same filter as labels 8 and 21.
          if((object)arg != (object)Globals.FALSE) {
            result = (Flowable)state[0];
          }
          else {
            return (Flowable)KStream.theEmptyStream;
          }

          break;
        case 35:
          result = this.z150941((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 36:
          result = this.m50936((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 37:
          result = this.m50962(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 38:
          result = this.z150961(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 39:
          result = this.z150965(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 40:
          result = this.m50980(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 41:
          result = this.z150979(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 42:
          result = this.z150983(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 43:
          result = this.m50982(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 44:
          result = this.OnThirdCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 45:
          result = this.OnSecondCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
        case 46:
          result = this.OnFirstCondition(arg, (Environment)state[0], (Globals)state[1]);
          break;
      }

      // A label outside 0–46 matches no case, so null is returned.
      return result;
    }

    /// <summary>
    /// Chooses which of the bodies apply runs; only the constructor sets it.
    /// </summary>
    private int closureid = 0;

    /// <summary>
    /// cid selects the body in apply, and env is handed to the base ClosureAtom.
    /// </summary>
    public ClosureDispatchAtom(int cid, Environment env, Globals globals) : base(env) {
      this.closureid = cid;
    }

    /// <summary>
    /// Each case first runs a binder that matches args against that closure's parameter shape. When
    /// the binder's stream is not empty, its head is cast to a Frame and adjoined to env, so the
    /// body sees the bindings. For example, closure id 2 binds through BindSingleArgument and then
    /// runs ApplyConsOfSegments in the extended environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable formals = null;
      switch (this.closureid) {
        case 3:
          formals = this.m50956(args, env, globals);

          // A failed binding is recognised by reference equality with the shared empty stream. In
          // that case result stays null here and the fallback below sets it.
          if((object)formals != (object)KStream.theEmptyStream) {
            result = this.m50954(env.adjoin((Frame)(object)formals.getHead()), globals);
          }

          break;
        case 2:
          formals = this.BindSingleArgument(args, env, globals);

          if((object)formals != (object)KStream.theEmptyStream) {
            result = this.ApplyConsOfSegments(env.adjoin((Frame)(object)formals.getHead()), globals);
          }

          break;
        case 4:
          formals = this.BindFourParts(args, env, globals);

          if((object)formals != (object)KStream.theEmptyStream) {
            result = this.EvaluateDefinitions(env.adjoin((Frame)(object)formals.getHead()), globals);
          }

          break;
        case 1:
          formals = this.BindSevenParts(args, env, globals);

          if((object)formals != (object)KStream.theEmptyStream) {
            result = this.Dispatch(env.adjoin((Frame)(object)formals.getHead()), globals);
          }

          break;
        case 0:
          formals = this.BindNineArguments(args, env, globals);

          if((object)formals != (object)KStream.theEmptyStream) {
            result = this.RegisterRules(env.adjoin((Frame)(object)formals.getHead()), globals);
          }

          break;
      }

      // Runs only when binding failed. A closureid outside 0–4 leaves formals null, which skips
      // both the bodies and this block, so null is returned.
      if((object)formals == (object)KStream.theEmptyStream) {
        // One catalog symbol turns the failure into an empty result. Any other SymbolAtom is
        // returned as the result unchanged. Everything else, including null, raises
        // UnknownErrorException, with "Out of the language" as the message when exp is null.
        if((object)exp == (object)SymbolCatalog.m51086) {
          result = (Flowable)KStream.theEmptyStream;
        }
        else if((object)exp is SymbolAtom) {
          result = exp;
        }
        else {
          throw new UnknownErrorException((object)exp == null ? "Out of the language" : ((object)exp).ToString());
        }
      }

      return result;
    }
  }

  /// <summary>
  /// Exposes a static hook that receives an environment. Its body is empty, so calling it leaves
  /// env unchanged.
  /// </summary>
  public class PrimitiveInitializer {
    public static void initializeprimitives(Environment env) {
    }
  }
}
