/*
 * Part of a rule closure that runs pattern matching and evaluation as lazy streams. A step yields
 * a frame of bindings when it succeeds, or KStream.theEmptyStream when it has nothing to yield.
 * The small helpers each extend a frame with a binding, or return either the frame or the empty
 * stream depending on the shape of a list. The call method is the one re-entry point for deferred
 * work. Promises and internal functions built with this closure, a numeric label and a captured
 * state array all come back through it, and the label picks the step to run. Several labels
 * interleave one alternative's stream with a promise for the next, so alternatives are merged
 * lazily.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	
	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Passes exp as both the expression and the iseg argument, so the segment is bound over
		/// the whole of exp.
		/// </summary>
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return  BindSegmentInFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds TranslationSymbols.S2 to a SegmentAtom built from exp with Compound.nil as its
		/// second part. iseg takes no part in the binding.
		/// </summary>
		public Flowable BindSegmentInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// addBinding's result is what comes back to the caller; the assignment only changes
			// the local parameter.
			return  cframe = cframe.addBinding(new Binding(TranslationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ApplyAfterFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper's result replaces exp. When it is non-null, it is read as a Compound and
			// only its cdr is checked. A null result yields no frames.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NativeKeyword)) != null) return  ReturnFrameIfNil2(((Compound) exp).cdr, cframe, env, globals);
			else return  KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when nothing is left. For example, a nil cdr returns cframe unchanged,
		/// while any remaining element yields the empty stream.
		/// </summary>
		public Flowable ReturnFrameIfNil2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) return  cframe;
			else return  KStream.theEmptyStream;
		}

		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty PairFrame rather than an incoming frame, so the result holds
			// only this one binding.
			Frame dframe = PairFrame.nil;
			// Accepts exactly one element. For (x), NameSymbol is bound to x. For () or (x y), the
			// empty stream is returned.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				dframe = dframe.addBinding(new Binding(TranslationSymbols.NameSymbol, (Flowable) exp.car));
				return  dframe;
			}
			else return  KStream.theEmptyStream;
		}

		public Flowable ApplyCrossedArguments(Environment env, Globals globals)
		{
			// Looks up GeneralNameCorrection and applies it to one argument. That argument is the
			// value of NameSymbol crossed with Compound.consFunc, starting from Compound.nil. Both
			// variables must already be bound in env, for example by BindSingleArgument.
			return  env.lookupVariable(TranslationSymbols.GeneralNameCorrection).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// The state array must hold the values in the exact order each case casts them, matching
		/// the array given when the promise or internal function was built. arg is the value
		/// delivered by the stream. A label with no case returns default(Flowable).
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable __result__ = default(Flowable);
			switch (label)
			{
				
				
				
				case 0:
					// In labels of this shape, arg is the frame produced by the previous step.
					// state holds the expression, environment and globals, in that order.
					__result__ = BindSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 1:
					// In labels of this shape, state[0] is a list and only its cdr is passed on,
					// so each round moves one element further along it.
					__result__ = ExtendSegment(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 2:
					__result__ = MatchSecondAlternative((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 3:
					// Yields the first alternative's frames interleaved with a promise for label
					// 2. The second alternative is built only when the stream reaches it, and it
					// receives the same four captured values.
					__result__ = MatchFirstAlternative((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3])).interleave(new GenericPromise(this, 2, new object[]{(Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3])}));
					break;
				
				
				case 4:
					// Chains into label 3, so the three alternatives (MatchAlternatives,
					// MatchFirstAlternative and MatchSecondAlternative) are merged by nested
					// interleaving.
					__result__ = MatchAlternatives((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3])).interleave(new GenericPromise(this, 3, new object[]{(Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3])}));
					break;
				
				
				case 5:
					__result__ = BindNextSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 6:
					__result__ = ExtendNextSegment(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 7:
					// EvaluateInterleaved's alternative after the private form: the static form.
					__result__ = DispatchMatch((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 8:
					__result__ = BindRemainingSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 9:
					__result__ = ExtendRemainingSegment(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 10:
					__result__ = ReduceConstantArg(arg, (Environment) (state[0]), (Globals) (state[1]));
					break;
				
				
				case 11:
					__result__ = ReduceConditionalBranch(arg, (Environment) (state[0]), (Globals) (state[1]));
					break;
				
				
				case 12:
					__result__ = BindQuerySegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 13:
					__result__ = ExtendQuerySegment(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 14:
					__result__ = DispatchCheckedForm((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 15:
					// Same pattern as labels 3 and 4, with label 14's DispatchCheckedForm as the
					// deferred alternative.
					__result__ = DispatchForm((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3])).interleave(new GenericPromise(this, 14, new object[]{(Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3])}));
					break;
				
				
				case 16:
					__result__ = BindAllSegmentsFrom((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 17:
					__result__ = EvaluateSegmentsWithPromise(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 18:
					__result__ = MatchBoundToken((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 19:
					__result__ = EvaluateSingleElementList((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 20:
					__result__ = AddValueFrameBinding((Sexp) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 21:
					__result__ = BindAllSegments((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 22:
					__result__ = EvaluateSegmentsInterleaved(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 23:
					// Acts as a filter. Any value other than Globals.FALSE passes the captured
					// state[0] (a frame) through, and FALSE drops it. Labels 25, 27, 30 and 42
					// follow the same rule.
					if (arg != Globals.FALSE) __result__ = (Flowable) (state[0]);
					else return  KStream.theEmptyStream;
					break;
				
				
				case 24:
					__result__ = BindSuffixSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 25:
					if (arg != Globals.FALSE) __result__ = (Flowable) (state[0]);
					else return  KStream.theEmptyStream;
					break;
				
				
				case 26:
					__result__ = BindSegmentFromStart((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 27:
					if (arg != Globals.FALSE) __result__ = (Flowable) (state[0]);
					else return  KStream.theEmptyStream;
					break;
				
				
				case 28:
					__result__ = BindExpression2((Sexp) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 29:
					__result__ = MatchCompoundSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 30:
					if (arg != Globals.FALSE) __result__ = (Flowable) (state[0]);
					else return  KStream.theEmptyStream;
					break;
				
				
				case 31:
					Flowable temp = default(Flowable);
					// Evaluates in the captured environment extended with the incoming frame, so
					// the test sees that frame's bindings.
					temp = ExecuteEvaluation(((Environment) (state[0])).adjoin((Frame) arg), (Globals) (state[1]));
					// Three outcomes follow. An empty result gives no frames. A single result
					// keeps the frame unless it is Globals.FALSE. A longer stream is flat-mapped
					// through label 30, which yields the frame once for each non-FALSE value.
					if (temp == KStream.theEmptyStream) __result__ = KStream.theEmptyStream;
					else if (temp.isSingletonStream())
						{
							// Returns straight away, skipping the shared return at the end of
							// call.
							if (temp != Globals.FALSE) return  arg;
							else return  KStream.theEmptyStream;
						}
						else return  temp.flatmap(new GenericInternalFunction(this, 30, new object[]{arg}));
					break;
				
				
				case 32:
					__result__ = MatchSegmentTail((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 33:
					__result__ = MatchSegmentElements(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 34:
					__result__ = BindSegmentFrame((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 35:
					__result__ = ExpandSegmentLoop(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 36:
					__result__ = MatchQuoteKeyword((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 37:
					__result__ = BindTypeSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 38:
					__result__ = ExtendTypeSegment(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 39:
					__result__ = MatchTypeExpression((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 40:
					__result__ = BindTypeSegmentTail((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 41:
					__result__ = InterleaveQueryPromise((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				
				
				case 42:
					if (arg != Globals.FALSE) __result__ = (Flowable) (state[0]);
					else return  KStream.theEmptyStream;
					break;
				
				
				case 43:
					Flowable temp2 = default(Flowable);
					// Same three-way test as label 31, but it runs ExecuteQueryCall and uses label
					// 42 as the per-value filter.
					temp2 = ExecuteQueryCall(((Environment) (state[0])).adjoin((Frame) arg), (Globals) (state[1]));
					if (temp2 == KStream.theEmptyStream) __result__ = KStream.theEmptyStream;
					else if (temp2.isSingletonStream())
						{
							if (temp2 != Globals.FALSE) return  arg;
							else return  KStream.theEmptyStream;
						}
						else return  temp2.flatmap(new GenericInternalFunction(this, 42, new object[]{arg}));
					break;
				
				
				case 44:
					__result__ = MatchSegmentAll((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 45:
					__result__ = BuildSegmentFlow((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 46:
					__result__ = ReduceCondition((Sexp) arg, (Environment) (state[0]), (Globals) (state[1]));
					break;
				
				
				case 47:
					__result__ = EvaluateWhenFalse((Sexp) arg, (Environment) (state[0]), (Globals) (state[1]));
					break;
				
				
				case 48:
					__result__ = MatchPremises((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				
				case 49:
					__result__ = MatchSequence(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				
				case 50:
					// Stores the extended environment in the static
					// InternalFunction.addjoinresult, which every caller shares, before running
					// the query with it. The frame is taken from the head of arg, not from arg
					// itself.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					__result__ = ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				
			}
			return  __result__;
		}
		/// <summary>
		/// Set once by the constructor from cid.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env is handed to the ClosureAtom base. globals is not kept by this constructor; call
		/// receives it through the state arrays instead.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
	}
}
