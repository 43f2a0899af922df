/*
 * Implements four interpreted procedures as one closure class, and the id given to the constructor
 * picks which one apply runs. Each procedure first pattern-matches the argument list into a frame
 * of bindings, adjoins that frame to the captured environment, and evaluates a body through
 * runtime procedures looked up by symbol. Bodies are built from nested apply and cross calls that
 * form argument lists, and forceAllSolutions is used where only a side effect is wanted. Lazy
 * choices are written as label numbers: ifmethod serves the conditional labels given to
 * ifinternalfunction, and call serves the continuation labels given to GenericInternalFunction and
 * GenericPromise, whose state arrays must match what the creating method stored. The most involved
 * path parses a formatted goal string character by character into segment bindings, interleaving
 * alternative splits as a backtracking stream.
 */
using System;
namespace Zenletia.JLCA.Closures5
{
	/// <summary>
	/// The base ClosureAtom keeps the environment passed to the constructor, so every use of env in
	/// apply and call, which have no parameter of that name, refers to that captured environment.
	/// </summary>
	public class LogicClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the conditionals built with ifinternalfunction. Labels come in the
		/// pairs given together: 2975 to 2978 for the profiling start in ExecuteGoalSequence, 2979
		/// and 2980 for the comparison in BuildGoalCall, and 2981 to 2984 for the profiling finish.
		/// An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 2983: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 2984: 
					// MUtils.theexecuting pairs the (FinishBlockSymbol) form with the profiler
					// value, and the result is applied to an empty argument list. This is the
					// counterpart of label 2978, which uses StartBlockSymbol.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				
				case 2981: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 2982: 
					// The value of IsProfilingSymbolTableSymbol flows on into the next conditional
					// of the finish chain, labels 2984 and 2983.
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				
				case 2979: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 2980: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 2977: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 2978: 
					// Uses the same message pattern as 2984, but with StartBlockSymbol and a
					// one-element argument list holding the result of ResolveGoal. The goal text
					// is therefore computed only when this branch runs.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ResolveGoal(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				case 2975: 
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 2976: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Argument pattern for closure id 3. It succeeds, with an empty frame and no bindings,
		/// only on a one-element list whose element is equalp to QueryAtoms.ZeroInteger. Nil,
		/// longer lists or any other element give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr && exp.car.equalp(QueryAtoms.ZeroInteger))
				return frame;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3. It ignores the environment and yields QueryAtoms.EmptyString.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable NilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return QueryAtoms.EmptyString;
		}
		/// <summary>
		/// Pattern for id 2. A one-element list binds HandleSymbol to its element in a fresh frame:
		/// (7) yields a frame with HandleSymbol bound to 7, while () or (7 8) yield the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2. It first writes a debug line built by StringAppend from
		/// QueryAtoms.GetInterfacePrefix and the handle rendered by NumberToString;
		/// forceAllSolutions makes that lazy call run now for its effect. It then returns,
		/// unforced, the result of WriteDebug applied to GetInterfaceMethod of the handle.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetInterfacePrefix.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetInterfaceMethodSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for id 1. It has the same one-element shape as BindSingleArgument but binds
		/// VarNameSymbol, which BuildGoalCall and ResolveGoal read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.VarNameSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 1, run in a fixed order: the profiling start chain, then BuildGoalCall
		/// stored under ProfilerResultSymbol, then the finish chain, and finally a read of that
		/// variable. Keeping the result in the environment lets it be returned after the finish
		/// chain without recomputing it. Each step is forced so its effects happen before the next
		/// one starts.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteGoalSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two chained conditionals, where ifinternalfunction chooses between the two labels of
			// each pair from the value flowing in. The first reads IsProfilingSymbolTableSymbol
			// (2976) or yields FALSE (2975), and that value then selects the StartBlockSymbol call
			// (2978) or TRUE (2977).
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2976, 2975, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2978, 2977, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildGoalCall(env, globals))).forceAllSolutions();
			// Mirror of the start chain, ending in the FinishBlockSymbol call (2984) or TRUE
			// (2983). It runs after the goal, so the work of BuildGoalCall lies between the start
			// and finish calls.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2982, 2981, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2984, 2983, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// First forces a debug write of QueryAtoms.IsInScopePrefix joined with the variable name.
		/// It then applies IsInScopeManager to the StManager value and the name, and compares that
		/// answer with QueryAtoms.ZeroInteger through EqualSymbol. The comparison is mapped to
		/// FALSE (2980) or TRUE (2979), and the method returns WriteDebug applied to the mapped
		/// value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGoalCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.IsInScopePrefix.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.VarNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsInScopeManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.VarNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ZeroInteger.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2980, 2979, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Applies Format to nil, QueryAtoms.TildeAString and the quoted form (IsInScopeSymbol
		/// VarNameSymbol), and takes the head of the result. It then tries two patterns in order. A
		/// string shaped as QuoteChar, an open character, functor characters, SpaceChar, parameter
		/// characters and a close character yields String applied to the functor characters. Any
		/// other value is bound to XSymbol and returned unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (QueryAtoms.TildeAString)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.IsInScopeSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.VarNameSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// TryMatchStringAtom can produce several frames lazily, but only the first one, taken
			// by getHead, is adjoined. The search tries shorter functor segments first, so the
			// shortest split that completes the pattern wins.
			if (!(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == (retval = TryMatchStringAtom(exp, cframe, env, globals))))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead());
				// FunctorChars holds a SegmentAtom. Crossing it with appendFunc onto nil makes the
				// segment's characters, rather than the segment as one value, the arguments of
				// StringSymbol.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if (!(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == (retval = AddResultBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))))
			{
				// This fallback frame always exists, so a formatted value that is not a matching
				// string reaches the caller unchanged through XSymbol.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retval.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values enter the character pattern. Any other atom or compound gives the
		/// empty stream, which lets ResolveGoal fall back.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return this.ProcessStringCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Consumes a leading QuoteChar, then matches the open character through
		/// EvaluateFirstElement. For every frame that match produces, it runs label 6 on the
		/// remaining characters, and call hands that frame to SegmentFromCompound. Empty input, a
		/// missing QuoteChar, or a string holding only QuoteChar gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessStringCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = EvaluateFirstElement(exp.car, cframe, env, globals);
				return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the functor segment empty at the current position. Both list arguments are the
		/// same list because the segment begins where matching begins.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.InterleaveSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds FunctorChars to a SegmentAtom running from iseg to exp, and grows it by one
		/// element per loop step, trying StripPrefixAndRun after each length, shortest first. On
		/// the first success it returns that stream interleaved with a promise (label 5). The
		/// promise resumes one element further from ssframe, the frame without this binding, so the
		/// retry builds a fresh SegmentAtom and frames already returned keep their own segment.
		/// Example: with remaining characters a b SpaceChar c CloseParenChar, lengths 0 and 1 fail
		/// and length 2 (a b) succeeds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ssframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctorCharsSymbol, segatom));
			{
				// The update clause advances exp before calling setEnd, so the segment always ends
				// exactly where the next attempt starts.
				for (; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp; exp = exp.cdr, segatom.setEnd(exp))
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (retval = StripPrefixAndRun(exp, cframe, env, globals)))
						return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, iseg, ssframe, env, globals));
			}
			// Reached only once the segment covers the whole list. With exp at nil,
			// StripPrefixAndRun finds no SpaceChar and gives the empty stream.
			return StripPrefixAndRun(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires SpaceChar as the next element to separate the functor from the parameters, then
		/// starts the parameter segment right after it. Text with no space after the functor never
		/// matches.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StripPrefixAndRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return InterleaveSegmentsAlt(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the same growing-segment search as InterleaveSegments, but binds
		/// FunctionParamsChars and resumes through label 4. EvaluateSingleElement accepts only a
		/// one-element tail, so at most one length succeeds: the one that leaves just the closing
		/// character. In the example, the segment (c) leaves (CloseParenChar).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ssframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, segatom));
			{
				for (; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp; exp = exp.cdr, segatom.setEnd(exp))
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (retval = EvaluateSingleElement(exp, cframe, env, globals)))
						return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, ssframe, env, globals));
			}
			return EvaluateSingleElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, so the closing character must be the
		/// last character of the string.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)
				return EvaluateExpression(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts CloseParenChar at once and CloseBracketChar later, through promise label 3 with
		/// the unmodified frame. A success returns the frame that already carries both segment
		/// bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ssframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			{
				retval = this.MatchKeywordFrameB(exp, cframe, env, globals);
			}
			return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, ssframe, env, globals));
		}
		/// <summary>
		/// This matcher and the three like it return the incoming frame unchanged when exp is
		/// equalp to their character, and the empty stream otherwise. None of them adds a binding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Open-character alternatives: OpenParenChar first, then OpenBracketChar through promise
		/// label 2. The opening and closing characters are matched independently of each other.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ssframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			{
				retval = this.MatchKeywordFrameD(exp, cframe, env, globals);
			}
			return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, ssframe, env, globals));
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrameD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Pattern for id 0. A one-element list binds HandleSymbol, then ApplyMatchResult keeps the
		/// frame only where the guard in RunMatchedGoal allows.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCompoundGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) && Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp.cdr)
				return ApplyMatchResult(AddFrameBinding(exp.car, frame, env, globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters a match through a guard. An empty guard result stays empty. A single guard value
		/// keeps matchresult unless that value is the Globals.FALSE object, compared by reference.
		/// Several values are mapped through label 0, which yields matchresult once for each value
		/// that is not FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == matchresult)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult = null;
			addjoinresult = this.RunMatchedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == addjoinresult)
				addjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (addjoinresult.isSingletonStream())
			{
				if (addjoinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					addjoinresult = matchresult;
				else
					addjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				addjoinresult = addjoinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
			return addjoinresult;
		}
		/// <summary>
		/// Guard for id 0: applies LessThanSymbol to the bound handle and
		/// QueryAtoms.IntegerFifteen.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.LessThanSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)QueryAtoms.IntegerFifteen).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Body for id 0. It forces a WriteDebug of QueryAtoms.IsActivexZeroQuery for its effect,
		/// then returns Globals.FALSE whatever that call produced.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(QueryAtoms.IsActivexZeroQuery.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise. state holds the
		/// extra values given at construction, in their order, and arg is the stream value being
		/// mapped; the promise labels 2 to 5 ignore arg. A change to a creation site needs the
		/// matching change to its case here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				// Label 0, from ApplyMatchResult: state[0] is the matched frame, which is kept for
				// each guard value that is not FALSE.
				case 0: 
					if (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE != arg)
						retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case 1: 
					// Label 1, from apply id 0: arg holds a matched frame, and the adjoined
					// environment is stored in the static InternalFunction.addjoinresult before it
					// is used. state[0] is the globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					retval = this.ForceAndReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 2: 
					retval = this.MatchKeywordFrameC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 3: 
					retval = this.MatchKeywordFrameA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 4: 
					// Labels 4 and 5 resume their segment searches one element past the split that
					// already succeeded. They keep iseg as the segment start and use state[2], the
					// frame without the segment binding.
					retval = this.InterleaveSegmentsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 5: 
					retval = this.InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 6: 
					// Label 6: arg is a frame from the open-character match, and state[0] holds
					// the characters after that character.
					retval = this.SegmentFromCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			return retval;
		}
		/// <summary>
		/// Selects which procedure apply runs, from 0 to 3.
		/// </summary>
		private int closureid = 0;
		
		public LogicClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Each case matches args, and on success adjoins the first match frame to the captured
		/// environment and runs the body. When the pattern fails, the outcome depends on exp. It is
		/// the empty stream when exp is CallXOperatorSymbol, exp itself when exp is any other
		/// SymbolAtom, and otherwise an UnknownErrorException carrying the text of exp, or "Out of
		/// the language" when exp is null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addjoinresult = null;
            switch (closureid)
			{
				case 3: 
					addjoinresult = MatchUnaryKeyword(args, env, globals);
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != addjoinresult)
						retval = this.NilResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
					break;
				
				case 2: 
					addjoinresult = BindSingleArgument(args, env, globals);
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != addjoinresult)
						retval = this.RunQueryAndCollect(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
					break;
				
				case 1: 
					addjoinresult = BindTailArgument(args, env, globals);
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != addjoinresult)
						retval = this.ExecuteGoalSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
					break;
				
				case 0: 
					addjoinresult = MatchSingleCompoundGoal(args, env, globals);
					if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != addjoinresult)
						if (exp != SymbolTableAtoms.CallXOperatorSymbol)
						{
							retval = this.ForceAndReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)addjoinresult.getHead()), globals);
						}
						else
						{
							retval = addjoinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
						}
					break;
				
			}
			if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == addjoinresult)
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					retval = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(null == exp ? "Out of the language" : exp.ToString());
			return retval;
		}
	}
}
