/*
 * Matches s-expressions against a fixed nest of list patterns and returns a Flowable of binding
 * frames. KStream.theEmptyStream means no match, and a returned Frame means a match. Functor
 * checks through WfeHelper.wfeFunctorCheckExpression pass the tail of an accepted compound to a
 * list matcher. A list matcher either walks single elements, chained by flatmap with a numbered
 * GenericInternalFunction continuation, or splits the list into a bound SegmentAtom plus a rest.
 * Each segment matcher moves the segment end one element at a time. At the first split that yields
 * frames, it interleaves them with a numbered GenericPromise holding the loop state.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using System.Runtime.CompilerServices;
	
	public partial class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Tries every split from exp onward. The segment runs from iseg to the current exp and is
		/// bound under TranslatorSymbols.Dim, and the rest must pass MatchEndOfSegment, which
		/// accepts only nil. With exp = (a b), the end moves through (a b), (b) and nil, so only
		/// the last split, checked after the loop, can succeed.
		/// </summary>
		public Flowable MatchSegmentAlternatives(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// tcframe keeps the frame from before the Dim binding, and it, not cframe, is what the
			// promise below receives.
			Frame tcframe = cframe;
			Flowable cons = null;
			SegmentAtom temp_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, temp_seg));
			// The step advances exp first and then calls setEnd on the atom that was bound, so the
			// segment end always equals the position being tried.
			for (;(exp != Compound.nil);exp = (Compound)exp.cdr, temp_seg.setEnd(exp))
				if ((cons = MatchEndOfSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable temp_res_seg__ = cons;
					PatternClosure compiledClosure = this;
					int func_id = 6;
					object[] free_variables = new object[5];
					free_variables[0] = exp;
					free_variables[1] = iseg;
					free_variables[2] = tcframe;
					free_variables[3] = env;
					free_variables[4] = globals;
					// The first split that yields frames ends the loop. Its stream is interleaved
					// with a GenericPromise given id 6 and the current exp, iseg, tcframe, env and
					// globals, so later splits are not computed here.
					return temp_res_seg__.interleave(new GenericPromise(compiledClosure, func_id, free_variables));
				}
			// Reached when no non-nil position matched. exp is now nil, so the segment spans
			// everything from iseg.
			return MatchEndOfSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks that exp begins with the elements of the segment already bound under
		/// TranslatorSymbols.Dim and that nothing follows them. With the segment (x y) taken from
		/// (x y z) and ending at (z), exp (x y) matches, while (x y w) or (x) do not.
		/// </summary>
		public Flowable MatchBoundSegment3(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Compound nextendseg = null;
			Compound nextstartseg = null;
			// A Dim binding that is not a SegmentAtom raises an exception instead of producing a
			// failed match.
			Sexp nextendsegcheck = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			if (nextendsegcheck is SegmentAtom)
			{
				nextendseg = ((SegmentAtom)nextendsegcheck).getEnd();
				nextstartseg = ((SegmentAtom)nextendsegcheck).getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// The walk stops when the start pointer is the same list object as the stored end, and
			// exp advances in step. Running out of exp first means no match.
			for (;(nextstartseg != nextendseg);nextstartseg = (Compound)nextstartseg.cdr, exp = (Compound)exp.cdr)
				if (exp != Compound.nil)
				{
					// Elements are compared with equalp, and a mismatch at any position rejects
					// the whole match.
					if (!(exp.car.equalp(nextstartseg.car)))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
			return MatchEndOfPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds with cframe unchanged only when no elements remain. MatchEndOfSegment,
		/// MatchEndOfArguments and MatchEndOfRest apply the same test.
		/// </summary>
		public Flowable MatchEndOfPattern(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchEndOfSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// When the Case check returns non-null, that value is cast to Compound and its tail is
		/// matched as an argument list. A null result means no match.
		/// </summary>
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
				return MatchArgumentList(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes exp as both segment start and position, so the first split tried binds an empty
		/// segment.
		/// </summary>
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same split loop as MatchSegmentAlternatives, binding TranslatorSymbols.Case1 and
		/// matching the rest with MatchPatternList, using promise id 5. MatchPatternList fails on
		/// nil, so the call after the loop yields no frames, and the rest must hold at least one
		/// element.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable cons = null;
			SegmentAtom temp_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Case1, temp_seg));
			for (;(exp != Compound.nil);exp = (Compound)exp.cdr, temp_seg.setEnd(exp))
				if ((cons = MatchPatternList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable temp_res_seg__ = cons;
					PatternClosure compiledClosure = this;
					int func_id = 5;
					object[] free_variables = new object[5];
					free_variables[0] = exp;
					free_variables[1] = iseg;
					free_variables[2] = tcframe;
					free_variables[3] = env;
					free_variables[4] = globals;
					return temp_res_seg__.interleave(new GenericPromise(compiledClosure, func_id, free_variables));
				}
			return MatchPatternList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first element with MatchFirstElement, then flatmaps each resulting frame
		/// through continuation id 4, which holds the tail, env and globals. An empty list fails.
		/// </summary>
		public Flowable MatchPatternList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable cons = MatchFirstElement(exp.car, cframe, env, globals);
				PatternClosure cf = this;
				int fid = 4;
				object[] fvs = new object[3];
				fvs[0] = exp.cdr;
				fvs[1] = env;
				fvs[2] = globals;
				return cons.flatmap(new GenericInternalFunction(cf, fid, fvs));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchPatternSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts the element only when the Default check is non-null and the tail of its result
		/// is nil.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) != null)
				return MatchEndOfArguments(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchEndOfArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the SeqTransition check and passes the tail to MatchRestPatterns, which opens
		/// the Code1 segment.
		/// </summary>
		public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				return MatchRestPatterns(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchRestPatterns(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchSegmentPattern(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Segment loop bound to TranslatorSymbols.Case2, with the rest going to MatchElementList
		/// and promise id 3. As above, the split that leaves nil fails.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable cons = null;
			SegmentAtom temp_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Case2, temp_seg));
			for (;(exp != Compound.nil);exp = (Compound)exp.cdr, temp_seg.setEnd(exp))
				if ((cons = MatchElementList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable temp_res_seg__ = cons;
					PatternClosure compiledClosure = this;
					int func_id = 3;
					object[] free_variables = new object[5];
					free_variables[0] = exp;
					free_variables[1] = iseg;
					free_variables[2] = tcframe;
					free_variables[3] = env;
					free_variables[4] = globals;
					return temp_res_seg__.interleave(new GenericPromise(compiledClosure, func_id, free_variables));
				}
			return MatchElementList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same shape as MatchPatternList, but the element goes to MatchSingleFunctor and the
		/// continuation uses id 2.
		/// </summary>
		public Flowable MatchElementList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable cons = MatchSingleFunctor(exp.car, cframe, env, globals);
				PatternClosure cf = this;
				int fid = 2;
				object[] fvs = new object[3];
				fvs[0] = exp.cdr;
				fvs[1] = env;
				fvs[2] = globals;
				return cons.flatmap(new GenericInternalFunction(cf, fid, fvs));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the whole remaining list as a segment and always succeeds.
		/// </summary>
		public Flowable MatchSuffixSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The segment runs from exp to nil, so it covers every remaining element, or none when exp
		/// is nil. iseg is not read.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Segment loop bound to TranslatorSymbols.Code1, with the rest matched by MatchFirstItem
		/// and promise id 1. Again the rest needs at least one element.
		/// </summary>
		public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable cons = null;
			SegmentAtom temp_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code1, temp_seg));
			for (;(exp != Compound.nil);exp = (Compound)exp.cdr, temp_seg.setEnd(exp))
				if ((cons = MatchFirstItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable temp_res_seg__ = cons;
					PatternClosure compiledClosure = this;
					int func_id = 1;
					object[] free_variables = new object[5];
					free_variables[0] = exp;
					free_variables[1] = iseg;
					free_variables[2] = tcframe;
					free_variables[3] = env;
					free_variables[4] = globals;
					return temp_res_seg__.interleave(new GenericPromise(compiledClosure, func_id, free_variables));
				}
			return MatchFirstItem(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must pass MatchFunctorElement, and continuation id 0 carries the tail.
		/// </summary>
		public Flowable MatchFirstItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable cons = MatchFunctorElement(exp.car, cframe, env, globals);
				PatternClosure cf = this;
				int fid = 0;
				object[] fvs = new object[3];
				fvs[0] = exp.cdr;
				fvs[1] = env;
				fvs[2] = globals;
				return cons.flatmap(new GenericInternalFunction(cf, fid, fvs));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSequenceItems(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentEmpty(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Like BindSegmentTail but under TranslatorSymbols.S3. The segment spans exp to nil, and
		/// the match never fails.
		/// </summary>
		public Flowable BindSegmentEmpty(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Accepts only when the GotoNext check is non-null and the result's tail is empty, as
		/// tested by MatchEndOfRest.
		/// </summary>
		public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
				return MatchEndOfRest(((Compound)(exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns cframe itself as the result. Any leftover element yields the empty stream.
		/// </summary>
		public Flowable MatchEndOfRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
	}
}
