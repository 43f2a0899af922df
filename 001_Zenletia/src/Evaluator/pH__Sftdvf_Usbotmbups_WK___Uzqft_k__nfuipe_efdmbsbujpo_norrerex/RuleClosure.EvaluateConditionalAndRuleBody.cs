/*
 * Rule-body helpers for one partial rule closure: small matchers test an expression against a
 * keyword or functor shape and return either a frame (a match) or the empty stream (no match).
 * Each matcher hands its result to the next one down, so a pattern such as a one-argument functor
 * is checked layer by layer and any bindings are added to the frame at the last step.
 * EvaluateConditional and EvaluateOrMatch act on the first match found. RunRuleBody flattens
 * NewMods first and then builds the rule's output by nesting calls to functions looked up by
 * symbol in the environment.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;

	public partial class RuleClosure : ClosureAtom
	{
		public Flowable ExecuteSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list, for example (x); an empty or longer list yields the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return InterleaveWithPromise(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the incoming frame so the promise is built from it.
			Frame frame = cframe;
			Flowable flowable = null;
			flowable = MatchAssertKeyword(exp, cframe, env, globals);

			// The keyword match gives its answer first, and the promise supplies further answers
			// lazily through interleave.
			return flowable.interleave(new GenericPromise(this, 36, new object[] {exp, frame, env, globals}));
		}

		public Flowable MatchQuoteKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the bare NotMap symbol or a typed expression wrapping it; on a match the
			// unchanged frame is the result, with no new bindings.
			if (!exp.equalp(TranslationSymbols.NotMap))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TranslationSymbols.NotMap))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchAssertKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as MatchQuoteKeyword, but for NewDecl.
			if (!exp.equalp(TranslationSymbols.NewDecl))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(TranslationSymbols.NewDecl))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			// Only the head of the NewMods value is examined.
			Sexp exp0 = env.lookupVariable(TranslationSymbols.NewMods).getHead();
			Flowable solution = null;
			Frame frame = PairFrame.nil;
			// TRUE only when the head is a segment that contains a matching element; the fallback
			// branch and the final else both give FALSE.
			if ((solution = ExpandSegmentAtom(exp0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(solution.getHead());
				return Globals.TRUE;

			}
			else if ((solution = PassThroughFrame(exp0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(solution.getHead());
				return Globals.FALSE;

			}
			else
				return Globals.FALSE;
		}

		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches any expression and adds no bindings.
			return cframe;
		}

		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything that is not a SegmentAtom fails at once.
			if (exp is SegmentAtom)
				return ExpandCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list is passed twice: once as the cursor and once as the fixed start of the S1
			// segment.
			return ExpandSegmentLoop(exp, exp, cframe, env, globals);
		}

		public Flowable ExpandSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable solution = null;
			// Starts as an empty segment, from iseg to iseg, and grows as the cursor moves. For (a
			// b (DelegateMarker) c), tries a and fails, so seg becomes (a); tries b and fails, so
			// seg becomes (a b); the third element then succeeds.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslationSymbols.S1, seg));

			while (exp != Compound.nil)
			{

				// On the first element that matches, the answers are returned at once; the promise
				// is built from the current cursor and the frame as it was before S1 was bound.
				if ((solution = ExpandHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return solution.interleave(new GenericPromise(this, 35, new object[] {exp, iseg, frame, env, globals}));

				}
				exp = exp.cdr;
				// Keeps seg ending just before the element tried next.
				seg.setEnd(exp);
			}
			// Once the cursor reaches nil this call gives the empty stream.
			return ExpandHead(exp, cframe, env, globals);
		}

		public Flowable ExpandHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from the head match is passed, with the rest of the list, to the
				// continuation.
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] {exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the whole of exp, from exp to nil; iseg is not used here.
			return cframe = cframe.addBinding(new Binding(TranslationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null check result is treated as a compound whose cdr holds the functor's
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DelegateMarker)) != null)
				return EndOfListFrame(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable EndOfListFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only if there is nothing left, so the functor must take no arguments.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable RunRuleBody(Environment env, Globals globals)
		{
			// NewMods is replaced by its flattened form, and all solutions are forced, before the
			// output below reads it.
			env.setVariable(TranslationSymbols.NewMods, env.lookupVariable(TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// C# evaluates a receiver before its arguments, so ForceEmptyRules runs its forced
			// effects before DefineRuleResult defines FlattenResultantBody. The MethodMarker
			// argument is the renamed and corrected name result, followed by NewResultantType, the
			// result of the parameter checks, and the appended body parts, which end with the
			// embedded-comments element.
			return env.lookupVariable(TranslationSymbols.MethodMarker).apply(env.lookupVariable(TranslationSymbols.GeneralNameCorrection).apply(env.lookupVariable(TranslationSymbols.RenameIfNeeded).apply(env.lookupVariable(TranslationSymbols.OtherName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConstructorKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(990, 989, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, SharedAtoms.Dot.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.OtherName).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, SharedAtoms.Zero.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewResultantType).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.IsEmptySegment).apply(env.lookupVariable(TranslationSymbols.ComParameters).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(992, 991, this, env, globals)).flatmap(new ifinternalfunction(994, 993, this, env, globals)).cross(Compound.consFunc, ForceEmptyRules(env, globals).cross(Compound.appendFunc, DefineRuleResult(env, globals).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.InsideInterface).flatmap(new ifinternalfunction(1004, 1003, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.InsideInterface).flatmap(new ifinternalfunction(1006, 1005, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.AfterConstructorHeader).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))))))), null, globals);
		}

		public Flowable EvaluateOrMatch(Environment env, Globals globals)
		{
			// Takes the first result of running InterfaceExtends against the current interface.
			Sexp exp0 = MUtils.theexecuting(new Compound(TranslationSymbols.InterfaceExtends, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentInterface)).getHead();
			Flowable test = null;
			Frame frame = PairFrame.nil;
			// On a match Parent is bound, and it is read back from the adjoined environment to
			// form Parent, SharedAtoms.Dot, NameSymbol. For example, an extends clause whose id is
			// P gives the string append of P, the dot atom and the name.
			if ((test = MatchUnaryFunctor(exp0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(test.getHead());
				return env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.Parent).cross(Compound.consFunc, SharedAtoms.Dot.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);

			}
			else if ((test = ElseFrame(exp0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(test.getHead());
				// The fallback gives SharedAtoms.EmptyString rather than FALSE.
				return SharedAtoms.EmptyString;

			}
			else
				return Globals.FALSE;
		}

		public Flowable ElseFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the ExtendsKeyword functor, then exactly one argument, then an IdKeyword
			// functor inside it.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ExtendsKeyword)) != null)
				return CheckUnaryArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckUnaryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is allowed; zero or two or more fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchWrappedFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchWrappedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IdKeyword)) != null)
				return BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The single id argument, whatever its form, becomes the Parent binding in the
			// returned frame.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.Parent, exp.car));
				return cframe;

			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable DefineRuleResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslationSymbols.FlattenResultantBody, env.lookupVariable(TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.MapBodyTransFunction).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(998, 997, this, env, globals));
		}

		public Flowable ForceEmptyRules(Environment env, Globals globals)
		{
			// Run only for its forced effects; the stream it produces is thrown away.
			env.lookupVariable(TranslationSymbols.ShouldCutOverride).apply(Compound.nil, null, globals).flatmap(new ifinternalfunction(996, 995, this, env, globals)).forceAllSolutions();
			// Returning nil means this part adds no elements when it is appended into
			// RunRuleBody's output.
			return Compound.nil;
		}
	}

}
