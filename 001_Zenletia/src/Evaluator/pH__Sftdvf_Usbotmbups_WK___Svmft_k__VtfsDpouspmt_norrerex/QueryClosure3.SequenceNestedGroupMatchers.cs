/*
 * Matches s-expressions against nested functor patterns; each success yields a Frame extended with
 * new bindings, and each failure yields KStream.theEmptyStream. A Match* method checks the head
 * functor with WfeHelper.wfeFunctorCheckExpression and passes the argument list (cdr) to a tail
 * method that enforces arity and binds values. The segment methods try each prefix of a list in
 * turn, binding a SegmentAtom that grows as the split point moves, and interleave the first
 * successful result with a promise. ApplyMatchResult evaluates this closure under a successful
 * match frame and keeps or drops that frame based on the result.
 */
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	
	
	public partial class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable MatchSingleVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper returns null when the functor is not IdMarkerSymbol; the reassigned exp
			// is then the checked form, and its cdr is its argument list.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol)) != null))
			{
				return BindSingleVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument. For an argument list (x), x is bound to
			// FieldNameSymbol; an empty list or (x y) fails.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldNameSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Ignores the expression and returns the incoming frame, so this step always succeeds
		/// without adding bindings.
		/// </summary>
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchSequenceRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.GetPropertySymbol)) != null))
			{
				return ExpandSequenceRule(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSequenceRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails. Otherwise the first element must match as a SeqSymbol
			// form, and each resulting frame is passed to a continuation that carries the
			// remaining elements.
			if ((exp != Compound.nil))
			{
				return MatchNestedRule(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole remaining list, from exp to nil, as one segment; iseg does not take
			// part in the result.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.EmbeddedCommentsSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchNestedRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null))
			{
				return MatchNestedTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNestedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNestedSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The SegmentAtom starts empty, with start and end both at iseg. After each cdr step,
		/// setEnd moves its end forward. For (a b), the loop tries the rest of the match at (a b),
		/// then at (b), and then nil is handled after the loop.
		/// </summary>
		public Flowable MatchNestedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the segment binding so the promise can start again from
			// the unbound frame.
			Frame saveframe = cframe;
			Flowable abody = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, (Flowable) sa));
			for (; exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp))
			{
				// Stops at the first split whose remaining elements produce a non-empty result.
				// That result is interleaved with a promise that carries the current position, the
				// segment start and the saved frame.
				if ((abody = ExpandNestedSegments(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return abody.interleave(new GenericPromise(this, 35, new object[] { exp, iseg, saveframe, env, globals }));
				}
			}
			// Reached only after every split has failed and exp is nil, so ExpandNestedSegments
			// returns the empty stream.
			return ExpandNestedSegments(exp, cframe, env, globals);
		}
		
		public Flowable ExpandNestedSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each element must be a ReturnSymbol form; frames from the first element are
				// passed to a continuation that holds the rest of the list.
				return MatchGroupRule(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindNestedSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNestedSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNestedSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same as BindSegmentTail but binds under StatementSlotTwo.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchGroupRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ReturnSymbol)) != null))
			{
				return MatchGroupTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchGroupTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A ReturnSymbol form must have exactly one argument, and that argument must itself be
			// an IdMarkerSymbol form.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
				return MatchGroupBody(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchGroupBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol)) != null))
			{
				return BindGroupVariable(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindGroupVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-argument rule as BindSingleVariable: (x) binds x to FieldNameSymbol, and
			// any other length fails.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldNameSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match here; its list of elements, taken from segmentValue(),
			// is split in the same way as in MatchNestedSegments.
			if ((exp is SegmentAtom))
			{
				return ExpandSegmentAtom(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegmentAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable abody = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// The growing prefix is bound under PropertyDeclFirst. The loop uses the same
			// first-success-then-interleave pattern as MatchNestedSegments.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyDeclFirst, (Flowable) sa));
			for (; exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp))
			{
				if ((abody = MatchSegmentStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return abody.interleave(new GenericPromise(this, 33, new object[] { exp, iseg, saveframe, env, globals }));
				}
			}
			return MatchSegmentStep(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each element must be a PropertyMarkerSymbol form, and the continuation receives
				// the rest of the list.
				return MatchAtomRule(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindAtomSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAtomSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAtomSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole remaining list, from exp to nil, under PropertyDeclSecond.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyDeclSecond, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchAtomRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PropertyMarkerSymbol)) != null))
			{
				return MatchAtomBody2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAtomBody2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAtomSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchAtomSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable abody = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// The prefix is bound under PropertyModsSymbol before each split is tried.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyModsSymbol, (Flowable) sa));
			for (; exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp))
			{
				if ((abody = ExpandAtomSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return abody.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, saveframe, env, globals }));
				}
			}
			return ExpandAtomSequence(exp, cframe, env, globals);
		}
		
		public Flowable ExpandAtomSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// BindExpression matches the element first; ApplyMatchResult then keeps only
				// frames that the closure's evaluation accepts, before the continuation sees the
				// rest of the list.
				return ApplyMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two elements: the first is bound to PropertyTypeSymbol and the second to
		/// PropertyArgsSymbol. Whatever follows goes to segment matching, and a missing element
		/// fails at once.
		/// </summary>
		public Flowable MatchPairRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyArgsSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchPairSequence(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchPairSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable abody = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// The prefix of the remainder is bound under PropertyImpsSymbol, and each suffix must
			// consist of exactly two elements.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyImpsSymbol, (Flowable) sa));
			for (; exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp))
			{
				if ((abody = MatchPairLength(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return abody.interleave(new GenericPromise(this, 29, new object[] { exp, iseg, saveframe, env, globals }));
				}
			}
			return MatchPairLength(exp, cframe, env, globals);
		}
		
		public Flowable MatchPairLength(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly two elements remain. For (g s), g is bound to
			// PropertyGetSymbol and s to PropertySetSymbol.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyGetSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertySetSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A failed match passes through as the empty stream. A successful match is a Frame that is
		/// adjoined to env, and the closure body is evaluated in that extended environment.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable preres = null;
				// The cast holds because only an empty stream or a Frame reaches this point.
				preres = Evaluate(env.adjoin((Frame) matchresult), globals);
				if ((preres == KStream.theEmptyStream))
				{
					preres = KStream.theEmptyStream;
				}
				else if ((preres.isSingletonStream()))
				{
					if ((preres != Globals.FALSE))
					{
						preres = matchresult;
					}
					else
					{
						preres = KStream.theEmptyStream;
					}
				}
				else
				{
					// A result with several elements is flatmapped with a continuation that
					// carries the original match frame.
					preres = preres.flatmap(new GenericInternalFunction(this, 28, new object[] { matchresult }));
				}
				return preres;
			}
		}
	}
}
