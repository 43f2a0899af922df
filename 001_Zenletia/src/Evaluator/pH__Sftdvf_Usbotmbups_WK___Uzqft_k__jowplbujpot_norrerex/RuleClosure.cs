/*
 * Evaluates the steps of a rule program against one Environment by defining and setting variables
 * and calling procedures looked up there. Call results flow on through flatmap into
 * ifinternalfunction continuations bound to this closure and the same env. Each step is forced
 * with forceAllSolutions before the next runs. Methods share state only through environment
 * variables such as MethodRef, Params, OriginalTypes, Temp, Result and Result2. ContinueQuery
 * reads Result2, ModifParam, Name and Rest, so those must be defined before it is called.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Binds SymbolNames.Tl to the car of a one-element list and returns the new frame. For (x)
		/// it returns a frame with Tl bound to x. For nil or (x y) it returns the empty stream, so
		/// the caller sees no match.
		/// </summary>
		public  Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame, and the result of addBinding is kept, so the returned
			// frame holds exactly one binding.
			Frame arg1 = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				arg1 = arg1.addBinding(new Binding(SymbolNames.Tl, exp.car));
				return arg1;
			}
			else
				return KStream.theEmptyStream;
		}
		public  Flowable EvaluateProgram(Environment env, Globals globals)
		{
			// Each statement below is forced before the next, and later ones read the variables
			// defined here, so their order matters.
			env.defineVariable(SymbolNames.WithoutMap, Compound.nil).forceAllSolutions();
			// OriginalTypes and RefParams each start from their own call to Segment with no
			// arguments; OriginalTypes is replaced further down.
			env.defineVariable(SymbolNames.OriginalTypes, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, 
				globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.RefParams, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, 
				globals)).forceAllSolutions();
			// The argument list is built by consing the GetHandle result of MethodRef onto nil,
			// giving a one-element list for StIsActivex.
			env.lookupVariable(SymbolNames.StIsActivex).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), 
				env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, 
				globals).cross(Compound.consFunc, Compound.nil), null, 
				globals).flatmap(new ifinternalfunction(2160, 2159, this, env, globals)).forceAllSolutions();
			// Passes the SegmentLength of RefParams and of Params to EqualCheck as a two-element
			// list; the outcome feeds two chained continuations.
			env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.RefParams).cross
				(Compound.consFunc, Compound.nil), null, 
				globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross
				(Compound.consFunc, Compound.nil), null, 
				globals).cross(Compound.consFunc, Compound.nil)), null, 
				globals).flatmap(new ifinternalfunction(2162, 2161, this, env, globals)).flatmap(new ifinternalfunction(2164, 2163, this,
					env, globals)).forceAllSolutions();
			// Rebinds OriginalTypes to MapSegment applied to a RuleClosure and the parameter types
			// that StGetOriginalParamTypes returns for the method handle.
			env.setVariable(SymbolNames.OriginalTypes, env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(4, env, globals).cross(Compound.consFunc, env.lookupVariable
				(SymbolNames.StGetOriginalParamTypes).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, globals).cross
				(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
				Compound.nil)), null, globals)).forceAllSolutions();
			// InheritsEvent is defined FALSE here and set back to FALSE after Result is computed.
			env.defineVariable(SymbolNames.InheritsEvent, Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolNames.Result, new RuleClosure(5, env, globals).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Replaces Result with CutBaseRef applied to the old Result and the complete name that
			// GetCompleteName returns for MethodRef.
			env.setVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.CutBaseRef).apply(env.lookupVariable
				(SymbolNames.Result).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.GetCompleteName, Compound.nil),
				env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc,
				Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.InheritsEvent, Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}
		public  Flowable EvaluateConjunction(Environment env, Globals globals)
		{
			// Temp is defined from StIsStatic on the method handle, passed through two
			// continuations, and then NullCheck decides which continuation gets the result.
			env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.StIsStatic).apply(MUtils.theexecuting
				(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null,
				globals).cross(Compound.consFunc, Compound.nil), null, 
				globals).flatmap(new ifinternalfunction(2168, 2167, this, env, globals)).flatmap(new ifinternalfunction(2170, 2169, this, env,
				globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil),
				null, globals).flatmap(new ifinternalfunction(2280, 2279, this, env, globals));
		}
		public  Flowable EvaluateRepeated(Environment env, Globals globals)
		{
			// Temp is set here rather than defined, unlike EvaluateConjunction and
			// EvaluateDisjunction.
			env.setVariable(SymbolNames.Temp, EvaluateRuleDefinition(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.Temp).cross
				(Compound.consFunc, Compound.nil), null, 
				globals).flatmap(new ifinternalfunction(2278, 2277, this, env, globals));
		}
		public  Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			// UseNewName and NewNameValue get their starting values before the continuations that
			// follow run.
			env.defineVariable(SymbolNames.UseNewName, Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolNames.NewNameValue, Compound.nil).forceAllSolutions();
			z120473(env, globals).flatmap(new ifinternalfunction(2244, 2243, this, env, globals)).flatmap(new ifinternalfunction
				(2246, 2245, this, env, globals)).forceAllSolutions();
			m20484(env, globals).forceAllSolutions();
			// Params is compared with a one-element segment built by nesting DollarId over
			// MonthViewName, DollarDot with GetAppearanceName, and DollarCall.
			env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.Params).cross(Compound.consFunc,
				env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.DollarCall).apply(env.lookupVariable
				(SymbolNames.DollarDot).apply(env.lookupVariable(SymbolNames.DollarId).apply(SexpConstants.MonthViewName.cross(Compound
				.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, SexpConstants.GetAppearanceName.cross(Compound.consFunc,
				Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
				Compound.nil), null, globals).cross
				(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction
				(2250, 2249, this, env, globals)).forceAllSolutions();
			// Result2 holds the outcome of comparing the segment lengths of OriginalTypes and
			// Params, after one continuation; ContinueQuery later takes its head.
			env.defineVariable(SymbolNames.Result2, env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable
				(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.OriginalTypes).cross(Compound.consFunc, Compound.nil),
				null, globals).cross(Compound.consFunc, env.lookupVariable
				(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross(Compound.consFunc, Compound.nil), null, globals).cross
				(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction
				(2256, 2255, this, env, globals))).forceAllSolutions();
			// The method's value is whatever that RuleClosure returns when called with no
			// arguments.
			return new RuleClosure(17, env, globals).apply(Compound.nil, null, globals);
		}
		public  Flowable EvaluateDisjunction(Environment env, Globals globals)
		{
			// AwtMethodInside is used as a stream value and not called, unlike the St* procedures
			// elsewhere.
			env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.AwtMethodInside).flatmap(new ifinternalfunction
				(2262, 2261, this, env, globals)).flatmap(new ifinternalfunction(2264, 2263, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.Temp).cross
				(Compound.consFunc, Compound.nil), null, 
				globals).flatmap(new ifinternalfunction(2276, 2275, this, env, globals));
		}
		public  Flowable EvaluateAssertion(Environment env, Globals globals)
		{
			// Passes the StIsFromUser result for the method handle through three chained
			// continuations before storing it in Temp.
			env.setVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.StIsFromUser).apply(MUtils.theexecuting
				(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null,
				globals).cross(Compound.consFunc, Compound.nil), null, 
				globals).flatmap(new ifinternalfunction(2268, 2267, this, env, globals)).flatmap(new 
				ifinternalfunction(2270, 2269, this, env, globals)).flatmap(new ifinternalfunction(2272, 2271, this,
				env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.Temp).cross
				(Compound.consFunc, Compound.nil), null, 
				globals).flatmap(new ifinternalfunction(2274, 2273, this, env, globals));
		}
		public  Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			// TransParam must be defined before ModifParam, because ModifParam's MapSegment call
			// takes it as its third argument after the closure and OriginalTypes.
			env.defineVariable(SymbolNames.TransParam, EvaluateNegation(env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.ModifParam, env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure(18, env, globals)
				.cross(Compound.consFunc, env.lookupVariable(SymbolNames.OriginalTypes).cross(Compound.consFunc, env.lookupVariable
				(SymbolNames.TransParam).cross(Compound.consFunc, Compound.nil))), null, globals)).forceAllSolutions();
			return ContinueQuery(env, globals);
		}
		public  Flowable ContinueQuery(Environment env, Globals globals)
		{
			// Only the first element of Result2 is used as the goal.
			Sexp goal_1_630 = env.lookupVariable(SymbolNames.Result2).getHead();
			Flowable c1 = null;
			Frame f2 = PairFrame.nil;
			// Tries EvaluateAnd first with an empty frame and falls back to PassThroughFrame2 only
			// when that yields the empty stream.
			if ((c1 = EvaluateAnd(goal_1_630, f2, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the solution stream is adjoined; any further solutions
				// are not used.
				env = env.adjoin((Frame)c1.getHead());
				// appendFunc splices the elements of ModifParam and Rest into the argument lists,
				// whereas consFunc adds a single value. PercentCall therefore gets Name, the
				// PercentParam result, and then each element of Rest.
				return env.setVariable(SymbolNames.Result2, env.lookupVariable(SymbolNames.PercentCall).apply(
					env.lookupVariable(SymbolNames.Name).cross(Compound.consFunc, env.lookupVariable(
					SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.ModifParam).cross(Compound.appendFunc,
					Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(
					SymbolNames.Rest).cross(Compound.appendFunc, Compound.nil))), null, globals));
			}
			else if ((c1 = PassThroughFrame2(goal_1_630, PairFrame.nil, env, globals)) != KStream
				.theEmptyStream)
			{
				env = env.adjoin((Frame)c1.getHead());
				// The fallback succeeds with nil, and FALSE is returned when neither goal produces
				// a frame.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
	}
}
