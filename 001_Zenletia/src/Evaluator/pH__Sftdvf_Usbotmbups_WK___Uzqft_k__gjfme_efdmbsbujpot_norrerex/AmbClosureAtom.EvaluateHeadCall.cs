/*
 * Matches field-declaration forms at the end of a segment and runs two evaluation bodies for this
 * closure. Each matcher chain unwraps a SegmentAtom into its list and walks the suffixes of that
 * list. The current span is bound to Step3Symbol, and only a one-element suffix is tried against a
 * FieldDecl pattern. A pattern that succeeds returns its extended Frame as a solution. A pattern
 * that fails returns KStream.theEmptyStream. After a success, the search goes on through a
 * GenericPromise interleaved with the first result. Evaluate forces a warning call and then
 * reassigns NewModifiersSymbol, and EvaluateHeadCall builds a string from the Name of X.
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


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AmbClosureAtom:ClosureAtom
	{
		/// <summary>
		/// Runs two steps in a fixed order: the forced warning call, then the update of
		/// NewModifiersSymbol, whose result is returned.
		/// </summary>
		public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list is built right to left with cross and consFunc. The outer call
			// receives the value bound to LogDeclChanged1003Symbol, followed by the StringAppend
			// of MapSegment over a fresh AmbClosureAtom(7, env, globals) and the FieldDecls value.
			// forceAllSolutions pulls every solution of the stream, so the warning's side effects
			// finish before the assignment below.
			MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogDeclChanged1003Symbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new AmbClosureAtom(7, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The new value is the function bound to SegmentMinusSymbol, applied to the current
			// NewModifiers value and to a segment built from the zero-argument call of the
			// FinalSymbol value.
			return env.setVariable(SymbolRegistry.NewModifiersSymbol, env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.FinalSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		

		/// <summary>
		/// Succeeds only for a one-element argument list. For (a) it returns a frame with X bound
		/// to a, and for () or (a b) it returns the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts from PairFrame.nil rather than the caller's frame, so X is the only
			// binding it carries.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies StringAppend to two arguments: the Name form run against the value of X, and
		/// JavaTypeNames.Space, in that order.
		/// </summary>
		public Flowable EvaluateHeadCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.NameSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.XSymbol)).cross(Compound.consFunc, ((Sexp) (JavaTypeNames.Space)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable EvaluateWithContinuation(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// xenv keeps the frame as it was before any bindings, so the deferred branch in the
			// promise restarts from the same state.
			Frame xenv = cframe;
			Flowable head = null;
			// Only the tail-pattern chain is tried eagerly here. Its solutions are interleaved
			// with the promise's later ones instead of being appended, so neither source has to
			// finish before the other yields.
			head = ExpandSegmentTail(exp, cframe, env, globals);
			return head.interleave(new GenericPromise(this, 36, new object[]{exp, xenv, env, globals}));
		}
		/// <summary>
		/// Entry point for the FieldDecl pattern with three arguments, whose third argument must
		/// pass the VjLiteralArray type check.
		/// </summary>
		public Flowable DispatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegmentAtom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Entry point for the FieldDecl pattern whose third argument is an empty Null form.
		/// </summary>
		public Flowable DispatchSegmentExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegmentWithFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// Anything other than a SegmentAtom yields no solutions.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandCompoundSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ExpandCompoundSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The whole list is passed as both the segment start and the first suffix to try.
			return ExpandSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// For (a b c), the attempts on (a b c) and (b c) fail because they hold more than one
		/// element. The attempt on (c) reaches the FieldDecl pattern with Step3 bound to the span
		/// from the start up to (c). For an empty list the loop is skipped, and the final call sees
		/// nil and returns empty.
		/// </summary>
		public Flowable ExpandSegmentSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame xenv = cframe;
			Flowable head = null;
			SegmentAtom newseg = new SegmentAtom(iseg, exp);
			// The same SegmentAtom object stays bound while setEnd moves its end, so each attempt
			// sees the span that covers the suffixes already passed.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, newseg));
			for (; exp != Compound.nil; exp = exp.cdr , newseg.setEnd(exp))
			{
				// On the first success the search stops and returns. The promise captures the
				// current suffix, the segment start and the original frame, so later positions can
				// still be searched lazily.
				if ((head = ExpandSingleSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return head.interleave(new GenericPromise(this, 34, new object[]{exp, iseg, xenv, env, globals}));
			}
			// Here exp is nil, so this call returns the empty stream. It keeps the result type
			// uniform.
			return ExpandSingleSegment(exp, cframe, env, globals);
		}
		public Flowable ExpandSingleSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A one-element suffix is required, so only the last element of the segment is
			// matched.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not a FieldDecl form. Otherwise its
			// cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
				return MatchTripleBinding(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchTripleBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length() is checked first, so the fixed car/cdr steps below cannot run past the end
			// of the list.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
				exp = exp.cdr;
				// The third argument is not bound. It is only tested, and a failed test discards
				// the Name and Dims bindings already made.
				if (!AMHelper.isType(SymbolRegistry.VjLiteralArraySymbol, exp.car, env, globals))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSegmentWithFrame(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandSegmentCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSegmentCompound(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandNestedSegments(exp, exp, cframe, env, globals);
		}
		
		public Flowable ExpandNestedSegments(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame xenv = cframe;
			Flowable head = null;
			SegmentAtom newseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, newseg));
			for (; exp != Compound.nil; exp = exp.cdr , newseg.setEnd(exp))
			{
				if ((head = ExpandSingleNested(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return head.interleave(new GenericPromise(this, 33, new object[]{exp, iseg, xenv, env, globals}));
			}
			// As in ExpandSegmentSequence, exp is nil here, so no solution comes back.
			return ExpandSingleNested(exp, cframe, env, globals);
		}
		public Flowable ExpandSingleNested(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchNestedFunctorHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchNestedFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
				return MatchPairBindings(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The arguments are checked one at a time: Name, then Dims, then exactly one more, which
		/// must be a Null form.
		/// </summary>
		public Flowable MatchPairBindings(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorTail(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The third argument must be a compound whose functor is NullSymbol.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NullSymbol)) != null)
				return CheckEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only (Null) with no arguments matches. A form such as (Null x) is rejected.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point used by EvaluateWithContinuation for the FieldDecl form with two arguments.
		/// </summary>
		public Flowable ExpandSegmentTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandTailCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ExpandTailCompound(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandTailSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable ExpandTailSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame xenv = cframe;
			Flowable head = null;
			SegmentAtom newseg = new SegmentAtom(iseg, exp);
			// Step3 is added to the frame, but the promise receives xenv instead, so resumption
			// does not inherit this binding.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, newseg));
			for (; exp != Compound.nil; exp = exp.cdr , newseg.setEnd(exp))
			{
				if ((head = ExpandSingleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return head.interleave(new GenericPromise(this, 32, new object[]{exp, iseg, xenv, env, globals}));
			}
			return ExpandSingleTail(exp, cframe, env, globals);
		}
		public Flowable ExpandSingleTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTailFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
				return MatchPairTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchPairTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are needed, so a FieldDecl that has a third argument never
			// matches here, even when that argument is a Null form.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unwraps a SegmentAtom in the same way as the other entry points, and returns no
		/// solutions for any other expression.
		/// </summary>
		public Flowable ExpandSegmentTerm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandTermCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ExpandTermCompound(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The list is again passed as both the first suffix and the segment start.
			return InterleaveConjunction(exp, exp, cframe, env, globals);
		}
	}
}
