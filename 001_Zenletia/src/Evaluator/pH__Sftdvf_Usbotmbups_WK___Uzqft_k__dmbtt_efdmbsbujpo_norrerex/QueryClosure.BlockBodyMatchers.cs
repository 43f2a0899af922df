/*
 * Pattern-matching dispatchers and their matchers for one closure, each backed by Flowable streams
 * of binding frames. A dispatcher (ResolveCondition, ExpandSequence, CheckPredicate,
 * CheckBoundPredicate) takes the first value of a variable, tries its matchers in order, and for
 * the first non-empty frame stream adjoins that stream's first frame to the environment before
 * building its result. Matchers test a functor with WfeHelper.wfeFunctorCheckExpression, check
 * argument counts, and bind symbols such as BodySymbol, ParentSymbol or HeadSymbol into the frame.
 * The empty stream means no match, and alternative matches are chained lazily with interleave and
 * numbered promises.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Binds S2Symbol to the whole of exp as an open segment running to nil.
		/// </summary>
		public Flowable BindRemainingArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Uses the first value of TempBodySymbol. A DollarBlockSymbol form has its arguments
		/// passed, appended rather than consed, through ProcessDeclarationsSymbol and then
		/// PercentSeqSymbol. Any other value goes to ArrowSymbol unchanged.
		/// </summary>
		public Flowable ResolveCondition(Environment env, Globals globals)
		{
			var head = env.lookupVariable(SymbolCatalog.TempBodySymbol).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// result holds the frame stream. Only its first frame is adjoined, so later matches
			// are ignored.
			if ((result = TryMatchFunctor(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.ProcessDeclarationsSymbol).apply(env.lookupVariable(SymbolCatalog.BodySymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((result = EmptyFrameMatch2(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.TempBodySymbol).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher that hands back the frame it was given. The second branch therefore
		/// acts as the default whenever that frame is not the empty stream.
		/// </summary>
		public Flowable EmptyFrameMatch2(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable TryMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor differs, which gives the
			// empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarBlockSymbol)) != null)
				return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) => AddSegmentBinding(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds BodySymbol to every argument of the block form, so an empty block binds an empty
		/// segment.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.BodySymbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Matches a single-argument DollarExtendsSymbol form held in ExtendsSymbol. It gets the
		/// parent's complete name, turns it into a type handle, compares that with
		/// JavaAppletHandleSymbol through EqualSymbol, and stores the flatmapped outcome in
		/// TempBodySymbol. Any other form gives FALSE.
		/// </summary>
		public Flowable ExpandSequence(Environment env, Globals globals)
		{
			var head = env.lookupVariable(SymbolCatalog.ExtendsSymbol).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((result = TryMatchArgument(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.setVariable(SymbolCatalog.TempBodySymbol, env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.ParentSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaAppletHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(348, 347, this, env, globals)));
			}
			else return Globals.FALSE;
		}
		public Flowable ForceAllSolutions(Environment env, Globals globals)
		{
			// forceAllSolutions runs the assignment eagerly, so ExtendsDirectlyFromAppletSymbol is
			// TRUE before IncludeAppletMethodsSymbol reads TempBodySymbol.
			env.setVariable(SymbolCatalog.ExtendsDirectlyFromAppletSymbol, Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IncludeAppletMethodsSymbol).apply(env.lookupVariable(SymbolCatalog.TempBodySymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable TryMatchArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarExtendsSymbol)) != null)
				return BindSingleArgument3(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element argument list. For ($extends X) it binds ParentSymbol to X.
		/// Both () and (X Y) fail with the empty stream.
		/// </summary>
		public Flowable BindSingleArgument3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ParentSymbol, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Yields TRUE only when the first Modifiers value is a segment matching the interleaved
		/// pattern. Both the EchoFrame fallback and a failed match yield FALSE.
		/// </summary>
		public Flowable CheckPredicate(Environment env, Globals globals)
		{
			var head = env.lookupVariable(SymbolCatalog.ModifiersSymbol).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((result = TryMatchSegment(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Globals.TRUE;
			}
			else if ((result = EchoFrame(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable EchoFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable TryMatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only segment atoms are searched, and their elements are read through segmentValue.
			if (exp is SegmentAtom)
				return MatchSegmentList2(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList2(Compound exp, Frame cframe, Environment env, Globals globals) => InterleaveSegments(exp, exp, cframe, env, globals);
		/// <summary>
		/// Segment search over exp. HeadSymbol is bound to the prefix before the current position,
		/// then the element at that position and the tail after it are tried. For (a b c) the
		/// attempts are Head=() with a, then Head=(a) with b, then Head=(a b) with c.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var initialFrame = cframe;
			Flowable result = null;
			// A single SegmentAtom is bound once and its end is moved with setEnd. The frame's
			// Head binding therefore always reflects the current split point rather than a copy.
			var segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.HeadSymbol, segment));
			// On the first split that yields frames, those frames are interleaved with a promise
			// that resumes the search from initialFrame. After the loop, exp is nil, so the final
			// call returns the empty stream.
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = ExpandFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 54, exp, iseg, initialFrame, env, globals));return ExpandFirstElement(exp, cframe, env, globals);
		}
		public Flowable ExpandFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the current element, then passes each resulting frame to a continuation over
			// the remaining tail exp.cdr.
			if (exp != Compound.nil)
				return InterleaveFirstMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 53, exp.cdr, env, globals));
			else return KStream.theEmptyStream;
		}
		public Flowable BindOuterSegment(Compound exp, Frame cframe, Environment env, Globals globals) => AddOuterSegmentBinding(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds RestSymbol to the list from exp to its end.
		/// </summary>
		public Flowable AddOuterSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Tries the DollarPublicSymbol clause first and interleaves it with a lazily built promise
		/// for the other alternatives. All alternatives start from the frame as it was on entry.
		/// </summary>
		public Flowable InterleaveFirstMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var initialFrame = cframe;
			Flowable matches = null;
			matches = MatchHeadClause(exp, cframe, env, globals);
			return matches.interleave(new GenericPromise(this, 52, exp, initialFrame, env, globals));
		}
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchEndOfList(exp, cframe, env, globals);
		public Flowable MatchDelegate(Sexp exp, Frame cframe, Environment env, Globals globals) => MatchTailClause(exp, cframe, env, globals);
		public Flowable MatchEndOfList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a ProtectedSymbol form only when it has no arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ProtectedSymbol)) != null)
				return AcceptEndOfList(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable AcceptEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a PrivateSymbol form only when it has no arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PrivateSymbol)) != null)
				return AcceptEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable AcceptEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a DollarPublicSymbol form only when it has no arguments. A form with any
			// argument fails.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarPublicSymbol)) != null)
				return AcceptEmptyHead(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable AcceptEmptyHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// A symbolic argument cannot be reduced and throws. A value that is the same object as
		/// Globals.FALSE starts a chained check on the rest of InnerClassStackSymbol. Every other
		/// value is returned unchanged.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(336, 335, this, env, globals)).flatmap(new ifinternalfunction(338, 337, this, env, globals)).flatmap(new GenericInternalFunction(this, 50, env, globals));
			else return arg;
		}
		/// <summary>
		/// Same shape as CheckPredicate, but the first Modifiers value is tested with
		/// EvaluateSegmentExpression, and only a match gives TRUE.
		/// </summary>
		public Flowable CheckBoundPredicate(Environment env, Globals globals)
		{
			var head = env.lookupVariable(SymbolCatalog.ModifiersSymbol).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((result = EvaluateSegmentExpression(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Globals.TRUE;
			}
			else if ((result = PassExpressionFrame(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that returns its input frame, leading CheckBoundPredicate to FALSE.
		/// </summary>
		public Flowable PassExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
	}
}
