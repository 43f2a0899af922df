/*
 * Implements a closure atom with four nearly identical variants, chosen by closureid, that split
 * an argument list into a prefix and a trailing functor expression and then run a procedure over
 * the pieces. apply starts a Run method, which scans the list from an empty frame. The Evaluate
 * chain binds Prefix and Rest in a frame, and a lazy promise keyed by an even label resumes the
 * scan later through call. Each frame is adjoined to the closure environment and passed to a
 * Collect method. For the first frame this happens directly; otherwise a flatmap keyed by an odd
 * label re-enters call.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// The environment given to the base constructor is the env that apply and call later extend
	/// with frames.
	/// </summary>
	public class RelationClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region global variables
		/// <summary>
		/// Selects the variant apply runs: 3 query, 2 goal list, 1 pair, 0 triple. Any other value
		/// matches no case and leaves both results null, so apply returns null.
		/// </summary>
		int closureid = 0;
		#endregion
		#region methods

		/// <summary>
		/// Resumes work deferred by promises and flatmap callbacks: the label picks the step, and
		/// state holds the values captured when the callback was made. Even labels continue a
		/// segment scan. Odd labels adjoin the frame at the head of arg to the closure environment
		/// and collect results from it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					// state is {exp, iseg, frame, env, globals} from EvaluateTripleSegments.
					// Taking cdr steps past the position that already matched. state[2] is the
					// frame from before Prefix was bound, so the resumed scan binds a fresh
					// Prefix.
					result = EvaluateTripleSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
				case 1:
					// The adjoined environment is stored in InternalFunction.addjoinresult and
					// then handed to CollectTripleResults, which reads the frame's bindings
					// through it; state[0] is the globals captured in apply.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); result = CollectTripleResults(InternalFunction.addjoinresult, (Globals)(state[0])); break;
				case 2:
					// Same resumption as label 0 for the pair variant, with state built by
					// EvaluatePairSegments.
					result = EvaluatePairSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
				case 3:
					// Pair counterpart of label 1.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); result = CollectPairResults(InternalFunction.addjoinresult, (Globals)(state[0])); break;
				case 4:
					// Same resumption for the goal-list variant, with state from
					// EvaluateGoalSegments.
					result = EvaluateGoalSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
				case 5:
					// Goal counterpart of label 1.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); result = CollectGoalResults(InternalFunction.addjoinresult, (Globals)(state[0])); break;
				case 6:
					// Same resumption for the query variant, with state from EvaluateSegments.
					result = EvaluateSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4])); break;
				case 7:
					// Query counterpart of label 1.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead())); result = CollectResults(InternalFunction.addjoinresult, (Globals)(state[0])); break;
			}
			// Stays null for a label outside 0 to 7.
			return result;
		}
		
		/// <summary>
		/// cid is stored in closureid and fixes the variant for the closure's lifetime.
		/// </summary>
		public RelationClosure(int cid, Environment env, Globals globals)
			: base(env)
		{closureid = cid;
			
		} // closure body end

		
		/**
		 * Description :
		 * Applies the closure to the given expression or stream of.
		 * expressions typically representing the arguments of the closure.
		 */
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// tempVar keeps the frame stream from the Run method, because the empty-stream check
			// after the switch needs it.
			Flowable renamed = null;
			Flowable tempVar = null;
			switch(closureid)
			{
				case 3:
					tempVar = RunQuery(args, env, globals);
					// A result other than the shared empty stream means some split of args
					// matched.
					if (!ReferenceEquals(tempVar, KStream.theEmptyStream))
					{
						// Unless every solution is requested, only the first frame is used: it is
						// adjoined and collected at once. For AllSolutions, flatmap routes each
						// frame through label 7 of call, which does the same per frame.
						if (!ReferenceEquals(exp, Symbols.AllSolutions))
							renamed = CollectResults(env.adjoin((Frame)tempVar.getHead()), globals);
						else
							renamed = tempVar.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface) this, 7, new object[]{globals}));
					}
 break;
				case 2:
					tempVar = RunGoalList(args, env, globals);
					if (!ReferenceEquals(tempVar, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, Symbols.AllSolutions))
							renamed = CollectGoalResults(env.adjoin((Frame)tempVar.getHead()), globals);
						else
							renamed = tempVar.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface) this, 5, new object[]{globals}));
					}
 break;
				case 1:
					tempVar = RunPairQuery(args, env, globals);
					if (!ReferenceEquals(tempVar, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, Symbols.AllSolutions))
							renamed = CollectPairResults(env.adjoin((Frame)tempVar.getHead()), globals);
						else
							renamed = tempVar.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface) this, 3, new object[]{globals}));
					}
 break;
				case 0:
					tempVar = RunTripleQuery(args, env, globals);
					if (!ReferenceEquals(tempVar, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, Symbols.AllSolutions))
							renamed = CollectTripleResults(env.adjoin((Frame)tempVar.getHead()), globals);
						else
							renamed = tempVar.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface) this, 1, new object[]{globals}));
					}
 break;
			}
			// No split matched. AllSolutions gets the empty stream. Otherwise a symbol exp is
			// returned unchanged. Anything else raises an error whose message is exp's text, or a
			// fixed message when exp is null.
			if (ReferenceEquals(tempVar, KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, Symbols.AllSolutions))
					renamed = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom) renamed = exp; else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(ReferenceEquals(exp, null)?"Out of the language":(exp.ToString()));
			}
			return renamed;
		} // Function body end

		/// <summary>
		/// Starts with an empty frame and the whole list as both the start of the prefix and the
		/// current position, so Prefix begins empty.
		/// </summary>
		public Flowable RunQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateSegments(exp, exp, cframe, env, globals);
		} // Function body end

		/// <summary>
		/// Walks exp position by position while iseg stays at the list's start, and binds Prefix to
		/// the segment between them. Only a position holding exactly one element can match. For
		/// example, with (a b (f x)) the first two positions give the empty stream, and the third
		/// binds Prefix over a b and checks (f x).
		/// </summary>
		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Saved before Prefix is added, so a resumed scan starts again from the caller's
			// frame.
			Frame newcframe = cframe;
			Flowable ret = null;
			// setEnd in the loop header moves this segment's end. It runs after exp = exp.cdr, so
			// the end becomes the new position, not the old one.
			SegmentAtom oldaccum = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Prefix, (Flowable)oldaccum));
			for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, oldaccum.setEnd(exp))
			{
				// On the first match, the result is interleaved with a promise for label 6, which
				// continues the scan past this position. Later positions are not visited here.
				if (!ReferenceEquals(ret = EvaluateSingle(exp, cframe, env, globals), KStream.theEmptyStream))
						return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 6, new object[]{exp, iseg, newcframe, env, globals}));
			}
			// Reached when no position matched, including when exp starts empty. Because exp is
			// now nil, EvaluateSingle returns the empty stream.
			return EvaluateSingle(exp, cframe, env, globals);
		} // Function body end

		public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only when exactly one element remains, so only the last element of the list can
			// be the functor expression.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return EvaluateFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the check against Functor failed.
			// Otherwise the result is used as a compound whose cdr is the body.
			if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor), null))
				return EvaluateBody(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendFrameWithRest(exp, exp, cframe, env, globals);
		} // Function body end

		public Flowable ExtendFrameWithRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest spans from the body's start to the end of the list, e.g. (x y) when the checked
			// expression is (f x y). The extended frame is the returned value.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		} // Function body end

		/// <summary>
		/// Requires an environment with the matched frame adjoined, since Prefix and Rest are read
		/// as variables. QueryProcedure is applied to Prefix turned into a list via appendFunc, and
		/// all its solutions are forced. The executing wrapper built around Result is then applied
		/// to Functor's value on Rest, consed onto nil, again with all solutions forced.
		/// </summary>
		public Flowable CollectResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.QueryProcedure).apply(
				env.lookupVariable(Symbols.Prefix).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
				null, globals))).forceAllSolutions();
			// This result is forced only for its effects. The method returns Result, not the
			// wrapper's output.
			MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(
				env.lookupVariable(Symbols.Functor).apply(
					env.lookupVariable(Symbols.Rest).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
					null, globals).cross((InternalFunction)(Compound.consFunc), Compound.nil),
				null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		} // Function body end

		/// <summary>
		/// Goal-list variant of RunQuery, starting from an empty frame.
		/// </summary>
		public Flowable RunGoalList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateGoalSegments(exp, exp, cframe, env, globals);
		} // Function body end

		/// <summary>
		/// Same scan as EvaluateSegments. On a match the promise carries label 4, which re-enters
		/// this method one position further on.
		/// </summary>
		public Flowable EvaluateGoalSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable ret = null;
			SegmentAtom oldaccum = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Prefix, (Flowable) oldaccum));
			for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, oldaccum.setEnd(exp))
			{
				// Only the first matching position is returned here; the promise covers the rest.
				if (!ReferenceEquals(ret = EvaluateGoalSingle(exp, cframe, env, globals), KStream.theEmptyStream))
						return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 4, new object[]{exp, iseg, newcframe, env, globals}));
			}
			return EvaluateGoalSingle(exp, cframe, env, globals);
		} // Function body end

		public Flowable EvaluateGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// As in EvaluateSingle, only a one-element remainder can match.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return EvaluateGoalFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluateGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A failed functor check yields the empty stream, so that position does not match.
			if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor), null))
				return EvaluateGoalBody(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluateGoalBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendGoalFrame(exp, exp, cframe, env, globals);
		} // Function body end

		public Flowable ExtendGoalFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to the whole goal body.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		} // Function body end

		/// <summary>
		/// Same steps as CollectResults, but the prefix list is given to GoalProcedure.
		/// </summary>
		public Flowable CollectGoalResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.GoalProcedure).apply(
				env.lookupVariable(Symbols.Prefix).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
				null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(
				env.lookupVariable(Symbols.Functor).apply(
					env.lookupVariable(Symbols.Rest).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
					null, globals).cross((InternalFunction)(Compound.consFunc), Compound.nil),
				null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		} // Function body end

		/// <summary>
		/// Pair variant of RunQuery, starting from an empty frame.
		/// </summary>
		public Flowable RunPairQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluatePairSegments(exp, exp, cframe, env, globals);
		} // Function body end

		/// <summary>
		/// Same scan as EvaluateSegments. A match is interleaved with a promise for label 2.
		/// </summary>
		public Flowable EvaluatePairSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable ret = null;
			SegmentAtom oldaccum = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Prefix, (Flowable) oldaccum));
			for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, oldaccum.setEnd(exp))
			{
				if (!ReferenceEquals(ret = EvaluatePairSingle(exp, cframe, env, globals), KStream.theEmptyStream))
						return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 2, new object[]{exp, iseg, newcframe, env, globals}));
			}
			return EvaluatePairSingle(exp, cframe, env, globals);
		} // Function body end

		public Flowable EvaluatePairSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element remainder can match.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return EvaluatePairFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluatePairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A failed functor check yields the empty stream.
			if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor), null))
				return EvaluatePairBody(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluatePairBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendPairFrame(exp, exp, cframe, env, globals);
		} // Function body end

		public Flowable ExtendPairFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to the whole pair body.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		} // Function body end

		/// <summary>
		/// Same steps as CollectResults, but the prefix list is given to PairProcedure.
		/// </summary>
		public Flowable CollectPairResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.PairProcedure).apply(
				env.lookupVariable(Symbols.Prefix).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
				null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(
				env.lookupVariable(Symbols.Functor).apply(
					env.lookupVariable(Symbols.Rest).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
					null, globals).cross((InternalFunction)(Compound.consFunc), Compound.nil),
				null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		} // Function body end

		/// <summary>
		/// Triple variant of RunQuery, starting from an empty frame.
		/// </summary>
		public Flowable RunTripleQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateTripleSegments(exp, exp, cframe, env, globals);
		} // Function body end

		/// <summary>
		/// Same scan as EvaluateSegments. A match is interleaved with a promise for label 0.
		/// </summary>
		public Flowable EvaluateTripleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable ret = null;
			SegmentAtom oldaccum = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.Prefix, (Flowable) oldaccum));
			for (; !ReferenceEquals(exp, Compound.nil); exp = exp.cdr, oldaccum.setEnd(exp))
			{
				if (!ReferenceEquals(ret = EvaluateTripleSingle(exp, cframe, env, globals), KStream.theEmptyStream))
						return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((DelayedCallInterface) this, 0, new object[]{exp, iseg, newcframe, env, globals}));
			}
			return EvaluateTripleSingle(exp, cframe, env, globals);
		} // Function body end

		public Flowable EvaluateTripleSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element remainder can match.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
				return EvaluateTripleFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluateTripleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A failed functor check yields the empty stream.
			if (!ReferenceEquals(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Functor), null))
				return EvaluateTripleBody(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // Function body end

		public Flowable EvaluateTripleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtendTripleFrame(exp, exp, cframe, env, globals);
		} // Function body end

		public Flowable ExtendTripleFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to the whole triple body.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		} // Function body end

		/// <summary>
		/// Same steps as CollectResults, but the prefix list is given to TripleProcedure.
		/// </summary>
		public Flowable CollectTripleResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.TripleProcedure).apply(
				env.lookupVariable(Symbols.Prefix).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
				null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound(Symbols.Executing, Compound.nil), env.lookupVariable(Symbols.Result)).apply(
				env.lookupVariable(Symbols.Functor).apply(
					env.lookupVariable(Symbols.Rest).cross((InternalFunction)(Compound.appendFunc), Compound.nil),
					null, globals).cross((InternalFunction)(Compound.consFunc), Compound.nil),
				null, globals).forceAllSolutions();
			// Returns the value stored as Result by the first step, read back from the
			// environment.
			return env.lookupVariable(Symbols.Result);
		} // Function body end
	}
	#endregion
} // namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
