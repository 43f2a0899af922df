/*
 * Pattern matchers and rule bodies for a closure atom. Most are small methods that each check one
 * part of an s-expression. Each returns either an extended Frame (used as a one-result stream) or
 * KStream.theEmptyStream on failure. The rule methods ExpandPatternTemplate, ResolveExecution and
 * EvaluateBranches read one argument from the environment and try a primary matcher, then a
 * fallback. They adjoin the first result frame to the environment and build their value from the
 * bound variables. Segment matchers bind a SegmentAtom to a growing prefix of a list and
 * interleave the match found at one split with lazily computed later ones.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Glo = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	
	public partial class ClosureDispatchAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Enumerates split points of exp: m50832 is bound to the prefix from iseg up to the
		/// current position, and FlatMapRest is tried on the suffix. With exp = (a b c), the
		/// prefixes tried are (), (a), (a b), (a b c), paired with suffixes (a b c), (b c), (c),
		/// ().
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Env env, Glo globals)
		{
			// Keeps the frame from before the segment binding, so the deferred continuation can
			// rebind the segment from scratch.
			Frame mframe = cframe;
			Flowable work = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp;
			temp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds this same temp object, so later setEnd calls also change what the
			// frame's m50832 refers to; the frame is not rebuilt per iteration.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50832, temp));
			while (exp != Compound.nil)
			{
				// The first split that yields any result stops the scan; the remaining splits are
				// left to the promise below.
				if ((work = FlatMapRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise captures the current position, the segment start and the
					// pre-binding frame, so further splits are computed only when the interleaved
					// stream is read past the current results.
					return work.interleave((Zenletia.Kablok.Runtime.utils.GenericPromise) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new Object[]{exp, iseg, mframe, env, globals}));
				}
				exp = exp.cdr;
				// Extends the prefix by one element in place to match the advanced suffix.
				temp.setEnd(exp);
			}
			return FlatMapRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element of exp with ApplyFunctorArgs and chains each resulting frame
		/// through a continuation holding the remaining elements; an empty list yields the empty
		/// stream.
		/// </summary>
		public Flowable FlatMapRest(Compound exp, Frame cframe, Env env, Glo globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyFunctorArgs(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.utils.GenericInternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Env env, Glo globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m50822 to the whole of exp as a segment ending at nil; iseg is not read here, and
		/// the returned frame is the single result.
		/// </summary>
		public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Env env, Glo globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50822, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Succeeds only when exp is a form whose functor is m50820, then matches its argument
		/// list.
		/// </summary>
		public Flowable ApplyFunctorArgs(Sexp exp, Frame cframe, Env env, Glo globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50820)) != null)
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two arguments: the first is bound to z150817, the second to m50816; a
		/// list with fewer than two gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Env env, Glo globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150817, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50816, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Whatever follows the second argument, possibly nothing, becomes the z150815 segment.
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Env env, Glo globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150815, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Rule body: when the z150635 value is a segment starting with an m50798 call of two
		/// arguments, returns that call's second argument (z150795); otherwise composes m50804,
		/// z150805 and m50806 over the m50636 value.
		/// </summary>
		public Flowable ExpandPatternTemplate(Env env, Glo globals)
		{
			// Only the first element of the variable's stream is matched.
			Sexp arg = env.lookupVariable(SymbolCatalog.z150635).getHead();
			Flowable work = null;
			Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from the empty pair frame, so only this pattern's variables end up
			// adjoined.
			if ((work = MatchSegment(arg, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Just the first match frame is used, even if the stream holds more.
				env = env.adjoin((Frame) work.getHead());
				return env.lookupVariable(SymbolCatalog.z150795);
			}
			else if ((work = IdentityFrame(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) work.getHead());
				// Each cross with consFunc and nil wraps a value in a one-element argument list.
				// The innermost call is m50806 applied to (m50636 value); its result is passed to
				// z150805, and that result to m50804.
				return env.lookupVariable(SymbolCatalog.m50804).apply(env.lookupVariable(SymbolCatalog.z150805).apply(env.lookupVariable(SymbolCatalog.m50806).apply(env.lookupVariable(SymbolCatalog.m50636).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Binds nothing and returns the frame it is given; it serves as the catch-all alternative.
		/// </summary>
		public Flowable IdentityFrame(Sexp expr, Frame cframe, Env env, Glo globals)
		{
			return cframe;
		}
		/// <summary>
		/// Accepts only a SegmentAtom, and matches the list of elements that its segmentValue
		/// returns; any other expression fails.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Env env, Glo globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return FlatMapSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries MatchCallForm on the first element and sends each resulting frame, with the rest
		/// of the list, to a continuation; an empty segment fails.
		/// </summary>
		public Flowable FlatMapSegmentElements(Compound exp, Frame cframe, Env env, Glo globals)
		{
			if (exp != Compound.nil)
			{
				return MatchCallForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.utils.GenericInternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentValueFrame(Compound exp, Frame cframe, Env env, Glo globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m50800 to the whole of exp as a segment; as in BindWholeSegment, iseg goes unused.
		/// </summary>
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Env env, Glo globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50800, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Requires an m50798 form before checking its arguments.
		/// </summary>
		public Flowable MatchCallForm(Sexp exp, Frame cframe, Env env, Glo globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50798)) != null)
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, using Length, and binds them to m50794 and z150795 in
		/// that order.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Env env, Glo globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50794, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150795, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule body: takes the head of theexecuting applied to (m50774) and the z150775 value. The
		/// nested pattern m50782 of a single z150779 form of a single value binds that value to
		/// m50776. Anything else falls back to the Builtins.m50784 constant.
		/// </summary>
		public Flowable ResolveExecution(Env env, Glo globals)
		{
			Sexp arg = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolCatalog.m50774, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.z150775)).getHead();
			Flowable work = null;
			Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((work = MatchSingleArgument(arg, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) work.getHead());
				// Builds the three-element argument list (m50776 value, Builtins.z150691, m50632
				// value) by nested consFunc crosses ending in nil, and applies z150689 to it.
				return env.lookupVariable(SymbolCatalog.z150689).apply(env.lookupVariable(SymbolCatalog.m50776).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Builtins.z150691.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m50632).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable) null, globals);
			}
			else if ((work = KeepFrame(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The fallback frame is adjoined but nothing from it is read; the result is a
				// fixed constant.
				env = env.adjoin((Frame) work.getHead());
				return Builtins.m50784;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Binds nothing and returns its frame, like IdentityFrame, as the fallback of
		/// ResolveExecution.
		/// </summary>
		public Flowable KeepFrame(Sexp expr, Frame cframe, Env env, Glo globals)
		{
			return cframe;
		}
		/// <summary>
		/// Outer layer of the nested pattern: an m50782 form whose argument list is handed to
		/// UnwrapSingleElement.
		/// </summary>
		public Flowable MatchSingleArgument(Sexp exp, Frame cframe, Env env, Glo globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50782)) != null)
				return UnwrapSingleElement(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a list of exactly one element and matches that element as the inner form; empty
		/// or longer lists fail.
		/// </summary>
		public Flowable UnwrapSingleElement(Compound exp, Frame cframe, Env env, Glo globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchInnerForm(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner layer: a z150779 form, whose arguments must again be exactly one value.
		/// </summary>
		public Flowable MatchInnerForm(Sexp exp, Frame cframe, Env env, Glo globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150779)) != null)
				return BindSingleValue(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single argument to m50776; zero or several arguments give the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Env env, Glo globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50776, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a non-symbolic condition. Any value other than the Globals.FALSE object
		/// itself is returned unchanged; FALSE instead runs the m50764 chain.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Env env, Glo globals)
		{
			// A symbolic condition cannot be decided here, so it raises UnknownErrorException
			// rather than choosing a branch.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// Reference comparison: only the shared FALSE instance takes this branch.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Applies m50764 to the one-element list (m50638 value), then passes each result
				// through an ifinternalfunction and a further continuation in sequence.
				return env.lookupVariable(SymbolCatalog.m50764).apply(env.lookupVariable(SymbolCatalog.m50638).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3800, 3799, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{env, globals}));
			}
			else
				return arg;
		}
		/// <summary>
		/// Same symbolic check as ReduceCondition. A non-symbolic argument comes back as is, FALSE
		/// included, so the method only rejects symbolic input.
		/// </summary>
		public Flowable CheckConditionConstant(Sexp arg, Env env, Glo globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Rule body: if the head of m50722 is a z150749 form, returns the segment bound to m50746
		/// by the first successful split. Otherwise binds the whole argument to z150681 and calls
		/// z150751 with no arguments.
		/// </summary>
		public Flowable EvaluateBranches(Env env, Glo globals)
		{
			Sexp arg = env.lookupVariable(SymbolCatalog.m50722).getHead();
			Flowable work = null;
			Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((work = MatchBranchForm(arg, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) work.getHead());
				// m50746 holds the SegmentAtom prefix that InterleaveBranchSegments bound, up to
				// the split where MatchSequence first succeeded.
				return env.lookupVariable(SymbolCatalog.m50746);
			}
			else if ((work = BindExpressionFrame(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) work.getHead());
				// The call receives an empty argument list; the adjoined frame gives it access to
				// z150681.
				return env.lookupVariable(SymbolCatalog.z150751).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Fallback pattern that always binds the entire expression to z150681 and returns the
		/// extended frame.
		/// </summary>
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Env env, Glo globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150681, expr));
			return cframe;
		}
		/// <summary>
		/// Requires a z150749 form, then splits its argument list into segments.
		/// </summary>
		public Flowable MatchBranchForm(Sexp exp, Frame cframe, Env env, Glo globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150749)) != null)
				return DelegateSegmentBinding(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable DelegateSegmentBinding(Compound exp, Frame cframe, Env env, Glo globals)
		{
			return InterleaveBranchSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split enumeration as in InterleaveSegments, but binds the prefix to m50746 and tests
		/// each suffix with MatchSequence.
		/// </summary>
		public Flowable InterleaveBranchSegments(Compound exp, Compound iseg, Frame cframe, Env env, Glo globals)
		{
			Frame mframe = cframe;
			Flowable work = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp;
			temp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The prefix starts empty, with start and end both at iseg, and grows in place through
			// setEnd as the suffix advances.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50746, temp));
			while (exp != Compound.nil)
			{
				if ((work = MatchSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Results from the current split come first, interleaved with the lazily
					// computed results of later splits.
					return work.interleave((Zenletia.Kablok.Runtime.utils.GenericPromise) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new Object[]{exp, iseg, mframe, env, globals}));
				}
				exp = exp.cdr;
				temp.setEnd(exp);
			}
			// After the loop exp is nil, so this last attempt tests the split where the prefix
			// covers the whole list.
			return MatchSequence(exp, cframe, env, globals);
		}
	}
}
