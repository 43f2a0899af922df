/*
 * Matches pattern clauses against segment-valued arguments and evaluates a body that selects
 * property attributes. The Match* methods each check one shape and return either a binding frame
 * or KStream.theEmptyStream. When a pattern can match several elements, the chain continues
 * through flatmap with a GenericInternalFunction that carries the remaining tail, env and globals.
 * EvaluateBody takes the first frame from MatchPathSegment, or from MatchAnyPath if that fails,
 * adjoins it to the environment, and applies the SelectPropertyAttributes function. ifmethod
 * answers numbered branch labels, and it evaluates only constant false or an Equal call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class QueryClosure3 : ClosureAtom
	{

		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// The labels come in pairs. The lower label of each pair gives false, and the higher
			// one calls Equal with a two-element list built by consing PropertyName and
			// CurrentPropertyName onto nil. An unknown label falls through and returns null.
			switch (label)
			{
				case 3727: 
				{ 
					result = Globals.FALSE;
					break;
				}
				case 3728:
				{
					result = env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				}
				case 3725: 
				{ 
					result = Globals.FALSE;
					break;
				}
				case 3726:
				{
					result = env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				}
				case 3723: 
				{ 
					result = Globals.FALSE;
					break;
				}
				case 3724:
				{
					result = env.lookupVariable(SymbolAtoms.EqualSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CurrentPropertyNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Expects exactly two arguments: MappedAttributes binds the first, and the second must be
		/// a segment. No arguments, or any count other than two, gives the empty stream.
		/// </summary>
		public Flowable MatchActionArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchActionSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchActionSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchActionElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only the first element is tested here, against the Dot pattern. Each frame it yields is
		/// passed with exp.cdr to the internal function registered under 45, which continues the
		/// match on the rest of the list. An empty segment yields no match.
		/// </summary>
		public Flowable MatchActionElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchDotPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 45, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchActionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindActionRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindActionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest captures the whole tail from exp to the end of the list. The updated frame is
			// returned as the match result.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchDotPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper's result replaces exp. Null means the expression is not a Dot form.
			// Otherwise its cdr holds the form's arguments.
			if (! ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol) ) is null))
			{
				return MatchDotElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDotElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first Dot argument must be an IdDecl form. The remaining arguments go to
				// continuation 44.
				return MatchIdDeclPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 44, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchActionName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a single-element list equal to ActionName, and it adds no binding.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.ActionName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchIdDeclPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol) ) is null))
			{
				return MatchCategoryAttributeName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCategoryAttributeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when IdDecl has exactly one argument equal to CategoryAttributeName.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AnalysisConstants.CategoryAttributeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateBody(env, globals);
		}

		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// The body reads the head of MappedAttributes and treats it as the segment path to
			// search.
			Sexp bpath = env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The first alternative looks for an AttributeMarker inside the segment. Only the
			// first frame of the resulting stream is used.
			if ((result = MatchPathSegment(bpath, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) result.getHead()));
				// The frame's bindings are now visible through env. The call passes
				// MappedAttributes and Rest as a two-element argument list.
				return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
			{
				if ((result = MatchAnyPath(bpath, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) result.getHead()));
					// Fallback when no marker was found in the path. Segment is applied to
					// MappedAttributes appended with a one-element list. That element is the
					// result of AttributeMarker applied to CategoryName and ActionName. The
					// resulting segment and Rest are then passed to SelectPropertyAttributes.
					return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(AnalysisConstants.CategoryName.cross(Compound.consFunc, AnalysisConstants.ActionName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Accepts any path and returns the given frame without adding bindings.
		/// </summary>
		public Flowable MatchAnyPath(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchPathSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchPathElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPathElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStatementSlots(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the segment for the first position where an AttributeMarker element matches.
		/// StatementSlotOne is bound to seg, and seg's end is moved forward in place, so the
		/// binding always covers the prefix skipped so far. For example, with (a b (AttributeMarker
		/// CategoryName c) d), the two misses move the end past a and b, and the match at the
		/// marker leaves StatementSlotOne covering a b. The frame before the binding (cframeInit)
		/// goes to promise 43, so later alternatives are produced lazily and interleaved with the
		/// first result.
		/// </summary>
		public Flowable MatchStatementSlots(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeInit = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotOne, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchAttributeMarkerElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 43, new object[] {exp, iseg, cframeInit, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// By this point exp is nil, so this call always gives the empty stream.
			return MatchAttributeMarkerElements(exp, cframe, env, globals);
		}

		public Flowable MatchAttributeMarkerElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from the marker pattern continues with the remaining tail through
				// continuation 42.
				return MatchAttributeMarkerPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 42, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchStatementRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStatementRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindStatementRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// StatementSlotTwo takes the whole tail from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementSlotTwo, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchAttributeMarkerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AttributeMarkerSymbol) ) is null))
			{
				return MatchCategoryArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCategoryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments, where the first equals CategoryName. The second
			// argument binds to Category.
			if (exp.Length() == 2)
			{
				if (! exp.car.equalp(AnalysisConstants.CategoryName))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolAtoms.CategorySymbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same argument shape as MatchActionArguments: MappedAttributes binds the first argument,
		/// and the second must be a segment whose elements go through the sequence pattern.
		/// </summary>
		public Flowable MatchSequenceArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.MappedAttributesSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSequenceSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSequenceSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSequenceElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSequenceElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from the first element's match continues through continuation 40 with
				// the remaining elements.
				return MatchSequencePattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchSequencePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks for a Dot form in the same way as MatchDotPattern. Its arguments are then
			// passed to EvaluateSequence2 instead of to the IdDecl matcher.
			if (! ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol) ) is null))
			{
				return EvaluateSequence2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
