/*
 * Matches a compound expression whose first element is one of ten special-form keywords. For each
 * match it yields a frame that binds SpecialFormSymbols.RestSymbol to a SegmentAtom over the
 * remaining elements. Building an instance registers it in the given Environment under
 * SpecialFormSymbols.NetVardeclContainer. smatch starts from the empty PairFrame.nil, and
 * MatchSexp screens the input with WfeHelper.wfeCheckExpression. ExpandSegments then tests the
 * head through InterleaveMatches and flat-maps each resulting frame into StartExpansion. The ten
 * MatchKeyword methods are chained through call: each label runs one matcher and interleaves its
 * result with a GenericPromise for the next lower label, down to label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.Evaluator
{	
	public class SegmentPattern:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Dispatches deferred work by label. Labels 0 to 8 expect state laid out as {Sexp, Frame,
		/// Environment, Globals} and ignore arg. Label k runs MatchKeyword number k+1, and for k of
		/// 1 or more it interleaves that result with a promise for label k-1. A label-8 promise
		/// therefore walks from MatchKeywordNine down to MatchKeywordOne. Label 9 expects
		/// {Compound, Environment, Globals} and takes its frame from arg. Any other label returns
		/// null, and a state array with a different layout makes the casts throw
		/// InvalidCastException.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Label 0 ends the chain: MatchKeywordOne's result is returned with no further
				// promise attached.
				case 0: 
					result = MatchKeywordOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// From here to label 8, every case matches one keyword and appends a promise for
				// the label one lower. The labels must keep strictly decreasing so the chain
				// reaches case 0 and stops.
				case 1: 
					result = MatchKeywordTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 2: 
					result = MatchKeywordThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 1, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 3: 
					result = MatchKeywordFour((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 2, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 4: 
					result = MatchKeywordFive((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 3, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 5: 
					result = MatchKeywordSix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 4, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 6: 
					result = MatchKeywordSeven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 5, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 7: 
					result = MatchKeywordEight((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 6, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				case 8: 
					result = MatchKeywordNine((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new GenericPromise(this, 7, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
					break;
				
				// This is the flatmap continuation built in ExpandSegments: state[0] is the list
				// after the head, and arg is a frame in which the head matched a keyword. If that
				// tail is not a Compound, the cast fails.
				case 9: 
					result = StartExpansion((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Stores the environment and globals and sets the property's type to the
		/// NetVardeclContainer symbol. It then defines that same symbol in e, bound to this
		/// instance, so a lookup of the symbol in e reaches this matcher.
		/// </summary>
		public SegmentPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env = e;
			globals = g;
			type = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.NetVardeclContainer;
			env.defineVariable(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.NetVardeclContainer, this);
		}
		
		/// <summary>
		/// wfeCheckExpression's result replaces exp. A null result means no match and gives the
		/// empty stream. A non-null result is cast to Compound, so anything else returned there
		/// throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return ExpandSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matching begins from PairFrame.nil. The keyword matchers pass that frame through
		/// unchanged, so each frame yielded here holds only the rest binding that BindSegment adds.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_answer = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result_answer = MatchSexp(exp, frame, env, globals);
			return result_answer;
		}
		
		/// <summary>
		/// Compound.nil yields no frames, so an empty list never matches even though it has no head
		/// to reject.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Only the head (car) is tested against the keywords, and each frame it yields is
				// paired with the tail (cdr) through label 9. Example: for (if a b), the If
				// matcher yields cframe once and StartExpansion binds RestSymbol to a segment over
				// (a b), giving one frame. For (foo a b), all ten matchers fail and the result is
				// empty.
				return InterleaveMatches(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Receives the tail and one matched frame from call label 9 and returns that frame with
		/// the rest binding added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartExpansion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Adds a binding of RestSymbol to a SegmentAtom built from exp and Compound.nil. The
		/// extended frame itself is returned as the single result. Because addBinding's result is
		/// reassigned to cframe, the caller gets the extended frame, not the one passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Tests exp against FieldsDeclSymbol first. It then interleaves that result with a label-8
		/// promise that continues through Seq, If, While, For, Do, Try, Switch, Synchronized and
		/// Case, in that order. Every matcher receives the same incoming frame. The stream
		/// therefore holds one entry per matcher that accepts exp, each being that frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// new_frame is the same frame as cframe; it goes into the promise state so the
			// deferred matchers see the frame the first matcher saw.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Framepf15 = null;
			result_Framepf15 = MatchKeywordTen(exp, cframe, env, globals);
			return result_Framepf15.interleave(new GenericPromise(this, 8, new object[]{exp, new_frame, env, globals}));
		}
		
		/// <summary>
		/// Accepts exp if it equals CaseSymbol, or if typedExpressionp holds for it and its
		/// getExpression equals CaseSymbol. On acceptance, cframe is returned unchanged as a
		/// one-frame result; otherwise the empty stream is returned. The other MatchKeyword methods
		/// repeat this test, each with its own symbol. This one runs last in the chain, through
		/// call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The typed form is checked only when the plain comparison fails. The short-circuit ||
			// keeps getExpression from being called on an expression for which typedExpressionp is
			// false.
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.CaseSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.CaseSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against SynchronizedSymbol; reached through call label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.SynchronizedSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.SynchronizedSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against SwitchSymbol; reached through call label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.SwitchSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.SwitchSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against TrySymbol; reached through call label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.TrySymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.TrySymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against DoSymbol; reached through call label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.DoSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.DoSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against ForSymbol; reached through call label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.ForSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.ForSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against WhileSymbol; reached through call label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.WhileSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.WhileSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against IfSymbol; reached through call label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.IfSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.IfSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against SeqSymbol; reached through call label 8, the first promise
		/// InterleaveMatches creates.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordNine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.SeqSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.SeqSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test against FieldsDeclSymbol. Unlike the other nine, this matcher is called
		/// directly by InterleaveMatches rather than through call, so its result comes first in the
		/// interleaved stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.FieldsDeclSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex.SpecialFormSymbols.FieldsDeclSymbol))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
	}
}
