/*
 * Pattern-matching rules written out as C# over Kablok s-expressions, with results returned as
 * lazy streams of binding frames (Flowable). EvaluateQuery formats a quoted listener-processing
 * form and matches the resulting string character by character. The chain runs MatchPatternList,
 * then MatchSegmentList, MatchSequenceWithMarker, MatchSegmentTail and MatchElement; along the way
 * it binds the characters before a space and the characters between that space and a final closing
 * character. Failure at any step is the shared KStream.theEmptyStream, and alternatives are
 * deferred through numbered GenericPromise or internal-function callbacks. The later methods bind
 * listener, class and method names into frames and chain definitions through the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.AwtEventHandling
{
	
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Returns either the String of the FunctorChars segment, when the formatted text matches
		/// the character pattern, or the formatted value itself under X.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			// Calls the environment's format function with the marker and the quoted form
			// (ProcessListeners Component ListenerFunc ClassRef), and keeps only the head of the
			// result stream.
			Sexp formatted = env.lookupVariable(AwtSymbols.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, ((Sexp) EventNameTable.FormatArgumentMarker).cross(Compound.consFunc, ((Sexp) new QuotedAtom((Sexp) new Compound((Sexp) AwtSymbols.ProcessListenersSymbol, new Compound((Sexp) AwtSymbols.ComponentSymbol, new Compound((Sexp) AwtSymbols.ListenerFuncSymbol, new Compound((Sexp) AwtSymbols.ClassRefSymbol, (Compound) Compound.nil)))))).cross(Compound.consFunc, (Flowable) Compound.nil))), null, globals).getHead();
			Flowable bindings = null;
			Frame emptyFrame = PairFrame.nil;
			// Only the first frame of a successful match is used; later alternatives in the stream
			// are ignored.
			if ((bindings = this.MatchStringAtom2((Sexp) formatted, (Frame) emptyFrame, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				// Appending FunctorChars to nil yields a plain list, which String then receives as
				// its single argument.
				return env.lookupVariable(AwtSymbols.StringSymbol).apply(env.lookupVariable(AwtSymbols.FunctorCharsSymbol).cross(Compound.appendFunc, (Flowable) Compound.nil), null, globals);
			}
			else if ((bindings = this.AddExpressionBinding((Sexp) formatted, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				return env.lookupVariable(AwtSymbols.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Unconditionally extends the given frame with X bound to expr, so it never yields the
		/// empty stream itself.
		/// </summary>
		public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Anything that is not a StringAtom fails at once; a string is split into a character list
		/// before matching.
		/// </summary>
		public Flowable MatchStringAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return this.MatchPatternList(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first character must equal QuoteChar; an empty list or any other first character
			// fails.
			if (exp != Compound.nil && exp.car.equalp((Sexp) EventNameTable.QuoteChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable matches = this.MatchOptionalElement(exp.car, cframe, env, globals);
				// Each frame from the opening-character match is passed, together with the
				// remaining characters, to callback 9.
				return matches.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentsFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for a SpaceChar while binding FunctorChars to a SegmentAtom that runs from iseg up
		/// to the current position. For example, with characters f, space, x, close-paren, the
		/// segment is empty at f, which fails, then covers "f" when the space is reached.
		/// </summary>
		public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable matches = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			// The binding holds the same SegmentAtom object that setEnd later mutates, so the
			// bound segment grows as the scan advances.
			cframe = cframe.addBinding(new Binding(AwtSymbols.FunctorCharsSymbol, (Flowable) sa));
			while (exp != Compound.nil)
			{
				// On the first success the scan stops. Promise 8 captures this position, the
				// segment start and the frame as it was before the segment binding, and its
				// results are interleaved lazily with the matches found here.
				if ((matches = this.MatchSequenceWithMarker(exp, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)
					return matches.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 8, new object[] { exp, iseg, newcframe, env, globals }));
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// When the loop runs out, exp is nil, so this call always yields the empty stream.
			return this.MatchSequenceWithMarker(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes exactly one SpaceChar and starts a fresh segment directly after it.
		/// </summary>
		public Flowable MatchSequenceWithMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) EventNameTable.SpaceChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return this.MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works like MatchSegmentList, except that the segment is bound to FunctionParamsChars and
		/// must be followed by exactly one final element. Continuing the example, after the space
		/// the segment "x" is bound when only the close-paren remains.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable matches = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(AwtSymbols.FunctionParamsCharsSymbol, (Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((matches = this.MatchSingleElementList(exp, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)
					return matches.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 7, new object[] { exp, iseg, newcframe, env, globals }));
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// As in MatchSegmentList, exp is nil here, so this call always fails.
			return this.MatchSingleElementList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element, which makes the matched element the last
		/// character of the string.
		/// </summary>
		public Flowable MatchSingleElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.MatchElement(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable matches = null;
			matches = this.MatchLiteralTwo(exp, cframe, env, globals);
			// Promise 6 is given the same element and the unextended frame, and its results are
			// interleaved with the CloseParenChar match.
			return matches.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 6, new object[] { exp, newcframe, env, globals }));
		}
		
		/// <summary>
		/// Each MatchLiteral method either returns the frame unchanged as a one-solution result or
		/// fails; none of them adds bindings.
		/// </summary>
		public Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) EventNameTable.CloseParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) EventNameTable.CloseBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Tries OpenParenChar first, and interleaves it with the results of promise 5 for the same
		/// element.
		/// </summary>
		public Flowable MatchOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newcframe = cframe;
			Flowable matches = null;
			matches = this.MatchLiteralFour(exp, cframe, env, globals);
			return matches.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 5, new object[] { exp, newcframe, env, globals }));
		}
		
		public Flowable MatchLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) EventNameTable.OpenBracketChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable MatchLiteralFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) EventNameTable.OpenParenChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Requires a list of exactly two elements. It binds ListenerName to the first and
		/// ClassType to the second in a new frame that ignores any caller frame.
		/// </summary>
		public Flowable BindPairPattern(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				newframe = newframe.addBinding(new Binding(AwtSymbols.ListenerNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				newframe = newframe.addBinding(new Binding(AwtSymbols.ClassTypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return newframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the two profiling callbacks that hang off IsProfiling before and after
		/// DefineMatchers, and stores the result in ProfilerResult between them. Each step is
		/// forced to completion, so all of its side effects happen in this order.
		/// </summary>
		public Flowable ProcessDefinitions(Environment env, Globals globals)
		{
			env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap((InternalFunction) new ifinternalfunction(3666, 3665, this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(3668, 3667, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(AwtSymbols.ProfilerResultSymbol, this.DefineMatchers(env, globals))).forceAllSolutions();
			env.lookupVariable(AwtSymbols.IsProfilingSymbol).flatmap((InternalFunction) new ifinternalfunction(3676, 3675, this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(3678, 3677, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// ListenerName and ClassType must already be bound in env, because they are read here for
		/// debug output and for the class handle.
		/// </summary>
		public Flowable DefineMatchers(Environment env, Globals globals)
		{
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(((Sexp) EventNameTable.SeparatorLine).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(env.lookupVariable(AwtSymbols.ListenerNameSymbol).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(AwtSymbols.WriteDebugSymbol).apply(env.lookupVariable(AwtSymbols.ClassTypeSymbol).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(AwtSymbols.MethodsSymbol, this.DispatchQuery(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(AwtSymbols.ClassHandleSymbol, MUtils.theexecuting(new Compound((Sexp) AwtSymbols.GetHandleSymbol, (Compound) Compound.nil), env.lookupVariable(AwtSymbols.ClassTypeSymbol)).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(AwtSymbols.ResultMethodsSymbol, env.lookupVariable(AwtSymbols.IsFromUserSymbol).apply(env.lookupVariable(AwtSymbols.ClassHandleSymbol).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).flatmap((InternalFunction) new ifinternalfunction(3672, 3671, this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(3674, 3673, this, env, globals)))).forceAllSolutions();
			return env.lookupVariable(AwtSymbols.ResultMethodsSymbol);
		}
		
		/// <summary>
		/// Takes the head of Methods and requires it to be a Listener form with two arguments.
		/// MapSegment is then applied with a new RuleClosure and the bound MethodList; any other
		/// shape returns FALSE.
		/// </summary>
		public Flowable ExpandQuery(Environment env, Globals globals)
		{
			Sexp methods = env.lookupVariable(AwtSymbols.MethodsSymbol).getHead();
			Flowable bindings = null;
			Frame newframe = PairFrame.nil;
			if ((bindings = this.CheckFunctorThenMatch((Sexp) methods, newframe, env, globals)) != (Flowable) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) bindings.getHead());
				return env.lookupVariable(AwtSymbols.MapSegmentSymbol).apply(((Sexp) new RuleClosure(1, env, globals)).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.MethodListSymbol).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Binds Method only when the list has exactly one element; an empty or longer list fails.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				newframe = newframe.addBinding(new Binding(AwtSymbols.MethodSymbol, (Flowable) exp.car));
				return newframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BuildQueryStream(Environment env, Globals globals)
		{
			// Builds the query string by appending Method, SpaceString and Argument, passes it
			// with ClassHandle to StGetMethodsOfClass, and feeds each result through callback
			// 3670/3669.
			return env.lookupVariable(AwtSymbols.StGetMethodsOfClassSymbol).apply(env.lookupVariable(AwtSymbols.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.StringAppendSymbol).apply(env.lookupVariable(AwtSymbols.MethodSymbol).cross(Compound.consFunc, ((Sexp) EventNameTable.SpaceString).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.ArgumentSymbol).cross(Compound.consFunc, (Flowable) Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).flatmap((InternalFunction) new ifinternalfunction(3670, 3669, this, env, globals));
		}
		
		/// <summary>
		/// A non-null result from the functor check is treated as a compound, and its cdr holds the
		/// arguments passed on for binding.
		/// </summary>
		public Flowable CheckFunctorThenMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) AwtSymbols.ListenerSymbol)) != null)
				return this.BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Extends the caller's frame rather than a new one: the first argument goes to MethodList
		/// and the second to Argument. Any length other than two fails.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(AwtSymbols.MethodListSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AwtSymbols.ArgumentSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
