/*
 * Implements a multi-clause closure whose apply method picks a clause by closureid and matches the
 * argument list against that clause's pattern. A successful match produces a binding Frame; the
 * clause body then runs in env adjoined with that frame. Every matcher returns either a Frame,
 * which acts as a one-solution stream, or KStream.theEmptyStream for failure. Alternatives are
 * joined with interleave over a GenericPromise, and sequential steps with flatmap over a
 * GenericInternalFunction; both come back through call by label. Segment matchers bind SegmentAtom
 * slices of a list and widen them in place with setEnd while scanning.
 */
namespace Zenletia.Evaluator
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Object = System.Object;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	
	/// <summary>
	/// closureid, set by the constructor, selects which of the four clause cases apply runs; the
	/// class holds the code for all of them.
	/// </summary>
	public class SyntaxClosure : ClosureAtom // closure
	{
		/// <summary>
		/// Serves the ifinternalfunction conditionals built in EvaluateBody. Labels 4345–4348
		/// belong to the start-of-block chain and 4349–4352 to the finish chain; each label returns
		/// its branch value.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
							  case 4351:
					result = Globals.TRUE;
					break;
							  case 4352:
					// Passes a compound headed by FinishBlockSymbol and the Profiler value to
					// MUtils.theexecuting, then applies the result with no arguments.
					result = MUtils.theexecuting(new Compound((Sexp) LanguageSymbols.FinishBlockSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(Compound.nil, null, globals);
					break;
							  case 4349:
					result = Globals.FALSE;
					break;
							  case 4350:
					result = env.lookupVariable(LanguageSymbols.IsProfilingGetSetSymbol);
					break;
							  case 4347:
					result = Globals.TRUE;
					break;
							  case 4348:
					// Works like the finish branch but with StartBlockSymbol, and passes a
					// one-element argument list holding the value of EvaluateClauses.
					result = MUtils.theexecuting(new Compound((Sexp) LanguageSymbols.StartBlockSymbol, Compound.nil), env.lookupVariable(LanguageSymbols.ProfilerSymbol)).apply(EvaluateClauses(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
							  case 4345:
					result = Globals.FALSE;
					break;
							  case 4346:
					result = env.lookupVariable(LanguageSymbols.IsProfilingGetSetSymbol);
					break;
							  
			}
			return result;
		}
	
		
		/// <summary>
		/// Succeeds only when args is exactly one empty SegmentAtom, and then returns the empty
		/// frame. A nil list, two or more args, a non-segment or a non-empty segment all give the
		/// empty stream.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals)
		{
			Frame addjoin = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
				if (!(exp.car is SegmentAtom) || !((SegmentAtom) exp.car).isEmpty())
					return KStream.theEmptyStream;
				else
					return addjoin;
			else
				return KStream.theEmptyStream;
		}
	
	
		/// <summary>
		/// Each statement is followed by forceAllSolutions because the flatmap chains are lazy and
		/// would otherwise never run. The start chain runs first, then ProfilerResult is reset to
		/// nil, then the finish chain runs. The return reads ProfilerResult last, so it yields nil
		/// unless something has replaced that binding by then.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			((Flowable) env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4346, 4345, this, env, globals)).flatmap(new ifinternalfunction(4348, 4347, this, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(LanguageSymbols.ProfilerResultSymbol, Compound.nil)).forceAllSolutions();
			((Flowable) env.lookupVariable(LanguageSymbols.IsProfilingSymbol).flatmap(new ifinternalfunction(4350, 4349, this, env, globals)).flatmap(new ifinternalfunction(4352, 4351, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(LanguageSymbols.ProfilerResultSymbol);
		}
	
	
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			// Calls Format with an argument list built by cross and consFunc, including a quoted
			// compound headed by ResolveConflictsSymbol, and keeps only the first solution through
			// getHead.
			Sexp finaleffect = env.lookupVariable(LanguageSymbols.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, TranslationConstants.FormatArgument.cross(Compound.consFunc, new QuotedAtom(new Compound((Sexp) LanguageSymbols.ResolveConflictsSymbol, new Compound((Sexp) new Compound((Sexp) LanguageSymbols.SegmentSymbol, Compound.nil), Compound.nil))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable aux = null;
			Frame addjoin = PairFrame.nil;
			// The string pattern is tried first. AddResultBinding is the fallback for any other
			// value.
			if ((aux = ExpandStringAtom(finaleffect, addjoin, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Appending the FunctorChars segment to nil turns it into a plain char list, which
				// is then passed to String.
				return env.lookupVariable(LanguageSymbols.StringSymbol).apply(env.lookupVariable(LanguageSymbols.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((aux = AddResultBinding(finaleffect, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// AddResultBinding always returns a frame, so every value that fails the string
				// pattern comes back unchanged through X.
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(LanguageSymbols.XSymbol);
			}
			return Globals.FALSE;
		}
	
	
		public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LanguageSymbols.XSymbol, expr));
			return cframe;
		}
	
	
		/// <summary>
		/// Only string values are matched; their characters are fed to the pattern in
		/// MatchCompoundCall.
		/// </summary>
		public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchCompoundCall(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
	
	
		/// <summary>
		/// Matches the char pattern Quote, OpenParen or OpenBracket, functor chars, Space,
		/// parameter chars, CloseParen or CloseBracket. The opener and closer are not required to
		/// be the same kind. For Quote, OpenParen, f, o, Space, a, Space, b, CloseParen, the first
		/// solution binds FunctorChars to f o and FunctionParamsChars to a Space b.
		/// </summary>
		public Flowable MatchCompoundCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.Quote))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return ((Flowable) this.ExpandElement(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
	
	
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals) => InterleaveSegments(exp, exp,cframe, env, globals);
		/// <summary>
		/// aux is bound once and then lengthened through setEnd as the scan advances, so the
		/// binding always covers iseg up to the current position. On a match, promise label 6 later
		/// restarts from exp.cdr with tframe, which lacks this binding. Each later Space therefore
		/// yields another split, produced lazily.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable qExpr = null;
			SegmentAtom aux = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LanguageSymbols.FunctorCharsSymbol, aux));
			while (exp != Compound.nil)
			{
				if ((qExpr = MatchSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return ((Flowable) qExpr).interleave(new GenericPromise(this, 6, exp, iseg, tframe, env, globals));
				aux.setEnd(exp.cdr);
				exp = exp.cdr;
			}
			// After the loop exp is nil, so this call can only return the empty stream.
			return this.MatchSegmentHead(exp, cframe, env, globals);
		}
	
	
		public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must be followed by a Space. The parameter segment starts right after
			// it.
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.Space))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return InterleaveBindings(exp, exp, cframe, env, globals);
		}
	
	
		/// <summary>
		/// Uses the same growing-segment scheme as InterleaveSegments, but binds
		/// FunctionParamsChars and needs a single closing char at the end. Label 5 resumes the
		/// scan.
		/// </summary>
		public Flowable InterleaveBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable qExpr = null;
			SegmentAtom aux = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LanguageSymbols.FunctionParamsCharsSymbol, aux));
			while (exp != Compound.nil)
			{
				if ((qExpr = ExpandSingleItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return ((Flowable) qExpr).interleave(new GenericPromise(this, 5, exp, iseg, tframe, env, globals));
				aux.setEnd(exp.cdr);
				exp = exp.cdr;
			}
			return ExpandSingleItem(exp, cframe, env, globals);
		}
	
	
		public Flowable ExpandSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element is left, so the closer must be the last char.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
				return InterleaveItem(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
	
		public Flowable InterleaveItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable qExpr = null;
			qExpr = this.MatchFrameKeywordB(exp, cframe, env, globals);
			// CloseParen is tried first, and CloseBracket through label 4. On success the frame
			// passes through unchanged.
			return ((Flowable) qExpr).interleave(new GenericPromise(this, 4, exp, tframe, env, globals));
		}
	
	
		public Flowable MatchFrameKeywordA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame unchanged as the one solution; the match adds no
			// bindings.
			if (!exp.equalp(TranslationConstants.CloseBracket))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
	
	
		public Flowable MatchFrameKeywordB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.CloseParen))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
	
	
		public Flowable ExpandElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable qExpr = null;
			qExpr = this.MatchFrameKeywordD(exp, cframe, env, globals);
			// OpenParen is tried first, and OpenBracket through label 3.
			return ((Flowable) qExpr).interleave(new GenericPromise(this, 3, exp, tframe, env, globals));
		}
	
	
		public Flowable MatchFrameKeywordC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.OpenBracket))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
	
	
		public Flowable MatchFrameKeywordD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.OpenParen))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
	
	
		/// <summary>
		/// Splits the args of clause 2. The first arg must be a non-empty segment: X is bound to
		/// its first element and Rest to the remainder. Label 1 then needs exactly one more arg,
		/// also a segment. For ([a b], [c a d]) this gives X = a, Rest = [b], S1 = [c], S2 = [d].
		/// </summary>
		public Flowable ExpandCallArguments(Compound exp, Environment env, Globals globals)
		{
			Frame addjoin = PairFrame.nil;
			if (exp != Compound.nil)
				return ((Flowable) this.ExpandArgument(exp.car, addjoin, env, globals)).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
	
	
		public Flowable ExpandSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
				return ExpandSegmentArgument(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	
	
		public Flowable ExpandSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
	
	
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) => InterleaveSegmentValues(exp, exp,cframe, env, globals);
		/// <summary>
		/// Scans the second segment for an element equal to X. S1 grows in place up to that
		/// position, and label 0 resumes after it, so each occurrence of X gives one solution.
		/// </summary>
		public Flowable InterleaveSegmentValues(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tframe = cframe;
			Flowable qExpr = null;
			SegmentAtom aux = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LanguageSymbols.S1Symbol, aux));
			while (exp != Compound.nil)
			{
				if ((qExpr = MatchPredicateHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return ((Flowable) qExpr).interleave(new GenericPromise(this, 0, exp, iseg, tframe, env, globals));
				aux.setEnd(exp.cdr);
				exp = exp.cdr;
			}
			return this.MatchPredicateHead(exp, cframe, env, globals);
		}
	
	
		public Flowable MatchPredicateHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Reads X from cframe, so BindFirstArgument must have bound it earlier in the same
			// frame chain.
			if (exp != Compound.nil && cframe.getBinding(LanguageSymbols.XSymbol).firstValue().equalp(exp.car))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
	
	
		/// <summary>
		/// S2 covers everything after the matched element, up to the end of the list.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe.addBinding(new Binding(LanguageSymbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		public Flowable ExpandArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return BindFirstArgument(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
	
	
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LanguageSymbols.XSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestArguments(exp, exp, cframe, env, globals);
		}
	
	
		/// <summary>
		/// Rest covers the first segment after its first element.
		/// </summary>
		public Flowable BindRestArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe.addBinding(new Binding(LanguageSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Calls CompareSegments with Rest and with Segment applied to S1 appended to S2, which is
		/// the second segment without the matched element. In the example the two arguments are [b]
		/// and [c d].
		/// </summary>
		public Flowable ApplyCombinedResult(Environment env, Globals globals) => env.lookupVariable(LanguageSymbols.CompareSegmentsSymbol).apply(env.lookupVariable(LanguageSymbols.RestSymbol).cross(Compound.consFunc, env.lookupVariable(LanguageSymbols.SegmentSymbol).apply(env.lookupVariable(LanguageSymbols.S1Symbol).cross(Compound.appendFunc, env.lookupVariable(LanguageSymbols.S2Symbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Matches exactly two args that are both empty SegmentAtoms. A missing segment, a
		/// non-empty segment or any other length gives the empty stream.
		/// </summary>
		public Flowable CheckTwoElements(Compound exp, Environment env, Globals globals)
		{
			Frame addjoin = PairFrame.nil;
			if (exp.Length() == 2)
				if (!(exp.car is SegmentAtom) || !((SegmentAtom) exp.car).isEmpty())
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if (!(exp.car is SegmentAtom) || !((SegmentAtom) exp.car).isEmpty())
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						return addjoin;
					}
				}
			else
				return KStream.theEmptyStream;
		}
	
	
		public Flowable ReturnTrue(Environment env, Globals globals) => Globals.TRUE;
		public Flowable CheckPairLength(Compound exp, Environment env, Globals globals)
		{
			Frame addjoin = PairFrame.nil;
			// Matches any two-element list, whatever its contents, and binds nothing.
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return addjoin;
			}
			else
				return KStream.theEmptyStream;
		}
	
	
		public Flowable ReturnFalse(Environment env, Globals globals) => Globals.FALSE;
		
		// label declarations of the algorithm
		public override Flowable call(int label, Object[] state, Sexp arg){
			Flowable fstate = null;
			// Labels 0, 5 and 6 resume a segment scan one element further on with the saved frame.
			// Labels 1 and 7 continue a sequence, using the frame from arg. Labels 3 and 4 try the
			// bracket alternative, and label 2 runs the clause 2 body for each solution.
			switch(label){
							case 0:
				fstate = InterleaveSegmentValues((((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
				break;
							case 1:
				fstate = ExpandSingleArgument(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
							case 2:
				// addjoinresult is a static field on InternalFunction, so each solution overwrites
				// it before the body reads it.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				fstate = ApplyCombinedResult(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
							case 3:
				fstate = MatchFrameKeywordC(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
							case 4:
				fstate = MatchFrameKeywordA(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
							case 5:
				fstate = InterleaveBindings((((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
				break;
							case 6:
				fstate = InterleaveSegments((((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
				break;
							case 7:
				fstate = ExpandSegment(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
							
			}
			return fstate;
		}
	
	
	
	
		private int closureid = 0;
		    public SyntaxClosure(int cid,Environment env, Globals globals) : base(env){ closureid = cid; }
	
	
		/// <summary>
		/// exp acts as the call mode. With CallXOperatorSymbol every solution is used and failure
		/// is an empty stream; otherwise only the first match is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable val = null;
			Flowable src = null;
			switch (closureid)
			{
					  case 3:
					src = MatchEmptySegment(args, env, globals);
					if (src != KStream.theEmptyStream)
						val = EvaluateBody(env.adjoin((Frame) src.getHead()), globals);
					break;
					  case 2:
					src = ExpandCallArguments(args, env, globals);
					if (src != KStream.theEmptyStream)
						if (exp != LanguageSymbols.CallXOperatorSymbol)
							val = ApplyCombinedResult(env.adjoin((Frame) src.getHead()), globals);
						else
							val = ((Flowable) src).flatmap(new GenericInternalFunction(this, 2, globals));
					break;
					  case 1:
					src = CheckTwoElements(args, env, globals);
					if (src != KStream.theEmptyStream)
						val = ReturnTrue(env.adjoin((Frame) src.getHead()), globals);
					break;
					  case 0:
					src = CheckPairLength(args, env, globals);
					if (src != KStream.theEmptyStream)
						val = ReturnFalse(env.adjoin((Frame) src.getHead()), globals);
					break;
					
			}
	
			// On no match, the CallXOperator mode yields no solutions. A symbol exp is returned as
			// it is, and anything else throws, using "Out of the language" as the message when exp
			// is null.
			if (src == KStream.theEmptyStream)
				if (exp == LanguageSymbols.CallXOperatorSymbol)
					val = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					val = exp;
				else
					throw new UnknownErrorException(exp == null? "Out of the language": exp.ToString());
			return val;
		}
	}

}
