/*
 * Runs four symbol-table relations from one closure class, with the closure id choosing the body:
 * adding a typed variable, opening a local scope, closing a local scope, and testing whether one
 * type handle implements another. apply matches the argument list into a frame, adjoins that frame
 * to the captured environment and runs the body, which looks up its helpers by symbol in the
 * environment. Conditional steps are ifinternalfunction objects whose two labels lead back into
 * ifmethod. Backtracking pattern matches resume through call with a label and a saved state array.
 * The implements test also derives a profiler block name by splitting a formatted string with a
 * segment matcher.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5
{
	
	
	/// <summary>
	/// Matchers return a Frame as a one-match result and KStream.theEmptyStream for no match, and
	/// callers compare against that empty stream by reference.
	/// </summary>
	public class RelationClosure2:ClosureAtom
	{
		/// <summary>
		/// Resolves the labels that ifinternalfunction objects carry, built in pairs as
		/// ifinternalfunction(a, b) in AddVar, Implements and ComputeImplements. Each label yields
		/// a constant boolean, a profiling flag from the environment, or the result of a message
		/// sent to the profiler or the current method.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable res = null;
			switch (label)
			{
				
				// Pair 2802/2801 from AddVar: 2802 sends IncLocalVarsCounter to the current method
				// and applies the result to no arguments, while 2801 only yields TRUE.
				case 2801: 
					res = Globals.TRUE;
					break;
				
				case 2802: 
					res = MUtils.theexecuting((new Compound(SymbolTableAtoms.IncLocalVarsCounterSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.CurrentMethodSymbol)).apply(Compound.nil, null, globals);
					break;
				
				// Pair 2800/2799 turns the null test on CurrentMethod into a constant boolean,
				// which then decides between 2802 and 2801.
				case 2799: 
					res = Globals.TRUE;
					break;
				
				case 2800: 
					res = Globals.FALSE;
					break;
				
				// Pair 2798/2797 from Implements: 2798 sends FinishBlock to the profiler, closing
				// the block opened by 2792, while 2797 yields TRUE.
				case 2797: 
					res = Globals.TRUE;
					break;
				
				case 2798: 
					res = MUtils.theexecuting((new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
					break;
				
				// Pair 2796/2795 reads IsProfilingSymbolTable or yields FALSE, the same flags the
				// start pair 2790/2789 uses.
				case 2795: 
					res = Globals.FALSE;
					break;
				
				case 2796: 
					res = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				
				// Pair 2794/2793 from ComputeImplements turns the equality of DoesImplement's
				// answer with zero into a boolean, so zero and non-zero answers give opposite
				// results.
				case 2793: 
					res = Globals.TRUE;
					break;
				
				case 2794: 
					res = Globals.FALSE;
					break;
				
				// Pair 2792/2791: 2792 sends StartBlock to the profiler and passes the FunctorName
				// result as a one-element argument list.
				case 2791: 
					res = Globals.TRUE;
					break;
				
				case 2792: 
					res = MUtils.theexecuting((new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(FunctorName(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
				// Pair 2790/2789 reads IsProfilingSymbolTable or yields FALSE, and that value
				// feeds the 2792/2791 pair.
				case 2789: 
					res = Globals.FALSE;
					break;
				
				case 2790: 
					res = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}
			return res;
		}
		/// <summary>
		/// An argument list of exactly two elements binds Name and then AType. Any other length,
		/// including an empty list, gives the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchAddVarArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTableAtoms.ATypeSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable AddVar(Environment env, Globals globals)
		{
			// Writes a debug line of AddVarPrefix joined with the name. Every statement here is
			// forced with forceAllSolutions, so its effects complete before the next step.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) QueryAtoms.AddVarPrefix).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Writes a debug line of the type expression evaluated with Compound.nil as the second
			// argument. AddTypeForVar below reads the AType binding itself, not this evaluated
			// value.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EvalSymbol).apply(env.lookupVariable(SymbolTableAtoms.ATypeSymbol).cross(Compound.consFunc, ((Sexp) Compound.nil).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Bumps the current method's counter only through the if chain: the null test goes
			// through 2800/2799, and that result picks between IncLocalVarsCounter (2802) and
			// plain TRUE (2801).
			env.lookupVariable(SymbolTableAtoms.NullPredicateSymbol).apply(env.lookupVariable(SymbolTableAtoms.CurrentMethodSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2800, 2799, this, env, globals)).flatmap(new ifinternalfunction(2802, 2801, this, env, globals)).forceAllSolutions();
			AddTypeForVar(env, globals).forceAllSolutions();
			// The relation's result is whatever WriteDebug returns for the variable name.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Classifies the head of the AType binding and calls the matching Add...Type on StManager
		/// with the name, the type's handle or names, and Dims for arrays. Order matters: an
		/// ArrayType with a primitive element is tried before the general ArrayType match, which
		/// accepts any element, and MatchReferenceType accepts anything, so it comes last. For
		/// example, (ArrayType t 2) with t primitive reaches AddArrayPrimitiveType with Dims 2, and
		/// with t not primitive it reaches AddArrayReferenceType.
		/// </summary>
		public Flowable AddTypeForVar(Environment env, Globals globals)
		{
			Sexp exp1 = env.lookupVariable(SymbolTableAtoms.ATypeSymbol).getHead();
			Flowable bresult = null;
			Frame frame0 = PairFrame.nil;
			if ((KStream.theEmptyStream != (bresult = MatchArrayPrimitiveType(exp1, frame0, env, globals))))
			{
				// Adjoining the matcher's frame makes Type and Dims visible to the lookups that
				// follow.
				env = env.adjoin(((Frame) bresult.getHead()));
				// For primitive types, the value passed is the result of executing Handle on the
				// type, not applied further.
				return env.lookupVariable(SymbolTableAtoms.AddArrayPrimitiveTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, MUtils.theexecuting((new Compound(SymbolTableAtoms.HandleSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.DimsSymbol).cross(Compound.consFunc, Compound.nil)))), null, globals);
			}
			else
			{
				if ((KStream.theEmptyStream != (bresult = MatchPrimitiveType(exp1, PairFrame.nil, env, globals))))
				{
					env = env.adjoin(((Frame) bresult.getHead()));
					return env.lookupVariable(SymbolTableAtoms.AddPrimitiveTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, MUtils.theexecuting((new Compound(SymbolTableAtoms.HandleSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).cross(Compound.consFunc, Compound.nil))), null, globals);
				}
				else
				{
					if ((KStream.theEmptyStream != (bresult = MatchArrayReferenceType(exp1, frame0, env, globals))))
					{
						env = env.adjoin(((Frame) bresult.getHead()));
						// For reference types, the value passed is the result of executing
						// AppendNames on the type and applying it to no arguments.
						return env.lookupVariable(SymbolTableAtoms.AddArrayReferenceTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, MUtils.theexecuting((new Compound(SymbolTableAtoms.AppendNamesSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.DimsSymbol).cross(Compound.consFunc, Compound.nil)))), null, globals);
					}
					else
					{
						if ((KStream.theEmptyStream != (bresult = MatchReferenceType(exp1, PairFrame.nil, env, globals))))
						{
							env = env.adjoin(((Frame) bresult.getHead()));
							return env.lookupVariable(SymbolTableAtoms.AddReferenceTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, MUtils.theexecuting((new Compound(SymbolTableAtoms.AppendNamesSymbol, Compound.nil)), env.lookupVariable(SymbolTableAtoms.TypeSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
						}
						else
						{
							return Globals.FALSE;
						}
					}
				}
			}
		}
		/// <summary>
		/// Acts as the catch-all: it binds any expression as Type.
		/// </summary>
		public Flowable MatchReferenceType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.TypeSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Succeeds only for a compound headed by ArrayTypeSymbol. The element type is not checked
		/// here, unlike in MatchArrayPrimitiveType.
		/// </summary>
		public Flowable MatchArrayReferenceType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.ArrayTypeSymbol))))
				return MatchArrayReferenceArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, bound as Type and then Dims; any other length fails.
		/// </summary>
		public Flowable MatchArrayReferenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.DimsSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Type only when AMHelper reports the expression is a VjPrimitiveType.
		/// </summary>
		public Flowable MatchPrimitiveType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(SymbolTableAtoms.VjPrimitiveTypeSymbol, expr, env, globals))
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.TypeSymbol, expr));
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchArrayPrimitiveType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.ArrayTypeSymbol))))
				return MatchArrayPrimitiveArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Works like MatchArrayReferenceArgs, except a non-primitive first argument fails before
		/// Dims is bound.
		/// </summary>
		public Flowable MatchArrayPrimitiveArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				if (AMHelper.isType(SymbolTableAtoms.VjPrimitiveTypeSymbol, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(SymbolTableAtoms.TypeSymbol, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.DimsSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Writes the CloseLocalScopeName debug line first, then returns CloseLocalScopeManager
		/// applied to StManager.
		/// </summary>
		public Flowable CloseLocalScope(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((Sexp) QueryAtoms.CloseLocalScopeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.CloseLocalScopeManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Mirrors CloseLocalScope for opening a scope. apply runs both scope relations only for an
		/// empty argument list.
		/// </summary>
		public Flowable AddLocalScope(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(((Sexp) QueryAtoms.AddLocalScopeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.AddLocalScopeManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// An argument list of exactly two elements binds LowerTypeHandle and then
		/// HigherTypeHandle. ComputeImplements passes both values to NumberToString.
		/// </summary>
		public Flowable MatchImplementsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(SymbolTableAtoms.LowerTypeHandleSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolTableAtoms.HigherTypeHandleSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Wraps ComputeImplements in an optional profiler block. The start chain 2790/2789 then
		/// 2792/2791 runs before it, and the finish chain 2796/2795 then 2798/2797 runs after it.
		/// The result is stored in ProfilerResult, so it outlives the finish step and is read back
		/// as the return value.
		/// </summary>
		public Flowable Implements(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2790, 2789, this, env, globals)).flatmap(new ifinternalfunction(2792, 2791, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, ComputeImplements(env
			, 				globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2796, 2795, this, env, globals)).flatmap(new ifinternalfunction(2798, 2797, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// Logs ImplementsQuery, the lower handle as a string, SpaceString and the higher handle as
		/// a string, all appended together. It then asks DoesImplement on StManager about the two
		/// handles and compares the answer with ZeroInteger. For example, handles 5 and 9 log
		/// ImplementsQuery followed by "5", SpaceString and "9".
		/// </summary>
		public Flowable ComputeImplements(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) QueryAtoms.ImplementsQuery).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.LowerTypeHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) QueryAtoms.SpaceString).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HigherTypeHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The boolean from 2794/2793 goes to WriteDebug, and WriteDebug's result is what the
			// relation returns.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.DoesImplementSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.LowerTypeHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HigherTypeHandleSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp) QueryAtoms.ZeroInteger).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2794, 2793, this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Formats the quoted list (Implements LowerTypeHandle HigherTypeHandle) with a nil
		/// destination and TildeAString. Because the list is quoted, the symbols are formatted, not
		/// their values. If the resulting string splits into QuoteChar, an opening char, functor
		/// chars, a space, parameter chars and a closing char, the name is the functor chars alone.
		/// Otherwise the formatted value itself is used through the X binding.
		/// </summary>
		public Flowable FunctorName(Environment env, Globals globals)
		{
			Sexp exp1 = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp) Compound.nil).cross(Compound.consFunc, ((Sexp) QueryAtoms.TildeAString).cross(Compound.consFunc, ((Sexp) new QuotedAtom(new Compound(SymbolTableAtoms.ImplementsSymbol, new Compound(SymbolTableAtoms.LowerTypeHandleSymbol, new Compound(SymbolTableAtoms.HigherTypeHandleSymbol, Compound.nil))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable bresult = null;
			Frame frame0 = PairFrame.nil;
			if ((KStream.theEmptyStream != (bresult = MatchFunctorString(exp1, frame0, env, globals))))
			{
				env = env.adjoin(((Frame) bresult.getHead()));
				// FunctorChars is a segment; appending it to nil gives a plain list that String
				// turns into a string.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
			{
				if ((KStream.theEmptyStream != (bresult = MatchAnyFunctor(exp1, PairFrame.nil, env, globals))))
				{
					env = env.adjoin(((Frame) bresult.getHead()));
					return env.lookupVariable(SymbolTableAtoms.XSymbol);
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Acts as the catch-all: it binds any expression to X.
		/// </summary>
		public Flowable MatchAnyFunctor(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Only string atoms are taken apart, as character lists. Anything else fails here, so
		/// FunctorName falls back to MatchAnyFunctor.
		/// </summary>
		public Flowable MatchFunctorString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchFunctorChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first character must equal QuoteChar and a second character must exist. Each frame
		/// from matching the second as an opening char goes through GenericInternalFunction label
		/// 4, which hands the frame to call as arg, to MatchFunctorRest with the characters after
		/// it.
		/// </summary>
		public Flowable MatchFunctorChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if ((exp != Compound.nil))
			{
				Flowable lit0 = MatchOpeningChar(exp.car, cframe, env, globals);
				return lit0.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes FunctorChars as the shortest prefix followed by a character MatchParamsStart
		/// accepts, keeping longer prefixes as lazy alternatives. seg starts empty and is bound
		/// before the loop, and the loop only moves its end, so the binding already in cframe sees
		/// each growth. For the characters f o o, space, x and a closing char, the first split
		/// binds f o o. The promise (call label 3) resumes at x with the original start and the
		/// frame saved before the binding.
		/// </summary>
		public Flowable MatchFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bacFrame = cframe;
			Flowable bresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, seg));
			// exp advances before setEnd runs, so the segment covers iseg up to but not including
			// exp.
			for (; Compound.nil != exp; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((KStream.theEmptyStream != (bresult = MatchParamsStart(exp, cframe, env, globals))))
					return bresult.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, bacFrame, env, globals }));
			}
			return MatchParamsStart(exp, cframe, env, globals);
		}
		/// <summary>
		/// The next character must be SpaceChar, and that space belongs to neither segment.
		/// </summary>
		public Flowable MatchParamsStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return MatchParamsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses the same scan as MatchFunctorSegment, binding FunctionParamsChars, with the promise
		/// on call label 2. The stop test MatchLastChar holds only at the final character, so the
		/// parameters are everything between the space and the closing char. For example, space, x,
		/// y and a closing char give x y.
		/// </summary>
		public Flowable MatchParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bacFrame = cframe;
			Flowable bresult = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, seg));
			for (; Compound.nil != exp; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((KStream.theEmptyStream != (bresult = MatchLastChar(exp, cframe, env, globals))))
					return bresult.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, bacFrame, env, globals }));
			}
			return MatchLastChar(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on the last element of a non-empty list, and only when that element is a
		/// closing char.
		/// </summary>
		public Flowable MatchLastChar(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchClosingChar(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Interleaves a closing-parenthesis match with a bracket test that is deferred through
		/// call label 1 and uses the frame saved before the attempt.
		/// </summary>
		public Flowable MatchClosingChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame bacFrame = cframe;
			Flowable bresult = null;
			bresult = MatchCloseParen(exp, cframe, env, globals);
			return bresult.interleave(new GenericPromise(this, 1, new object[] { exp, bacFrame, env, globals }));
		}
		public Flowable MatchCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Matches an opening parenthesis, and the bracket alternative is deferred through call
		/// label 0.
		/// </summary>
		public Flowable MatchOpeningChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame bacFrame = cframe;
			Flowable bresult = null;
			bresult = MatchOpenParen(exp, cframe, env, globals);
			return bresult.interleave(new GenericPromise(this, 0, new object[] { exp, bacFrame, env, globals }));
		}
		public Flowable MatchOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Resumes a suspended match, so each state array's layout must match the GenericPromise or
		/// GenericInternalFunction that built it. Labels 2 and 3 step past the position already
		/// tried (the cdr of the saved exp), keeping the original segment start and the frame saved
		/// before the segment binding. Label 4 is the only label that takes its frame from arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				
				case 0: 
					res = MatchOpenBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 1: 
					res = MatchCloseBracket((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 2: 
					res = MatchParamsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 3: 
					res = MatchFunctorSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 4: 
					res = MatchFunctorRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return res;
		}
/// <summary>
/// Selects the relation that apply runs: 0 for implements, 1 for adding a local scope, 2 for
/// closing a local scope, 3 for adding a variable.
/// </summary>
private int closureid = 0;
		/// <summary>
		/// The environment goes to the base class, and apply adjoins each match frame to it.
		/// </summary>
		public RelationClosure2(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args for the chosen relation, adjoins the frame and runs the body. The scope
		/// relations use PairFrame.nil as the empty frame when args is empty.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable bresult = null;
			switch (this.closureid)
			{
				
				case 3: 
					bresult = MatchAddVarArgs(args, env, globals);
					if ((KStream.theEmptyStream != bresult))
						res = AddVar(env.adjoin(((Frame) bresult.getHead())), globals);
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						bresult = PairFrame.nil;
						res = CloseLocalScope(env.adjoin(((Frame) bresult.getHead())), globals);
					}
					else
						bresult = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						bresult = PairFrame.nil;
						res = AddLocalScope(env.adjoin(((Frame) bresult.getHead())), globals);
					}
					else
						bresult = KStream.theEmptyStream;
					break;
				
				case 0: 
					bresult = MatchImplementsArgs(args, env, globals);
					if ((KStream.theEmptyStream != bresult))
						res = Implements(env.adjoin(((Frame) bresult.getHead())), globals);
					break;
				}
			// On a failed match, exp decides the outcome: CallXOperatorSymbol gives the empty
			// stream, any other symbol is returned unchanged, and anything else throws
			// UnknownErrorException with the text of exp, or with "Out of the language" when exp
			// is null.
			if (bresult == KStream.theEmptyStream)
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return res;
		}
	}
}
