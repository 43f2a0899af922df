/*
 * Implements four closure bodies over a symbol-table service, chosen by closureid in apply.
 * Closure 3 compares IsNameInClassNode on a class handle and method name with zero, closure 2
 * returns MethodOfClass for the same pair, closure 1 compares MethodOfClass with zero, and closure
 * 0 reads GetType of a handle and, for an array form, maps the parent of its element handle to a
 * type. apply binds the arguments into a frame, adjoins it to the defining environment and runs
 * the body there. Each body may bracket its query with profiler start-block and finish-block
 * calls, and names the block with functor text that a lazy character matcher parses out of a
 * formatted query form. ifmethod and call are label dispatchers through which ifinternalfunction,
 * GenericInternalFunction and GenericPromise objects re-enter this instance.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5
{
	/// <summary>
	/// Rewritten lambda expressions for the symbol table queries
	/// </summary>
	public  class EvaluatorClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs; the switch there handles ids 0 to 3, and the
		/// constructor sets the value once.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Constructor for the rewritten closure
		/// </summary>
		/// <param name="cid">Closure id</param>
		/// <param name="env">Defining environment</param>
		/// <param name="globals">Globals required for executing the closure</param>
		public EvaluatorClosure(int cid, Environment env, Globals globals):base(env)
		{  closureid = cid; }

        /// <summary>
        /// Branch bodies used by the conditional internal functions
        /// </summary>
        /// <param name="label">Label number</param>
        /// <param name="env">Defining environment</param>
        /// <param name="globals">Globals required for executing the branch</param>
        /// <returns>Result of the branch execution</returns>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Labels arrive in pairs from the ifinternalfunction objects built by the body and
            // result methods below, always as (even, odd). Per closure there is a gate pair, which
            // passes on the symbol-table profiling flag or FALSE, and a call pair, which invokes
            // the profiler or yields TRUE. Each pair is used once before the query (start) and
            // once after it (finish). Closures 1 and 3 add one more pair that maps a zero
            // comparison to FALSE or TRUE.
            switch (label)
            {
                // Closure 3 finish call: 3080 looks up the profiler's finish-block operation and
                // applies it to an empty argument list; 3079 yields TRUE. ApplyPairBody forces and
                // discards either value, so only the profiler effect matters.
                case 3079:
                    return Globals.TRUE;
                case 3080:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.FinishBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply((Compound)Compound.nil, null, globals);
                // Closure 3 finish gate: 3078 passes on the symbol-table profiling flag for the
                // 3080/3079 stage to test, while 3077 yields FALSE.
                case 3077:
                    return Globals.FALSE;
                case 3078:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                // Used only by BuildPairResult on the outcome of Equal: 3076 yields FALSE and 3075
                // yields TRUE, so WriteDebug receives one of the two booleans rather than Equal's
                // own value.
                case 3075:
                    return Globals.TRUE;
                case 3076:
                    return Globals.FALSE;
                // Closure 3 start call: 3074 applies the profiler's start-block operation to a
                // one-element list holding the block name from ResolveFirstMatch; 3073 yields
                // TRUE.
                case 3073:
                    return Globals.TRUE;
                case 3074:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.StartBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ResolveFirstMatch(env, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
                // Closure 3 start gate, the same shape as 3077/3078 but consumed before the query
                // runs.
                case 3071:
                    return Globals.FALSE;
                case 3072:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                // Closure 2 finish call, the same as 3079/3080 but reached from RunSecondBody.
                case 3069:
                    return Globals.TRUE;
                case 3070:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.FinishBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply((Compound)Compound.nil, null, globals);
                // Closure 2 start call: the block name comes from ComputeSecondResult, which
                // formats a form headed by GetMethodHandleOfClassSymbol.
                case 3067:
                    return Globals.FALSE;
                case 3068:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                case 3065:
                    return Globals.TRUE;
                case 3066:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.StartBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ComputeSecondResult(env, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
                // Closure 2 start gate; 3067/3068 above serve as its finish gate.
                case 3063:
                    return Globals.FALSE;
                case 3064:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                // Closure 1 finish call, reached from RunLoopBody through the 3059/3060 gate
                // below.
                case 3061:
                    return Globals.TRUE;
                case 3062:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.FinishBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply((Compound)Compound.nil, null, globals);
                case 3059:
                    return Globals.FALSE;
                case 3060:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                // Used only by BuildLoopResult: the zero comparison of the MethodOfClass value
                // becomes FALSE through 3058 or TRUE through 3057.
                case 3057:
                    return Globals.TRUE;
                case 3058:
                    return Globals.FALSE;
                // Closure 1 start call, with the block name taken from ComputeLoopOutput, whose
                // quoted form is headed by GetMethodsOfClassSymbol.
                case 3055:
                    return Globals.TRUE;
                case 3056:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.StartBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ComputeLoopOutput(env, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
                case 3053:
                    return Globals.FALSE;
                case 3054:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                // Closure 0 finish call, reached from RunSingleBody through the 3049/3050 gate.
                case 3051:
                    return Globals.TRUE;
                case 3052:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.FinishBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply((Compound)Compound.nil, null, globals);
                case 3049:
                    return Globals.FALSE;
                case 3050:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
                // Closure 0 start call: the block name comes from RunDefineBody, which formats a
                // form headed by GetParentFromVarSymbol over the single Handle argument.
                case 3047:
                    return Globals.TRUE;
                case 3048:
                    return MUtils.theexecuting(new Compound((Sexp)SymbolTableAtoms.StartBlockSymbol, (Compound)Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(RunDefineBody(env, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
                case 3045:
                    return Globals.FALSE;
                case 3046:
                    return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
            // Any label other than 3045 to 3080 yields null; no other label is built in this
            // class.
            default:
                    return null;
            }
        }

		/// <summary>
		/// Closure 3 argument binder. Exactly two arguments bind ClassHandle and MethodName in a
		/// fresh frame, which is returned as a Flowable for apply to adjoin. Any other count
		/// returns the empty stream, which apply treats as a mismatch. For args (7 foo), the frame
		/// holds ClassHandle=7 and MethodName=foo.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame defframe = PairFrame.nil;
			if((exp).Length() == 2)
			{
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, (Flowable)((Compound)exp).car));
				 // Step to the second argument so that MethodName is bound to it and not to the
				 // first.
				 exp = ((Compound)exp).cdr;
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.MethodNameSymbol, (Flowable)((Compound)exp).car));
				 exp = ((Compound)exp).cdr;
				return defframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs closure 3 in three forced steps whose order matters: a gated profiler start-block,
		/// then the query stored under ProfilerResult, then a gated finish-block. This way the
		/// profiler brackets only the query. The value is read back after the finish step, so the
		/// finish call always happens before the caller sees the result.
		/// </summary>
		public Flowable ApplyPairBody(Environment env, Globals globals)
		{
			// IsProfiling flows into 3072/3071 and that value into 3074/3073. Forcing all
			// solutions runs the lazy chain now, so the start-block call happens before
			// BuildPairResult; its value is dropped.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3072, 3071, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3074, 3073, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildPairResult(env, globals))).forceAllSolutions();
			// The same gating for finish-block, placed after ProfilerResult is defined so that the
			// profiled block covers all of BuildPairResult.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3078, 3077, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3080, 3079, this, env, globals)).forceAllSolutions();
			// Returns the stored query value; the profiler calls' own values were discarded above
			// and cannot replace it.
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}

		/// <summary>
		/// Writes a debug line, then returns WriteDebug applied to a boolean. The line joins
		/// IsNameInClassQuery, the class handle converted by NumberToString, ShiftLeftSymbol, the
		/// method name and ShiftRightText. Each piece is consed into one argument list for
		/// StringAppend. The boolean comes from comparing IsNameInClassNode(ClassHandle,
		/// MethodName) with ZeroInteger through Equal.
		/// </summary>
		public Flowable BuildPairResult(Environment env, Globals globals)
		{
			// Forced because its value is dropped: only the write is wanted, and forcing makes it
			// happen before the query below.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.IsNameInClassQuery).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ShiftLeftSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ShiftRightText).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Equal's result is flatmapped through 3076/3075, which turns it into FALSE or TRUE.
			// That value is consed into WriteDebug's argument list, and WriteDebug's value is the
			// closure's result.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.IsNameInClassNodeSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(3076, 3075, this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Builds closure 3's profiler block name. Format is applied to nil, the TildeAString
		/// directive and a quoted (IsNameInClass ClassHandle MethodName) form, and the head of its
		/// value becomes the pattern. The pattern may be a string whose characters read QuoteChar,
		/// an open char, functor text, SpaceChar, parameter text and a closing char as the last
		/// char. In that case the functor text is returned as a string. Otherwise the formatted
		/// value itself comes back through the X binding.
		/// </summary>
		public Flowable ResolveFirstMatch(Environment env, Globals globals)
		{
			Sexp pattern = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp)Compound.nil).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.TildeAString).cross((InternalFunction)Compound.consFunc, ((Sexp)new QuotedAtom(new Compound((Sexp)SymbolTableAtoms.IsNameInClassSymbol, new Compound((Sexp)SymbolTableAtoms.ClassHandleSymbol, new Compound((Sexp)SymbolTableAtoms.MethodNameSymbol, (Compound)Compound.nil))))).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).getHead();
			Flowable match = null;
			// Matching starts from an empty frame; the matcher chain adds FunctorChars and
			// FunctionParamsChars to copies of it.
			Frame frame = PairFrame.nil;
			// ConvertStringExpr returns a lazy stream of frames. Only its head is adjoined, so the
			// remaining ways of splitting at other SpaceChar positions are never forced.
			if((match = ConvertStringExpr(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// appendFunc, unlike the consFunc used elsewhere, splices the FunctorChars
				// segment's characters into String's argument list. So a segment of f and g gives
				// the string of those two characters.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				if((match = MakeFallbackFrame(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback path: MakeFallbackFrame bound X to the whole formatted value. A
				// non-string, or a string of another shape, therefore comes back unchanged as the
				// block name.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all pattern for ResolveFirstMatch: binds X to expr in the given frame and returns
		/// that frame, whatever expr is.
		/// </summary>
		public Flowable MakeFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Only a StringAtom is matched, after conversion to a character list. Anything else gives
		/// the empty stream and sends ResolveFirstMatch to its fallback.
		/// </summary>
		public Flowable ConvertStringExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return ParseCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires QuoteChar as the first character and at least one more after it. ExpandPairHead
		/// must accept the next character as an open char. Each frame from that match is then
		/// passed by label 19 to ExpandSegmentStart with the characters that follow. An empty list,
		/// a missing QuoteChar or a list holding only QuoteChar gives the empty stream.
		/// </summary>
		public Flowable ParseCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.QuoteChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				// flatmap hands each frame from the open-char test to call label 19 as arg; the
				// state array carries the remaining characters, env and globals.
				return ExpandPairHead(((Compound)exp).car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 19, new object[] { ((Compound)exp).cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the FunctorChars segment empty, at the first character after the open char.
		/// </summary>
		public Flowable ExpandSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) =>  ExpandSegmentLoop(exp, exp, cframe, env, globals);

        /// <summary>
        /// Matches FunctorChars as a prefix of exp that is followed by SpaceChar and a valid tail.
        /// seg is bound into cframe and setEnd widens it as the loop advances. At the first
        /// position where ExpandNestedHead succeeds, that stream is interleaved with a promise
        /// (label 18) that resumes one character later from baseframe with a new segment. The
        /// segment already bound therefore stays fixed. For f, g, SpaceChar, x, CloseParenChar, the
        /// loop fails at f and g and succeeds at the space with FunctorChars = f g.
        /// </summary>
        public Flowable ExpandSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// baseframe is the frame without FunctorChars, so the resumed search can bind its own
			// segment.
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, (Flowable)seg));
			// The comma step advances exp and then moves the segment end to it, so the segment
			// covers exactly the characters already passed.
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandNestedHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, baseframe, env, globals }));
			// Reached with exp at nil, where ExpandNestedHead gives the empty stream; a character
			// list with no SpaceChar after the open char therefore fails.
			return ExpandNestedHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires SpaceChar at the current position, then matches the rest as parameter text plus
		/// a closing char.
		/// </summary>
		public Flowable ExpandNestedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.SpaceChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			return ExpandNestedSegment(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds FunctionParamsChars to a growing segment and succeeds only where exactly one
        /// character remains. The parameter text is therefore everything between the space and the
        /// last character, later spaces included. The label 17 promise resumes at nil, where the
        /// search ends, so each space split yields at most one frame.
        /// </summary>
        public Flowable ExpandNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandSingleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, baseframe, env, globals }));
			// With exp at nil, ExpandSingleTail gives the empty stream; this covers a SpaceChar
			// that is the last character.
			return ExpandSingleTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts exp only when it has exactly one element left, and tests that element as the
		/// closing char.
		/// </summary>
		public Flowable ExpandSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).cdr == Compound.nil))
				return ExpandFlowableTail(((Compound)exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Tries MatchNullMarker now and MatchEmptyMarker lazily through label 16. Either
		/// CloseParenChar or CloseBracketChar may therefore end the form.
		/// </summary>
		public Flowable ExpandFlowableTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchNullMarker(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 16, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Closing-char alternative: returns cframe unchanged on CloseBracketChar, otherwise the
		/// empty stream.
		/// </summary>
		public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe unchanged on CloseParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchNullMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Open-char test: OpenParenChar now, and OpenBracketChar through the label 15 promise,
		/// merged by interleave.
		/// </summary>
		public Flowable ExpandPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchKeywordTwo(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 15, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Reached through call label 15: returns cframe on OpenBracketChar, otherwise the empty
		/// stream.
		/// </summary>
		public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on OpenParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Closure 2 argument binder, the same in shape as BindPairArguments: exactly two arguments
		/// bind ClassHandle and then MethodName, and any other count returns the empty stream.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Environment env, Globals globals)
		{
			Frame defframe = PairFrame.nil;
			if((exp).Length() == 2)
			{
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, (Flowable)((Compound)exp).car));
				 exp = ((Compound)exp).cdr;
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.MethodNameSymbol, (Flowable)((Compound)exp).car));
				 exp = ((Compound)exp).cdr;
				return defframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 2 body, with the same start, define and finish order as ApplyPairBody but using
		/// labels 3063 to 3070. ProfilerResult holds BuildSecondResult's value until the finish
		/// call has run.
		/// </summary>
		public Flowable RunSecondBody(Environment env, Globals globals)
		{
			// The gated start-block call, forced so that the profiler starts before the query.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3064, 3063, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3066, 3065, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildSecondResult(env, globals))).forceAllSolutions();
			// The gated finish-block call, forced after ProfilerResult is defined.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3068, 3067, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3070, 3069, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}

		/// <summary>
		/// Writes a debug line built from GetMethodsOfClassQuery, the class handle's number text,
		/// and the method name between ShiftLeftSymbol and ShiftRightText. It then returns
		/// WriteDebug applied to MethodOfClass(ClassHandle, MethodName) directly. Unlike closures 1
		/// and 3, no zero comparison is made.
		/// </summary>
		public Flowable BuildSecondResult(Environment env, Globals globals)
		{
			// Forced so that the debug write happens now and ahead of the query; its value is
			// discarded.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.GetMethodsOfClassQuery).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ShiftLeftSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ShiftRightText).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.MethodOfClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Closure 2's block name, built with the same format-and-match scheme as
		/// ResolveFirstMatch. The quoted form is headed by GetMethodHandleOfClassSymbol, and
		/// parsing goes through ConvertSecondAtom and call labels 10 to 14.
		/// </summary>
		public Flowable ComputeSecondResult(Environment env, Globals globals)
		{
			Sexp pattern = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp)Compound.nil).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.TildeAString).cross((InternalFunction)Compound.consFunc, ((Sexp)new QuotedAtom(new Compound((Sexp)SymbolTableAtoms.GetMethodHandleOfClassSymbol, new Compound((Sexp)SymbolTableAtoms.ClassHandleSymbol, new Compound((Sexp)SymbolTableAtoms.MethodNameSymbol, (Compound)Compound.nil))))).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// Only the head frame of the match is adjoined; a failed parse falls through to
			// MakeSecondFrame.
			if((match = ConvertSecondAtom(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// Splices the matched FunctorChars characters into String's argument list to form
				// the block name.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				if((match = MakeSecondFrame(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: X holds the whole formatted value, returned unchanged.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all for ComputeSecondResult: binds X to expr and returns the frame.
		/// </summary>
		public Flowable MakeSecondFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Matches only a StringAtom, turned into a character list; any other value gives the empty
		/// stream.
		/// </summary>
		public Flowable ConvertSecondAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return ParseSecondChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires QuoteChar first and at least one character after it. The open-char test comes
		/// next, and label 14 continues each resulting frame into the functor segment.
		/// </summary>
		public Flowable ParseSecondChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.QuoteChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				return ExpandOperandAtom(((Compound)exp).car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 14, new object[] { ((Compound)exp).cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the FunctorChars segment empty at the character after the open char.
		/// </summary>
		public Flowable ExpandTailCompound(Compound exp, Frame cframe, Environment env, Globals globals) =>  ExpandTailSegment(exp, exp, cframe, env, globals);

        /// <summary>
        /// FunctorChars loop for closure 2: grows the segment until ExpandTailHead finds SpaceChar
        /// followed by a valid tail. It then interleaves that solution with the label 13 promise,
        /// which resumes one character later from baseframe.
        /// </summary>
        public Flowable ExpandTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandTailHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, baseframe, env, globals }));
			// With exp at nil this fails, so a form without SpaceChar gives no match.
			return ExpandTailHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires SpaceChar at the current position before matching parameter text.
		/// </summary>
		public Flowable ExpandTailHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.SpaceChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			return ExpandTailLoop(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds FunctionParamsChars to the characters between the space and the last character.
        /// The label 12 promise resumes at nil and ends the search.
        /// </summary>
        public Flowable ExpandTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandTailSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, baseframe, env, globals }));
			// Reached at nil, where ExpandTailSingle fails; this covers a trailing SpaceChar.
			return ExpandTailSingle(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on the final character, which is then tested as a closing char.
		/// </summary>
		public Flowable ExpandTailSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).cdr == Compound.nil))
				return ExpandTailFlowable(((Compound)exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// CloseParenChar is tested now and CloseBracketChar through label 11; either ends the
		/// form.
		/// </summary>
		public Flowable ExpandTailFlowable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchTailStart(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 11, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Returns cframe on CloseBracketChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchTailEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on CloseParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchTailStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Open-char test for closure 2: OpenParenChar now, and OpenBracketChar through label 10.
		/// </summary>
		public Flowable ExpandOperandAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchOperandOuter(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 10, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Returns cframe on OpenBracketChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchOperandInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on OpenParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchOperandOuter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Closure 1 argument binder: two arguments bind ClassHandle and MethodName, and any other
		/// count returns the empty stream.
		/// </summary>
		public Flowable BindLoopArguments(Compound exp, Environment env, Globals globals)
		{
			Frame defframe = PairFrame.nil;
			if((exp).Length() == 2)
			{
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, (Flowable)((Compound)exp).car));
				 exp = ((Compound)exp).cdr;
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.MethodNameSymbol, (Flowable)((Compound)exp).car));
				 exp = ((Compound)exp).cdr;
				return defframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 1 body, using labels 3053 to 3062 in the same start, define and finish order as
		/// ApplyPairBody.
		/// </summary>
		public Flowable RunLoopBody(Environment env, Globals globals)
		{
			// The gated start-block call, forced now so that the profiler starts ahead of
			// BuildLoopResult.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3054, 3053, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3056, 3055, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildLoopResult(env, globals))).forceAllSolutions();
			// The gated finish-block call, after the query value is stored.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3060, 3059, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3062, 3061, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}

		/// <summary>
		/// Writes the same kind of debug line as BuildSecondResult. It then compares
		/// MethodOfClass(ClassHandle, MethodName) with ZeroInteger through Equal and maps the
		/// outcome through 3058/3057 to FALSE or TRUE. The boolean is passed to WriteDebug, whose
		/// value is returned.
		/// </summary>
		public Flowable BuildLoopResult(Environment env, Globals globals)
		{
			// Forced for its write effect alone; the value is dropped.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.GetMethodsOfClassQuery).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ShiftLeftSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ShiftRightText).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.MethodOfClassSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.ZeroInteger).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(3058, 3057, this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Closure 1's block name, built like ResolveFirstMatch from a quoted form headed by
		/// GetMethodsOfClassSymbol. Parsing goes through ConvertLoopExpr and call labels 5 to 9.
		/// </summary>
		public Flowable ComputeLoopOutput(Environment env, Globals globals)
		{
			Sexp pattern = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp)Compound.nil).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.TildeAString).cross((InternalFunction)Compound.consFunc, ((Sexp)new QuotedAtom(new Compound((Sexp)SymbolTableAtoms.GetMethodsOfClassSymbol, new Compound((Sexp)SymbolTableAtoms.ClassHandleSymbol, new Compound((Sexp)SymbolTableAtoms.MethodNameSymbol, (Compound)Compound.nil))))).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// Only the first frame of the lazy match is used.
			if((match = ConvertLoopExpr(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// The matched FunctorChars characters are spliced into String's arguments to form
				// the block name.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				if((match = MakeLoopFallbackFrame(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: the formatted value bound to X is returned as the block name.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all for ComputeLoopOutput: binds X to expr and returns the frame.
		/// </summary>
		public Flowable MakeLoopFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Matches only a StringAtom, via its character list; any other value gives the empty
		/// stream.
		/// </summary>
		public Flowable ConvertLoopExpr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return ParseLoopChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires QuoteChar and at least one more character. The open-char test follows, and
		/// label 9 carries each resulting frame into the functor segment.
		/// </summary>
		public Flowable ParseLoopChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.QuoteChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				return ExpandLoopHead(((Compound)exp).car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[] { ((Compound)exp).cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the FunctorChars segment empty at the character after the open char.
		/// </summary>
		public Flowable ExpandLoopCompound(Compound exp, Frame cframe, Environment env, Globals globals) =>  ExpandLoopSegment(exp, exp, cframe, env, globals);

        /// <summary>
        /// Grows FunctorChars until MatchLoopStart finds SpaceChar followed by a valid tail. The
        /// label 8 promise resumes one character later with a new segment from baseframe.
        /// </summary>
        public Flowable ExpandLoopSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = MatchLoopStart(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, baseframe, env, globals }));
			// Fails at nil, so a form lacking SpaceChar gives no match.
			return MatchLoopStart(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires SpaceChar at the current position, then matches the parameter text and closing
		/// char.
		/// </summary>
		public Flowable MatchLoopStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.SpaceChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			return ExpandLoopNested(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds FunctionParamsChars up to the last character; the label 7 promise resumes at nil
        /// and ends the search.
        /// </summary>
        public Flowable ExpandLoopNested(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandLoopSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, baseframe, env, globals }));
			// Reached at nil, where ExpandLoopSingle fails; this covers a SpaceChar in last place.
			return ExpandLoopSingle(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on the final character, which is then tested as a closing char.
		/// </summary>
		public Flowable ExpandLoopSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).cdr == Compound.nil))
				return ExpandLoopFlowable(((Compound)exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// CloseParenChar is tested now and CloseBracketChar through label 6.
		/// </summary>
		public Flowable ExpandLoopFlowable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchLoopNull(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 6, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Returns cframe on CloseBracketChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchLoopEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on CloseParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchLoopNull(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Open-char test for closure 1: OpenParenChar now, and OpenBracketChar through label 5.
		/// </summary>
		public Flowable ExpandLoopHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchLoopKeyword(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 5, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Returns cframe on OpenBracketChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchLoopMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on OpenParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchLoopKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Closure 0 argument binder: exactly one argument binds Handle. Nil, or two or more
		/// arguments, return the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame defframe = PairFrame.nil;
			if(exp != Compound.nil && ((exp).cdr == Compound.nil))
			{
				 defframe = defframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, (Flowable)((Compound)exp).car));
				return defframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 0 body, using labels 3045 to 3052 in the same start, define and finish order as
		/// the other bodies. Its block name comes from RunDefineBody.
		/// </summary>
		public Flowable RunSingleBody(Environment env, Globals globals)
		{
			// The gated start-block call, forced before BuildSingleResult runs.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3046, 3045, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3048, 3047, this, env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildSingleResult(env, globals))).forceAllSolutions();
			// The gated finish-block call, forced after ProfilerResult holds the query value.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction)new ifinternalfunction(3050, 3049, this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(3052, 3051, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}

		/// <summary>
		/// Writes GetParentFromVarHandleComment followed by the handle's number text. It then
		/// defines SymbolTableResult as GetType(Handle) and hands over to ComputeSingleOutput,
		/// which reads that variable back. The definition must therefore come first.
		/// </summary>
		public Flowable BuildSingleResult(Environment env, Globals globals)
		{
			// Forced so that the debug write happens before GetType is called; its value is
			// discarded.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp)QueryAtoms.GetParentFromVarHandleComment).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTableAtoms.SymbolTableResultSymbol, env.lookupVariable(SymbolTableAtoms.GetTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// Depends on SymbolTableResult having been defined just above.
			return ComputeSingleOutput(env, globals);
		}

		/// <summary>
		/// Parses SymbolTableResult with ReadFromString and takes the head as typeExpr. A form
		/// headed by ArraySymbol with arguments 12 and 2 binds NewHandle=12 and NDimensions=2. The
		/// result is then HandleToType of GetParent(StManager, NewHandle). Any other shape yields
		/// Id applied to UnresolvedTilde.
		/// </summary>
		public Flowable ComputeSingleOutput(Environment env, Globals globals)
		{
			Sexp typeExpr = env.lookupVariable(SymbolTableAtoms.ReadFromStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.SymbolTableResultSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if((match = MatchSingleFunctor(typeExpr, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// GetParent receives StManager and NewHandle as its two arguments, and its value
				// becomes the single argument of HandleToType.
				return env.lookupVariable(SymbolTableAtoms.HandleToTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetParentSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross((InternalFunction)Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NewHandleSymbol).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				if((match = PassThroughFrame(typeExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// Every typeExpr that is not an ArraySymbol form with two arguments ends here with
				// the same constant result.
				return env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(((Sexp)QueryAtoms.UnresolvedTilde).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all for ComputeSingleOutput: returns cframe without adding any binding.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) =>  cframe;

		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null when exp fails the ArraySymbol check. A
		/// non-null value is cast to Compound, and its cdr, the argument list, goes to
		/// BindFunctorPair.
		/// </summary>
		public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolTableAtoms.ArraySymbol)) != null)
				return BindFunctorPair(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two arguments bind NewHandle and then NDimensions into cframe; any other count
		/// returns the empty stream, sending ComputeSingleOutput to PassThroughFrame.
		/// </summary>
		public Flowable BindFunctorPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NewHandleSymbol, (Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NDimensionsSymbol, (Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Supplies closure 0's profiler block name for label 3048. It formats a quoted
		/// (GetParentFromVar Handle) form and matches it like ResolveFirstMatch, through
		/// ConvertDefineAtom and call labels 0 to 4. If the match fails, the formatted value is
		/// returned through X.
		/// </summary>
		public Flowable RunDefineBody(Environment env, Globals globals)
		{
			Sexp pattern = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp)Compound.nil).cross((InternalFunction)Compound.consFunc, ((Sexp)QueryAtoms.TildeAString).cross((InternalFunction)Compound.consFunc, ((Sexp)new QuotedAtom(new Compound((Sexp)SymbolTableAtoms.GetParentFromVarSymbol, new Compound((Sexp)SymbolTableAtoms.HandleSymbol, (Compound)Compound.nil)))).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// Only the head frame of the lazy match is used.
			if((match = ConvertDefineAtom(pattern, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				// The FunctorChars characters are spliced into String's arguments to form the
				// block name.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross((InternalFunction)Compound.appendFunc, (Flowable)Compound.nil), null, globals);
			}
			else
				if((match = MakeDefineFrame(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: the formatted value bound to X is returned unchanged.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all for RunDefineBody: binds X to expr and returns the frame.
		/// </summary>
		public Flowable MakeDefineFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Matches only a StringAtom, via its character list; any other value gives the empty
		/// stream.
		/// </summary>
		public Flowable ConvertDefineAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return ParseDefineChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

        /// <summary>
        /// Requires QuoteChar and at least one more character. The open-char test follows, and
        /// label 4 carries each resulting frame into the functor segment.
        /// </summary>
        public Flowable ParseDefineChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.QuoteChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				return ExpandDefineTail(((Compound)exp).car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] { ((Compound)exp).cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the FunctorChars segment empty at the character after the open char.
		/// </summary>
		public Flowable ExpandDefineCompound(Compound exp, Frame cframe, Environment env, Globals globals) =>  ExpandDefineLoop(exp, exp, cframe, env, globals);

        /// <summary>
        /// Grows FunctorChars until ExpandDefineHead finds SpaceChar followed by a valid tail. The
        /// label 3 promise resumes one character later with a new segment from baseframe.
        /// </summary>
        public Flowable ExpandDefineLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandDefineHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, baseframe, env, globals }));
			// Fails at nil, so a form lacking SpaceChar gives no match.
			return ExpandDefineHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires SpaceChar at the current position before the parameter text.
		/// </summary>
		public Flowable ExpandDefineHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).car.equalp((Sexp)QueryAtoms.SpaceChar)))
				exp = ((Compound)exp).cdr;
			else
				return KStream.theEmptyStream;
			return ExpandDefineSegment(exp, exp, cframe, env, globals);
		}

        /// <summary>
        /// Binds FunctionParamsChars to the characters up to the last one; the label 2 promise
        /// resumes at nil and ends the search.
        /// </summary>
        public Flowable ExpandDefineSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, (Flowable)seg));
			for(;exp!=Compound.nil;exp=((Compound)exp).cdr,seg.setEnd(exp))
				if((prev = ExpandDefineSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return prev.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, baseframe, env, globals }));
			// Reached at nil, where ExpandDefineSingle fails; this covers a trailing SpaceChar.
			return ExpandDefineSingle(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on the final character, which is then tested as a closing char.
		/// </summary>
		public Flowable ExpandDefineSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && ((exp).cdr == Compound.nil))
				return ExpandDefineFlowable(((Compound)exp).car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// CloseParenChar is tested now and CloseBracketChar through label 1.
		/// </summary>
		public Flowable ExpandDefineFlowable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchDefineEnd(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 1, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Returns cframe on CloseBracketChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchDefineStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on CloseParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchDefineEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Open-char test for closure 0's name: OpenParenChar now, and OpenBracketChar through
		/// label 0.
		/// </summary>
		public Flowable ExpandDefineTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame baseframe = cframe;
			Flowable prev = null;
			prev = MatchDefineKeyword(exp, cframe, env, globals);
			return prev.interleave(new GenericPromise(this, 0, new object[] { exp, baseframe, env, globals }));
		}

		/// <summary>
		/// Returns cframe on OpenBracketChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchDefineMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Returns cframe on OpenParenChar, otherwise the empty stream.
		/// </summary>
		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp).equalp((Sexp)QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Proxy handling method <code>call</code>
		/// </summary>
		/// <param name="label">Label number</param>
		/// <param name="state">Execution state array</param>
		/// <param name="arg">Argument from function call</param>
		/// <returns>Evaluated value for the function application</returns>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Labels 0 to 19 form four groups of five, one per parse chain: 0-4 for RunDefineBody,
			// 5-9 for ComputeLoopOutput, 10-14 for ComputeSecondResult and 15-19 for
			// ResolveFirstMatch. In each group, the first label runs the OpenBracketChar test and
			// the second the CloseBracketChar test. The third and fourth resume the parameter and
			// functor loops one character later. The fifth receives a matched frame through arg.
			switch(label)
			{
				// Promise state for a bracket test is {exp, baseframe, env, globals}; arg is not
				// used.
				case 0:
					return MatchDefineMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 1:
					return MatchDefineStart((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 2:
					// state[0] is the position where the previous solution was found. Taking its
					// cdr resumes one character later, with the saved segment start iseg and
					// baseframe.
					return ExpandDefineSegment((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 3:
					return ExpandDefineLoop((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 4:
					// Here arg is the frame produced by the open-char match, cast through object
					// to Frame, and state[0] is the list of characters after the open char.
					return ExpandDefineCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 5:
					return MatchLoopMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 6:
					return MatchLoopEmpty((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 7:
					return ExpandLoopNested((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 8:
					return ExpandLoopSegment((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 9:
					return ExpandLoopCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 10:
					return MatchOperandInner((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 11:
					return MatchTailEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 12:
					return ExpandTailLoop((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 13:
					return ExpandTailSegment((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 14:
					return ExpandTailCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				case 15:
					return MatchKeywordOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 16:
					return MatchEmptyMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				case 17:
					return ExpandNestedSegment((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 18:
					return ExpandSegmentLoop((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 19:
					return ExpandSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			}
			// Labels outside 0 to 19 yield null.
			return null;
		}

		/// <summary>
		/// Applies the closure selected by its id to the given arguments
		/// </summary>
		/// <param name="args">Arguments of the application</param>
		/// <param name="exp">Expression returned when the arguments do not match</param>
		/// <param name="globals">Globals required for executing the closure</param>
		/// <returns>Evaluated value for the application</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// result stays null on a binding mismatch until the check below sets it.
			Flowable result = null;
			Flowable bindings = null;
			// Each case uses its own binder. On success it adjoins the binder's frame to the
			// defining environment env and runs the matching body in that environment.
			switch(closureid)
			{
				case 3:
					bindings = BindPairArguments(args, env, globals);
					if(bindings != KStream.theEmptyStream)
						result = ApplyPairBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
					break;
				case 2:
					bindings = BindOperandPair(args, env, globals);
					if(bindings != KStream.theEmptyStream)
						result = RunSecondBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
					break;
				case 1:
					bindings = BindLoopArguments(args, env, globals);
					if(bindings != KStream.theEmptyStream)
						result = RunLoopBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
					break;
				case 0:
					bindings = BindSingleOperand(args, env, globals);
					if(bindings != KStream.theEmptyStream)
						result = RunSingleBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
					break;
			}
			// A binder rejected the argument list. A reference-equal CallXOperatorSymbol turns the
			// failure into the empty stream, and any other SymbolAtom is returned as the value.
			// Anything else raises UnknownErrorException with exp's text, or with the
			// out-of-language message when exp is null.
			if(bindings == KStream.theEmptyStream)
			{
				if((object)exp == (object)SymbolTableAtoms.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			// On success this is the body's value, which for every closure is the ProfilerResult
			// read back after the finish step.
			return result;
		}
	}
}
