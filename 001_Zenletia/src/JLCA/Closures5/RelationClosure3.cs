/*
 * Compiles the bodies of five symbol-table lookup closures, and apply picks one by closureid. Each
 * body first runs an argument matcher that binds handle and/or name in a new frame, then adjoins
 * that frame to the closure's environment and runs the body; conditional branches come back
 * through ifmethod by numeric label. Closures 1 and 3 log the name, branch on find-a-dot, and
 * store a handle in the profiler-result variable; closure 2 looks up a handle-qualified name;
 * closure 4 a member type; closure 0 splits a string at each dot character. In closures 1 to 3 the
 * lookup sits between profiler start and finish blocks that run only when both profiling flags are
 * set, and call resumes the lazy dot search or rebinds each split.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Closures5
{
	/// <summary> A method is Compiled into a closure. </summary>
	public class RelationClosure3:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the ifinternalfunction objects built below. As the SolveMemberType
		/// cases show, a constructor's first label is the then body and its second the else body.
		/// Pairs of a FALSE case and a flag lookup form "is-profiling and
		/// is-profiling-symbol-table". The TRUE/start and TRUE/finish pairs then open or close a
		/// profiler block only when that conjunction held.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Else branch of find-a-dot in SolveChainedGoals: the name holds no dot.
				case 2941: 
					result = RunFirstPass(env, globals); 
					break;
				
				// Then branch: a dot was found, so the qualified path runs.
				case 2942: 
					result = SolveAppendGoals(env, globals); 
					break;
				
				// 2939 and 2940 close SolveAppendGoals: finish the profiler block if both flags
				// held, otherwise just TRUE.
				case 2939: 
					result = Globals.TRUE; 
					break;
				
				case 2940: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals); 
					break;
				
				// is-profiling false yields FALSE; true reads is-profiling-symbol-table, so 2940
				// runs only when both are set.
				case 2937: 
					result = Globals.FALSE; 
					break;
				
				case 2938: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				// SolveAppendGoals' result: a nonzero calls value is kept as is (2935), while 0
				// falls back to the type-handle lookup of the same name (2936).
				case 2935: 
					result = env.lookupVariable(SymbolTableAtoms.CallsSymbol); 
					break;
				
				case 2936: 
					result = env.lookupVariable(SymbolTableAtoms.GetTypeHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				// 2933 and 2934 open SolveAppendGoals' profiler block, labelled with
				// GetQualifiedAmbiguousHandleName.
				case 2933: 
					result = Globals.TRUE; 
					break;
				
				case 2934: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetQualifiedAmbiguousHandleName.cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				// The same conjunction test, guarding the start block.
				case 2931: 
					result = Globals.FALSE; 
					break;
				
				case 2932: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				// Cases 2921 to 2930 mirror 2931 to 2940 for RunFirstPass, the no-dot path of
				// closure 3.
				case 2929: 
					result = Globals.TRUE; 
					break;
				
				case 2930: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals); 
					break;
				
				case 2927: 
					result = Globals.FALSE; 
					break;
				
				case 2928: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				case 2925: 
					result = env.lookupVariable(SymbolTableAtoms.CallsSymbol); 
					break;
				
				case 2926: 
					result = env.lookupVariable(SymbolTableAtoms.GetTypeHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				case 2923: 
					result = Globals.TRUE; 
					break;
				
				// Only this start label differs from the dotted path:
				// GetSingleAmbiguousHandleName.
				case 2924: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetSingleAmbiguousHandleName.cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				case 2921: 
					result = Globals.FALSE; 
					break;
				
				case 2922: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				// Cases 2913 to 2920 open and close the profiler block around SolveRelationPair's
				// complex lookup.
				case 2919: 
					result = Globals.TRUE; 
					break;
				
				case 2920: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals); 
					break;
				
				case 2917: 
					result = Globals.FALSE; 
					break;
				
				case 2918: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				case 2915: 
					result = Globals.TRUE; 
					break;
				
				case 2916: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetVarHandleComplexName.cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				case 2913: 
					result = Globals.FALSE; 
					break;
				
				case 2914: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				// find-a-dot in SolveSingleRelation: no dot runs ResolveLeftRight, a dot runs
				// ResolveRelationPair.
				case 2911: 
					result = ResolveLeftRight(env, globals); 
					break;
				
				case 2912: 
					result = ResolveRelationPair(env, globals); 
					break;
				
				// Cases 2903 to 2910 wrap ResolveRelationPair's lookup; 2895 to 2902 below do the
				// same for ResolveLeftRight.
				case 2909: 
					result = Globals.TRUE; 
					break;
				
				case 2910: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals); 
					break;
				
				case 2907: 
					result = Globals.FALSE; 
					break;
				
				case 2908: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				case 2905: 
					result = Globals.TRUE; 
					break;
				
				case 2906: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetQualifiedVarHandleName.cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				case 2903: 
					result = Globals.FALSE; 
					break;
				
				case 2904: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				case 2901: 
					result = Globals.TRUE; 
					break;
				
				case 2902: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals); 
					break;
				
				case 2899: 
					result = Globals.FALSE; 
					break;
				
				case 2900: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				case 2897: 
					result = Globals.TRUE; 
					break;
				
				case 2898: 
					result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetSingleVarHandleName.cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				case 2895: 
					result = Globals.FALSE; 
					break;
				
				case 2896: 
					result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol); 
					break;
				
				// SolveMemberType's handle is 0: the name alone, as st+get-type-handle's first
				// clause looks it up.
				case 2943: 
					result = env.lookupVariable(SymbolTableAtoms.GetTypeHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				
				// Otherwise the type of the handle's complete name, a dot and the name.
				case 2944: 
					result = env.lookupVariable(SymbolTableAtoms.GetTypeHandleCompleteStSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetCompleteNameStSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.LogicRules.InteropConstants.Dot.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals); 
					break;
				}
			// A label not listed leaves result null.
			return result;
		}
		
		/// <summary>
		/// Body for closureid 4, st+get-type-handle's second clause (handle name): the lookup
		/// ListOperatorAtom.ExpandAssignment hands the handler SelectKeywordHandler picks for a type
		/// name qualified by an expression or a type (this.Inner: the current class's handle), as
		/// closure 2 here is st+get-var-handle's and RelationClosure 2 st+get-method-handle's. The
		/// front end has no complex type lookup; a member class is known to it by its complete name,
		/// Outer.Inner, so the type is the one of the handle's complete name (st+get-complete-name),
		/// a dot and the name (st+get-type-handle-complete, as the rules name a class from a complete
		/// name); a handle of 0 (no type) leaves the name alone.
		/// </summary>
		public Flowable SolveMemberType(Environment env, Globals globals)
		{
			// The equality result drives the ifinternalfunction; unlike closures 1 to 3 this body
			// writes no debug output, keeps no profiler-result and opens no profiler block.
			return env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2943, 2944, this, env, globals));
		}
		
		/// <summary>
		/// Matcher for closure 3: only a one-element list matches, binding name to that element in
		/// a fresh frame. nil, or a list of two or more, gives the empty stream, which apply treats
		/// as no match.
		/// </summary>
		public Flowable BindSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 3. It logs the ambiguous-handle query joined to the name and defines
		/// profiler-result as 0. find-a-dot then picks SolveAppendGoals or RunFirstPass, each of
		/// which overwrites profiler-result with setVariable. Each step is forced with
		/// forceAllSolutions so its side effects finish before the next starts. The value returned
		/// is whatever write-debug gives for the final profiler-result.
		/// </summary>
		public Flowable SolveChainedGoals(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetAmbiguousHandleQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, QueryAtoms.ZeroInteger).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.FindADotSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap((InternalFunction) (new ifinternalfunction(2942, 2941, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Dotted branch of closure 3. Open the profiler block, define calls as get-var-handle-st
		/// of the name, then set profiler-result to calls unless it equals 0. For example, calls 7
		/// is kept, while calls 0 is replaced by the type-handle lookup of the name. The stream of
		/// the closing profiler check is returned.
		/// </summary>
		public Flowable SolveAppendGoals(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2932, 2931, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2934, 2933, this, env, globals))).forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.CallsSymbol, env.lookupVariable(SymbolTableAtoms.GetVarHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.CallsSymbol).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction) (new ifinternalfunction(2936, 2935, this, env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2938, 2937, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2940, 2939, this, env, globals)));
		}
		
		/// <summary>
		/// No-dot branch of closure 3, with the same steps as SolveAppendGoals; only the profiler
		/// block's label differs.
		/// </summary>
		public Flowable RunFirstPass(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2922, 2921, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2924, 2923, this, env, globals))).forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.CallsSymbol, env.lookupVariable(SymbolTableAtoms.GetVarHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.CallsSymbol).cross(Compound.consFunc, QueryAtoms.ZeroInteger.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction) (new ifinternalfunction(2926, 2925, this, env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2928, 2927, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2930, 2929, this, env, globals)));
		}
		
		/// <summary>
		/// Matcher shared by closures 2 and 4: a list of exactly two binds handle to the first
		/// element and name to the second; any other length yields the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 2. It logs the complex-handle prefix, the handle as a number string, a
		/// space and the name; for handle 12 and name x that is the prefix, then 12, a space and x.
		/// It then zeroes profiler-result, opens the profiler block and performs the lookup.
		/// Finally it closes the block and returns profiler-result. No dot test is made here.
		/// </summary>
		public Flowable SolveRelationPair(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetComplexVarHandlePrefix.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.SpaceString.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, QueryAtoms.ZeroInteger).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2914, 2913, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2916, 2915, this, env, globals))).forceAllSolutions();
			// profiler-result holds write-debug's return value for get-complex-var-handle applied
			// to st-manager, handle and name.
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetComplexVarHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2918, 2917, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2920, 2919, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		
		/// <summary>
		/// Matcher for closure 1, with the same one-element rule as BindSingleExpression.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				result = result.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 1. It logs the var-handle prefix plus the name and zeroes
		/// profiler-result. find-a-dot then picks ResolveRelationPair for a dotted name or
		/// ResolveLeftRight otherwise. Both paths set profiler-result to get-var-handle of
		/// st-manager and the name, so they differ only in the profiler label. Returns write-debug
		/// applied to the result.
		/// </summary>
		public Flowable SolveSingleRelation(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetVarHandlePrefix.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, QueryAtoms.ZeroInteger).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.FindADotSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap((InternalFunction) (new ifinternalfunction(2912, 2911, this, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Dotted-name path of closure 1: the lookup is bracketed by a profiler block labelled
		/// GetQualifiedVarHandleName.
		/// </summary>
		public Flowable ResolveRelationPair(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2904, 2903, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2906, 2905, this, env, globals))).forceAllSolutions();
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.GetVarHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2908, 2907, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2910, 2909, this, env, globals)));
		}
		
		/// <summary>
		/// No-dot path of closure 1: the same lookup, with its block labelled
		/// GetSingleVarHandleName.
		/// </summary>
		public Flowable ResolveLeftRight(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2896, 2895, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2898, 2897, this, env, globals))).forceAllSolutions();
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.GetVarHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap((InternalFunction) (new ifinternalfunction(2900, 2899, this, env, globals))).flatmap((InternalFunction) (new ifinternalfunction(2902, 2901, this, env, globals)));
		}
		
		/// <summary>
		/// Matcher for closure 0: exactly one argument, and it must be a string. Its characters are
		/// split at dots, giving one frame per split. Other arities, non-strings and strings
		/// without a dot give the empty stream.
		/// </summary>
		public Flowable MatchSegmentHead(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return MatchStringAtom(exp.car, result, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The whole character list is both the search position and the start of segment S1.
		/// </summary>
		public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list from exp, with S1 bound to the segment from iseg to the current position;
		/// the loop step's setEnd moves its end. At the first dot it returns that frame interleaved
		/// with a promise that resumes the walk past the dot, so later dots give later solutions
		/// lazily. Example: a.b.c yields S1 a with S2 b.c, then S1 a.b with S2 c.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// initf is the frame without S1, so a resumed walk binds a fresh S1 instead of adding
			// to this one.
			Frame initf = cframe;
			Flowable segStreamValue = null;
			SegmentAtom currSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.S1Symbol, currSegment));
			for (; exp != Compound.nil; exp = exp.cdr, currSegment.setEnd(exp))
			{
				if ((segStreamValue = MatchSkipMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					// The promise saves exp at the dot; call label 0 continues from exp.cdr with
					// the same iseg and initf.
					return segStreamValue.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, initf, env, globals}));
				}
			}
			// exp is nil here, so this always yields the empty stream: there are no splits left.
			return MatchSkipMarker(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches only when the current character is the dot; the dot is dropped and what follows
		/// is bound as S2.
		/// </summary>
		public Flowable MatchSkipMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && exp.car.equalp(QueryAtoms.DotChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 spans from exp to the end of the list; after the dot of a.b that is just b.
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.S2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Closure 0 reports success as TRUE; the environment passed in is not kept here.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Selects which body apply runs; the cases handled are 0 to 4.
		/// </summary>
		private int closureid = 0;
		public RelationClosure3(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry for the promise and the internal function created by closure 0. Label
		/// 0 resumes MatchSegments one character past the saved dot, using the saved start, frame,
		/// environment and globals. Label 1 adjoins one split frame to this closure's environment
		/// and yields TRUE.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					result = MatchSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 1: 
					// The adjoined environment is left in the static
					// InternalFunction.addjoinresult, a single field shared by every closure, so
					// it reflects only the latest split.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					result = ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Runs the matcher and body chosen by closureid. The matcher's frame is adjoined to the
		/// closure's environment so the body sees handle and name. exp is compared with the call-x
		/// operator symbol to choose how results and failures are reported.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch (closureid)
			{
				
				case 4: 
					aux = BindTwoArguments(args, env, globals); 
					if (aux != KStream.theEmptyStream)
						result = SolveMemberType(env.adjoin((Frame) (aux.getHead())), globals); 
					break;
				
				case 3: 
					aux = BindSingleExpression(args, env, globals); 
					if (aux != KStream.theEmptyStream)
						result = SolveChainedGoals(env.adjoin((Frame) (aux.getHead())), globals); 
					break;
				
				case 2: 
					aux = BindTwoArguments(args, env, globals); 
					if (aux != KStream.theEmptyStream)
						result = SolveRelationPair(env.adjoin((Frame) (aux.getHead())), globals); 
					break;
				
				case 1: 
					aux = BindSingleArgument(args, env, globals); 
					if (aux != KStream.theEmptyStream)
						result = SolveSingleRelation(env.adjoin((Frame) (aux.getHead())), globals); 
					break;
				
				case 0: 
					aux = MatchSegmentHead(args, env, globals); 
					if (aux != KStream.theEmptyStream)
						if (exp != SymbolTableAtoms.CallXOperatorSymbol)
							result = ReturnTrue(env.adjoin((Frame) (aux.getHead())), globals); 
						else 
							result = aux.flatmap((InternalFunction) (new GenericInternalFunction(this, 1, new object[]{globals})));  
					break;
				}
			
			// When the matcher fails: under call-x the closure fails with the empty stream, a
			// symbol exp is returned as the result, and anything else throws. A null exp throws
			// with the message "Out of the language".
			if ((aux == KStream.theEmptyStream))
			{
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else
				{
					if (exp is SymbolAtom)
						result = exp;
					else
						throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString()); 
				}
			}
			return result;
		}
	}
}
