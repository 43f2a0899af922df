/*
 * Matches one argument expression against a nested pattern and builds a rewrite from what it
 * bound. Every matcher returns a stream of frames, where each frame is one complete set of
 * bindings and the empty stream means failure. A frame is returned directly as a one-result
 * stream. MatchArguments starts from an empty PairFrame, and the other Match methods handle
 * functor checks, single elements and segments. Segment matchers bind a SegmentAtom before
 * scanning and then move its end, so nested matchers see the current extent. Splits after the
 * first success go to GenericPromise or GenericInternalFunction objects, and BuildReplacement
 * later reads the bound variables from an environment.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
		
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	public  partial class PatternClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Requires a non-empty list whose head matches a SeqTransition form. Each frame from that
		/// head match is continued on the tail through a GenericInternalFunction that carries
		/// exp.cdr, so the tail is matched once per head result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTransitionItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  carMatches = MatchSeqTransition(exp.car, cframe, env, globals);
				return carMatches.flatmap( new GenericInternalFunction  ( this,12,exp.cdr,env,globals   ) );
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds EmbeddedComments to every element from exp to the end of the list. It always
		/// succeeds, even on an empty rest, which gives a segment from nil to nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchEmbeddedCommentsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindEmbeddedComments(exp, exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindEmbeddedComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Compound.nil as the end makes the segment run to the end of the list.
			cframe = cframe.addBinding(new Binding  ((Zenletia.Kablok.Runtime.utils.Symbol)TranslatorSymbols.EmbeddedComments, new SegmentAtom  (exp, Compound.nil)   ));
			return cframe;
		}
		
		/// <summary>
		/// Only a form that WfeHelper.wfeFunctorCheckExpression accepts for the SeqTransition
		/// functor gets as far as matching its arguments (the cdr after the functor). Any other
		/// shape yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSeqTransition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.SeqTransition))!=null )
				return MatchSeqTransitionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSeqTransitionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The argument list is passed twice: once as the scan position and once as the fixed
			// start of the Code1 segment.
			return MatchCode1Segment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds the shortest Code1 prefix after which the rest of the list starts with a GotoNext
		/// form. Code1 begins empty at iseg and grows by one element per step. For example, with
		/// arguments (x y (GotoNext) z), the positions at x and y fail, and at ((GotoNext) z) Code1
		/// spans x y and matching continues on z.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchCode1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// pr keeps the frame without the Code1 binding, so longer splits can be tried from
			// unbound state.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame   pr = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  useconds = null;
			SegmentAtom  clistA = new SegmentAtom  (iseg, exp);
			// The frame is built once before the loop, and the loop only moves clistA's end, so
			// this binding has to observe that same SegmentAtom as it changes.
			cframe = cframe.addBinding(new Binding  ((Zenletia.Kablok.Runtime.utils.Symbol)TranslatorSymbols.Code1, clistA));
			// exp advances before setEnd, so while position p is tested, Code1 covers the elements
			// from iseg up to p.
			for (; exp != Compound.nil; exp = exp.cdr, clistA.setEnd(exp))
				if ((useconds = MatchGotoNextItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return useconds.interleave( new GenericPromise  ( this,11,exp,iseg,pr,env,globals   ) );
			// Reached only with exp == nil, where MatchGotoNextItem yields the empty stream. If no
			// split works, nothing matches.
			return MatchGotoNextItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head element must be a GotoNext form. The frames it yields continue on exp.cdr
		/// through a GenericInternalFunction, and an empty list gives no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGotoNextItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  carMatches = MatchGotoNext(exp.car, cframe, env, globals);
				return carMatches.flatmap( new GenericInternalFunction  ( this,10,exp.cdr,env,globals   ) );
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchS3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindS3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the whole rest, starting at exp and ending at nil. This binding always
		/// succeeds and adds exactly one frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			cframe = cframe.addBinding(new Binding  ((Zenletia.Kablok.Runtime.utils.Symbol)TranslatorSymbols.S3, new SegmentAtom  (exp, Compound.nil)   ));
			return cframe;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGotoNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Checks for the GotoNext functor and then matches the arguments after it. Anything
			// else yields no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.GotoNext))!=null )
				return MatchGotoNextArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGotoNextArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// GotoNext must have no arguments: only an empty argument list returns the frame
			// unchanged.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds (UseGotosForCasesCs (Seq S1 (Case Val1 (SeqTransition Code1 (Goto (Default)) S3)
		/// EmbeddedComments) Blank (Default Code2 EmbeddedComments2) S2)). Values joined with
		/// Compound.appendFunc are spliced into the list. Values joined with Compound.consFunc are
		/// added as one element. Each head symbol is looked up in env and applied to the list built
		/// for it, with null as the second argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildReplacement(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The inner Default is applied to an empty list, and its result becomes the only
			// argument of Goto. The outer Default takes Code2 as a single element followed by the
			// spliced EmbeddedComments2. Each list ends by joining onto Compound.nil.
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesCs).apply(
				env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Goto).apply(env.lookupVariable(TranslatorSymbols.Default).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Default).apply(env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// The argument list must hold exactly one expression. For example, (e) is matched, while
		/// () or (e f) give the empty stream. Matching starts from PairFrame.nil, so no variable is
		/// bound at first.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSeq(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Checks for the Seq functor. Only the arguments after it are matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.Seq))!=null )
				return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return MatchS1Segment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same shortest-first split search as MatchCode1Segment. Here S1 covers the
		/// elements before the first position where MatchCaseItem succeeds, and the promise goes on
		/// from pr to produce longer S1 prefixes.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame   pr = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  useconds = null;
			SegmentAtom  clistA = new SegmentAtom  (iseg, exp);
			cframe = cframe.addBinding(new Binding  ((Zenletia.Kablok.Runtime.utils.Symbol)TranslatorSymbols.S1, clistA));
			for (; exp != Compound.nil; exp = exp.cdr, clistA.setEnd(exp))
				if ((useconds = MatchCaseItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return useconds.interleave( new GenericPromise  ( this,8,exp,iseg,pr,env,globals   ) );
			return MatchCaseItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head is matched by z140221. For each resulting frame, the tail exp.cdr is continued
		/// through a GenericInternalFunction, and an empty list yields no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchCaseItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  carMatches = z140221(exp.car, cframe, env, globals);
				return carMatches.flatmap( new GenericInternalFunction  ( this,7,exp.cdr,env,globals   ) );
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return MatchBlankSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Unlike the split searches, Blank consumes elements greedily while MatchBlankElement
		/// succeeds, and the list must be used up at the end. For example, with (b1 b2 x), b1 and
		/// b2 match, x fails, and the non-empty rest causes no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  useconds = null;
			SegmentAtom  clistA = new SegmentAtom  (iseg, exp);
			cframe = cframe.addBinding(new Binding  ((Zenletia.Kablok.Runtime.utils.Symbol)TranslatorSymbols.Blank, clistA));
			// The loop increment only moves Blank's end. exp is advanced inside the body, so the
			// end is set just past each consumed element.
			for (; exp != Compound.nil; clistA.setEnd(exp))
				if ((useconds = MatchBlankElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// When an element has only one way to match, its frame replaces cframe and the
					// loop continues in place without building a continuation.
					if (useconds.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)useconds.getHead();
					else
						return useconds.flatmap( new GenericInternalFunction  ( this,6,exp,iseg,env,globals   ) );
				}
				else
					return MatchBlankEnd(exp, cframe, env, globals);
			// Reached when all elements were consumed, so exp is nil and the frame is returned.
			return MatchBlankEnd(exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return MatchBlankAlternatives(exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Only an empty rest succeeds, and it returns the frame unchanged.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Takes the frames from m40226 first and interleaves them with those from a
		/// GenericPromise. The promise is built from the same exp and the frame pr as passed in.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame   pr = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  useconds = null;
			useconds = m40226(exp, cframe, env, globals);
			return useconds.interleave( new GenericPromise  ( this,5,exp,pr,env,globals   ) );
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankLineAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return MatchBlankLine(exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Checks for the BlankLine functor and then matches its arguments. Anything else
			// yields no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslatorSymbols.BlankLine))!=null )
				return MatchBlankLineArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBlankLineArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// If an earlier match in the same frame has already bound Dim, these arguments must
			// repeat that segment exactly. Otherwise a new Dim segment is searched for.
			if (cframe.getValue(TranslatorSymbols.Dim) != null)
				return MatchBoundDim(exp, cframe, env, globals);
			else
				return MatchDimSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same shortest-first split search. Dim covers the elements before the first
		/// position where z140229 succeeds, and the promise goes on from pr to produce longer Dim
		/// prefixes.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchDimSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame   pr = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  useconds = null;
			SegmentAtom  clistA = new SegmentAtom  (iseg, exp);
			cframe = cframe.addBinding(new Binding  ((Zenletia.Kablok.Runtime.utils.Symbol)TranslatorSymbols.Dim, clistA));
			for (; exp != Compound.nil; exp = exp.cdr, clistA.setEnd(exp))
				if ((useconds = z140229(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return useconds.interleave( new GenericPromise  ( this,4,exp,iseg,pr,env,globals   ) );
			return z140229(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares the arguments, using equalp, element by element against the stored Dim segment
		/// from its start to its end, and then requires that no arguments remain. For example, with
		/// Dim bound to (a b): (a b) matches, (a c) fails at c, (a) runs out, and (a b c) leaves c
		/// to be rejected.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBoundDim(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  XSegment_End = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  briX = null;
			Sexp  getBPatternVarValue = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			// A Dim bound to anything other than a SegmentAtom throws instead of returning no
			// match.
			if (getBPatternVarValue is SegmentAtom)
			{
				SegmentAtom  XSegment_ = (SegmentAtom)getBPatternVarValue;
				XSegment_End = XSegment_.getEnd();
				briX = XSegment_.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// The walk stops at the segment's end cell rather than at nil. A SegmentAtom is built
			// over cells of an existing list, so its end is a position inside that list.
			for (; briX != XSegment_End; briX = briX.cdr, exp = exp.cdr)
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(briX.car))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
			return MatchBoundDimEnd(exp, cframe, env, globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchBoundDimEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Only an empty rest is accepted, so a bound Dim must use up all of the BlankLine
			// arguments.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
	}
}
