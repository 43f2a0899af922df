/*
 * Evaluates four compiled closure bodies, chosen by closureid. apply binds the call's arguments
 * into a frame, adjoins that frame to the captured environment and runs the body. When the
 * argument count does not fit, it falls back to the empty stream, a symbol or an exception. Body 3
 * compares two type handles through the manager's inheritance test, optionally between profiler
 * start and finish blocks whose label text comes from a backtracking character matcher. Matcher
 * methods pass a Frame forward and return either a frame or KStream.theEmptyStream; deferred
 * alternatives re-enter through call by numeric label, and conditional branches re-enter through
 * ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Closures5
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Each instance runs one of four bodies against the environment captured by ClosureAtom;
	/// closureid picks which.
	/// </summary>
	public class MacroClosure : ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction objects built in ExpandForm and BuildExpansion;
		/// each label pair names the two outcomes of one test, and a label not listed yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable retv = null;
			switch (label)
			{
				case 2787:  retv = Globals.TRUE;
					break;
				// Fetches the finish-block callable from the profiler value through
				// MUtils.theexecuting and calls it with no arguments, closing the block opened by
				// label 2782.
				case 2788:  retv = ((Flowable) MUtils.theexecuting(new Compound((Sexp) SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol))).apply(Compound.nil, null, globals);
					break;
				case 2785:  retv = Globals.FALSE;
					break;
				// Pairs 2780/2779 and 2786/2785 each choose between the symbol-table profiling
				// flag and FALSE, so the profiler branch that follows depends on both flags.
				case 2786:  retv = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				case 2783:  retv = Globals.TRUE;
					break;
				case 2784:  retv = Globals.FALSE;
					break;
				case 2781:  retv = Globals.TRUE;
					break;
				// Opens a profiler block whose single argument is the text MatchTemplate extracts
				// from the formatted inherits form.
				case 2782:  retv = ((Flowable) MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol))).apply(MatchTemplate(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 2779:  retv = Globals.FALSE;
					break;
				case 2780:  retv = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
			}
			return retv;
		}
		
		/// <summary>
		/// Parameters for body 3: only exactly two arguments bind, the first to
		/// LowerTypeHandleSymbol and the second to HigherTypeHandleSymbol; any other count returns
		/// the empty stream, which apply treats as a mismatch.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.LowerTypeHandleSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HigherTypeHandleSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the inheritance check between an optional profiler start and finish, each step
		/// forced before the next so they happen in that order; the check's result is parked in
		/// ProfilerResultSymbol so it survives the finish step.
		/// </summary>
		public Flowable ExpandForm(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2780, 2779, this, env, globals)).flatmap(new ifinternalfunction(2782, 2781, this, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildExpansion(env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2786, 2785, this, env, globals)).flatmap(new ifinternalfunction(2788, 2787, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// Writes a debug line from InheritsQuery, the lower handle, SpaceString and the higher
		/// handle, with each handle converted by the number-to-string procedure.
		/// </summary>
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			((Flowable) env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.InheritsQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.LowerTypeHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.SpaceString.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HigherTypeHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// Compares DoesInherit's answer for the manager and both handles with ZeroInteger,
			// maps it to FALSE or TRUE through labels 2784/2783, and writes and returns that
			// value.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.DoesInheritSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.LowerTypeHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HigherTypeHandleSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2784, 2783, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Formats the quoted form of InheritsSymbol, LowerTypeHandleSymbol and
		/// HigherTypeHandleSymbol with the TildeAString template and takes the first value. A
		/// string of the expected shape yields a string of the characters bound to
		/// FunctorCharsSymbol; any other value goes through BindRest and is returned as is.
		/// </summary>
		public Flowable MatchTemplate(Environment env, Globals globals)
		{
			Sexp done = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.InheritsSymbol, new Compound(SymbolTableAtoms.LowerTypeHandleSymbol, new Compound(SymbolTableAtoms.HigherTypeHandleSymbol, Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable done1 = null;
			Frame done2 = PairFrame.nil;
			if ((done1 = MatchStringForm(done, done2, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution is used; other ways of splitting the characters are
				// never demanded.
				env = env.adjoin(done1.getHead());
				// Appending the FunctorChars segment onto nil turns it into a plain character list
				// for the string procedure.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((done1 = BindRest(done, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(done1.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback binding that succeeds for any value by binding XSymbol to it unchanged.
		/// </summary>
		public Flowable BindRest(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Only string atoms are matched; their characters are turned into a list for
		/// MatchSequence.
		/// </summary>
		public Flowable MatchStringForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expected shape: QuoteChar, OpenParenChar or OpenBracketChar, functor characters,
		/// SpaceChar, parameter characters, then CloseParenChar or CloseBracketChar. Example: Quote
		/// ( f o o SP a b ) binds FunctorChars to f o o and FunctionParamsChars to a b. The rest
		/// after the opening character reaches MatchSegment through continuation label 4 for each
		/// frame the head match produces.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && exp.car.equalp(QueryAtoms.QuoteChar)))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				return MatchHeadElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows a segment from iseg one character at a time until MatchTail succeeds. setEnd
		/// mutates the same SegmentAtom bound under FunctorCharsSymbol, so the binding covers iseg
		/// up to, not including, the position being tried. On success the later positions are
		/// queued as promise 3 and interleaved, so they are tried only if more solutions are
		/// demanded.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame before the FunctorChars binding is kept so the resumed search binds a
			// fresh segment instead of stacking on this one.
			Frame s = cframe;
			Flowable v = null;
			SegmentAtom rv = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, rv));
			for (; (exp != Compound.nil); exp = exp.cdr, rv.setEnd(exp))
				if ((v = MatchTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return v.interleave(new GenericPromise(this, 3, exp, iseg, s, env, globals));
				}
			
			// Reached with exp at nil, where MatchTail returns the empty stream.
			return MatchTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The character ending the functor segment must be SpaceChar; the parameter segment starts
		/// right after it.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && exp.car.equalp(QueryAtoms.SpaceChar)))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same growing search, binding FunctionParamsCharsSymbol and stopping where exactly one
		/// character remains. For a b ), the tries at a and b fail because more follows, and )
		/// succeeds with the segment a b; promise 2 resumes one position later.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame s = cframe;
			Flowable v = null;
			SegmentAtom rv = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, rv));
			for (; (exp != Compound.nil); exp = exp.cdr, rv.setEnd(exp))
				if ((v = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return v.interleave(new GenericPromise(this, 2, exp, iseg, s, env, globals));
				}
			
			return MatchLastElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				return MatchSingle(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The last character may be CloseParenChar, tried now, or CloseBracketChar, tried lazily
		/// through promise 1; it is checked independently of which opening character matched.
		/// </summary>
		public Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame s = cframe;
			Flowable v = null;
			v = MatchEllipsis(exp, cframe, env, globals);
			return v.interleave(new GenericPromise(this, 1, exp, s, env, globals));
		}
		
		/// <summary>
		/// Each single-character test returns the unchanged frame on a match and the empty stream
		/// otherwise.
		/// </summary>
		public Flowable MatchUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// The opening character may be OpenParenChar now or OpenBracketChar through promise 0;
		/// both alternatives continue from the same frame s.
		/// </summary>
		public Flowable MatchHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame s = cframe;
			Flowable v = null;
			v = MatchEmptyLiteral(exp, cframe, env, globals);
			return v.interleave(new GenericPromise(this, 0, exp, s, env, globals));
		}
		
		public Flowable MatchDotLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchEmptyLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Bodies 2 and 1 take exactly one argument and bind it to NameSymbol; nil or a longer list
		/// gives the empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Writes a debug line of AddImportPrefix joined with the name, then passes the manager and
		/// the name to the add-import procedure and returns the write of its result.
		/// </summary>
		public Flowable EmitSingleBinding(Environment env, Globals globals)
		{
			((Flowable) env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.AddImportPrefix.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.AddImportManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable BindSingleVariableFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same steps as EmitSingleBinding, using SetCurrentFilePrefix and the set-current-file
		/// procedure.
		/// </summary>
		public Flowable EmitBindingList(Environment env, Globals globals)
		{
			((Flowable) env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.SetCurrentFilePrefix.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.SetCurrentFileManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Body 0 writes EndCurrentClassName as a debug line and returns the end-current-class
		/// result for the manager directly, without a second debug write.
		/// </summary>
		public Flowable EmitEmptyExpansion(Environment env, Globals globals)
		{
			((Flowable) env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(QueryAtoms.EndCurrentClassName.cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.EndCurrentClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Continuation entry: state holds the values captured when the promise or function was
		/// built. Labels 0 and 1 are the deferred bracket alternatives, 2 and 3 resume a segment
		/// search one position further from the saved frame, and 4 receives the head match's frame
		/// in arg.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable returnValue = null;
			switch (label)
			{
				case 0:  returnValue = MatchDotLiteral((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:  returnValue = MatchUnderscore((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2:  returnValue = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:  returnValue = MatchSegmentElements(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4:  returnValue = MatchSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return returnValue;
		}
		/// <summary>
		/// Selects the body apply runs; set only by the constructor.
		/// </summary>
		private int closureid = 0;

		public MacroClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// When binding fails, exp decides the outcome: CallXOperatorSymbol gives the empty stream,
		/// any other symbol is returned itself, and anything else throws UnknownErrorException with
		/// exp's text, or "Out of the language" for null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			Flowable pframe = null;
			switch (closureid)
			{
				case 3:  {
					         pframe = BindTwoArguments(args, env, globals);
					         if (pframe != KStream.theEmptyStream)
					         {
						         returnValue = ExpandForm(env.adjoin(pframe.getHead()), globals);
					         }
				         }
					break;
				case 2:  {
					         pframe = BindSingleVariable(args, env, globals);
					         if (pframe != KStream.theEmptyStream)
					         {
						         returnValue = EmitSingleBinding(env.adjoin(pframe.getHead()), globals);
					         }
				         }
					break;
				case 1:  {
					         pframe = BindSingleVariableFrame(args, env, globals);
					         if (pframe != KStream.theEmptyStream)
					         {
						         returnValue = EmitBindingList(env.adjoin(pframe.getHead()), globals);
					         }
				         }
					break;
				case 0:  {
					         // Body 0 accepts no arguments; any argument counts as a mismatch.
					         if (args == Compound.nil)
					         {
						         pframe = PairFrame.nil;
						         returnValue = EmitEmptyExpansion(env.adjoin(pframe.getHead()), globals);
					         }
					         else
						         pframe = KStream.theEmptyStream;
				         }
					break;
			}
			if (pframe == KStream.theEmptyStream)
			{
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					returnValue = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					returnValue = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			
			return returnValue;
		}
	}
}
