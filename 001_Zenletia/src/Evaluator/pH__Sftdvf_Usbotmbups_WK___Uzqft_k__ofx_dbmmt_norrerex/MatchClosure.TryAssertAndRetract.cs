/*
 * Matches s-expression shapes against variables in an environment and turns them into calls on
 * procedures also looked up there. TryAssert and TryRetract are the entry points: each takes the
 * head of one environment variable, runs a chain of matchers from an empty PairFrame, and extends
 * the environment with the first frame found. Each matcher checks one layer of structure and
 * passes the remainder to the next, returning KStream.theEmptyStream on a mismatch. Branching
 * matches are resumed later through GenericPromise and GenericInternalFunction objects that carry
 * numeric indices and the arguments needed to continue.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{

	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;

	public partial class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// The first statement binds DelegateSymbol, and the second statement reads it back, so the
		/// two statements must stay in this order; forceAllSolutions makes that first call run to
		/// completion before the lookup.
		/// </summary>
		public Flowable RunQuery2(Environment env, Globals globals)
		{
			env.defineVariable(TranslationSymbols.DelegateSymbol, env.lookupVariable(TranslationSymbols.StringAppendSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Compound.consFunc, Constants.z121049.cross(Compound.consFunc, Compound.nil)), null,globals)).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol, Compound.nil), env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.PercentDotSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.DelegateSymbol).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.appendFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Constants.z121055.cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.consFunc, Compound.nil)), null,globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.BlockOptSymbol).cross(Compound.consFunc, Compound.nil), null,globals).cross(Compound.appendFunc, Compound.nil)), null,globals);
		}
		public Flowable TryAssert(Environment env, Globals globals)
		{
			// Only the first solution of the variable's stream is examined; the rest are ignored.
			var expr = env.lookupVariable(TranslationSymbols.BlockOptSymbol).getHead();
			Flowable r;
			Frame frame = PairFrame.nil;
			// A match here binds InternalNameSymbol and BodySymbol, which CollectSolutions then
			// reads through the adjoined environment.
			if((r = MatchSegment(expr, frame, env, globals)) != KStream.theEmptyStream)
				return CollectSolutions(env.adjoin(r.getHead() as Frame), globals);
			else if((r = PassFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The extended environment is only held in the local variable, and this branch
				// returns Compound.nil rather than a translation.
				env = env.adjoin(r.getHead() as Frame);
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// The expression and environment are not used; the frame passed in is returned as the
		/// result.
		/// </summary>
		public Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable CollectSolutions(Environment env, Globals globals)
		{
			// Run first, with its solutions forced, so the procedure bound to
			// InitAnonymousClassSymbol finishes before the translation call below. It receives a
			// one-element list holding the matched internal name.
			env.lookupVariable(TranslationSymbols.InitAnonymousClassSymbol).apply(env.lookupVariable(TranslationSymbols.InternalNameSymbol).cross(Compound.consFunc, Compound.nil), null,globals).forceAllSolutions();
			// The argument list holds AnonymousClassName and BaseType, followed by MethodParamList
			// combined with Body through appendFunc rather than consFunc.
			return env.lookupVariable(TranslationSymbols.AnonymousClassTransSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.BaseTypeSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MethodParamListSymbol).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.BodySymbol).cross(Compound.consFunc, Compound.nil)))), null,globals);
		}
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-segment expression fails at once and never reaches the deeper matchers.
			if(exp is SegmentAtom)
				return MatchSingleElement((exp as SegmentAtom).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a list of exactly one element: an empty list or a list of two or more
			// yields the empty stream.
			if(exp != Compound.nil && (exp as Compound).cdr == Compound.nil)
				return MatchFunctorArgs((exp as Compound).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the expression is not headed by the
			// given symbol; on success its cdr holds the arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarAnonymousClassSymbol)) != null)
				return BindPairOfVariables((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindPairOfVariables(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. For example, a two-element list binds
			// InternalNameSymbol to the first element and BodySymbol to the second, while one or
			// three arguments fail.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.InternalNameSymbol, exp.car as Flowable));
				exp = (exp.cdr as Compound);
				cframe = cframe.addBinding(new Binding(TranslationSymbols.BodySymbol, exp.car as Flowable));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable TryRetract(Environment env, Globals globals)
		{
			// Applies the same head-of-stream rule as TryAssert, here to the value of
			// CurrentMethodSymbol.
			var expr = env.lookupVariable(TranslationSymbols.CurrentMethodSymbol).getHead();
			Flowable r;
			Frame frame = PairFrame.nil;
			// A successful method-declaration match returns TRUE. Both fallbacks return FALSE,
			// even when BindExpression records the expression under ElseSymbol.
			if((r = InterleaveAlternatives(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead() as Frame);
				return Globals.TRUE;
			}
			else if((r = BindExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead() as Frame);
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Always succeeds, so whenever the first alternative fails, TryRetract falls through
			// to this branch.
			cframe = cframe.addBinding(new Binding(TranslationSymbols.ElseSymbol, expr as Flowable));
			return cframe;
		}
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is saved before matching so that the deferred alternative starts from the
			// same bindings as the first one.
			var oldFrame = cframe;

			Flowable r;
			r = MatchConsequent(exp, cframe, env, globals);
			// The promise with index 10 holds a second way to match the same expression, and its
			// results are interleaved with those of MatchConsequent.
			return r.interleave(new GenericPromise(this, 10, new object[] { exp, oldFrame, env, globals }));

		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFunctorExpression(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the expression has a StaticBlockSymbol head, all of its arguments are bound to
			// BlockSymbol as a single segment.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticBlockSymbol)) != null)
				return MatchSegmentTail((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to Compound.nil, so it covers every remaining element;
			// iseg is not used.
			return cframe = cframe.addBinding(new Binding(TranslationSymbols.BlockSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchConsequent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Arguments of a MethodDeclSymbol form are matched one by one: the first goes to
			// MatchOperand, and the rest go to the continuation.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.MethodDeclSymbol)) != null)
				return ExpandConjunction((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Every frame produced for the first argument is passed, together with the remaining
			// arguments, to the internal function with index 9. An empty argument list fails.
			if(exp != Compound.nil)
				return MatchOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentWhole(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentWhole(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestSymbol to the whole remaining list as one segment.
			return cframe = cframe.addBinding(new Binding(TranslationSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a ModifiersSymbol form matches; its arguments go through the segment search
			// below.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ModifiersSymbol)) != null)
				return ExpandOperands((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegments(exp, exp, cframe, env, globals);
		}
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without the Segment1Symbol binding is kept so the resumed search can
			// rebind the segment from scratch.
			var oldFrame = cframe;
			Flowable r;
			// The segment starts empty, with end equal to start. It is bound once, and later
			// setEnd calls on the same object widen the bound value as the loop advances.
			var s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment1Symbol, s));
			// The loop tries each split in turn. For example, with (a b c) it first tries an empty
			// segment followed by a, then (a) followed by b, then (a b) followed by c.
			while(exp != Compound.nil)
			{
				r = ExpandSingle(exp, cframe, env, globals);

				if(r != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, oldFrame, env, globals }));

				exp = (exp.cdr as Compound);
				s.setEnd(exp);

			}
			// The loop exits only when exp is nil, so this call always yields the empty stream.
			return ExpandSingle(exp, cframe, env, globals);
		}
		public Flowable ExpandSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the element just after the segment, then hands each resulting frame and the
			// elements after it to the internal function with index 7.
			if(exp != Compound.nil)
				return MatchGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSegmentOnly(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentEmpty(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Segment2Symbol to everything from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(TranslationSymbols.Segment2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a StaticSymbol form matches; its arguments are handed on to MatchEmptyRest.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticSymbol)) != null)
				return MatchEmptyRest((exp as Compound).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}

} //namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
