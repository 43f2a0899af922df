namespace Zenletia.JLCA.Evaluation
{
	
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    
    
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Branch bodies for the inline conditionals. Every ifinternalfunction(a, b, ...) in this
		/// class runs label a when the incoming value is true and label b otherwise. The labels
		/// therefore come in pairs, and each pair belongs to exactly one condition site.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable answer = null;
			switch (label)
			{
				// Most labels from here on come in groups of four that wrap a step in profiling.
				// The first conditional yields IsProfilingMaps when IsProfiling holds and FALSE
				// otherwise. The second conditional calls the Profiler's StartBlock or FinishBlock
				// only when that result is true, and yields TRUE otherwise. Both profiling flags
				// must hold before the profiler is touched.
				case 3267: 
					answer = Globals.TRUE; 
					break;
				
				case 3268: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3265: 
					answer = Globals.FALSE; 
					break;
				
				case 3266: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3263: 
					answer = Globals.TRUE; 
					break;
				
				case 3264: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3261: 
					answer = Globals.FALSE; 
					break;
				
				case 3262: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				// A non-user member, or a user member whose classification is not a method, is
				// resolved through the single-map table.
				case 3259: 
					answer = EvaluateConditional(env, globals); 
					break;
				
				// A user method is resolved through MapsUserTable instead.
				case 3260: 
					answer = ResolveOperator(env, globals); 
					break;
				
				// Used when the member's classification is not MethodName: asks StIsFromUser about
				// the handle of Ref directly.
				case 3257: 
					answer = env.lookupVariable(Symbols.StIsFromUser).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Handle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				// Method members are looked up by name plus ParametersList, so overloads get their
				// own handle before the user-origin check.
				case 3258: 
					answer = env.lookupVariable(Symbols.StIsFromUser).apply(env.lookupVariable(Symbols.StGetMethodHandle).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ParametersList, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3255: 
					answer = Globals.TRUE; 
					break;
				
				case 3256: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3253: 
					answer = Globals.FALSE; 
					break;
				
				case 3254: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3251: 
					answer = EvaluateSequenceBinding(env, globals); 
					break;
				
				// A user member listed in the exceptions table produces nil, meaning no mapping is
				// applied. Every other member falls to 3251 and has its map function applied.
				case 3252: 
					answer = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
					break;
				
				case 3249: 
					answer = Globals.FALSE; 
					break;
				
				// Yields TRUE only when CompleteName has an entry in MapsExceptionsTable (Gethash
				// result not null). This label runs only for members that StIsFromUser reports as
				// user members; every other case yields FALSE.
				case 3250: 
					answer = env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.MapsExceptionsTable).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new ifinternalfunction(3248, 3247, this, env, globals)); 
					break;
				
				case 3247: 
					answer = Globals.TRUE; 
					break;
				
				case 3248: 
					answer = Globals.FALSE; 
					break;
				
				case 3245: 
					answer = Globals.TRUE; 
					break;
				
				case 3246: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3243: 
					answer = Globals.FALSE; 
					break;
				
				case 3244: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3241: 
					answer = Globals.TRUE; 
					break;
				
				case 3242: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapFunctionYesMapRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3239: 
					answer = Globals.FALSE; 
					break;
				
				case 3240: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3237: 
					answer = Globals.TRUE; 
					break;
				
				case 3238: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3235: 
					answer = Globals.FALSE; 
					break;
				
				case 3236: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3233: 
					answer = Globals.TRUE; 
					break;
				
				case 3234: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapFunctionCustomNotMapRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3231: 
					answer = Globals.FALSE; 
					break;
				
				case 3232: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3229: 
					answer = Globals.TRUE; 
					break;
				
				case 3230: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3227: 
					answer = Globals.FALSE; 
					break;
				
				case 3228: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3225: 
					answer = Globals.TRUE; 
					break;
				
				case 3226: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapFunctionInternalNotMapRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3223: 
					answer = Globals.FALSE; 
					break;
				
				case 3224: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3221: 
					answer = Globals.TRUE; 
					break;
				
				case 3222: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3219: 
					answer = Globals.FALSE; 
					break;
				
				case 3220: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3217: 
					answer = Globals.TRUE; 
					break;
				
				case 3218: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogMemberNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Context).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3215: 
					answer = Globals.TRUE; 
					break;
				
				case 3216: 
					answer = env.lookupVariable(Symbols.ParentsMapIsNotMap).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3213: 
					answer = Globals.TRUE; 
					break;
				
				case 3214: 
					answer = Globals.FALSE; 
					break;
				
				case 3211: 
					answer = Globals.TRUE; 
					break;
				
				case 3212: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapFunctionNotMapRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3209: 
					answer = Globals.FALSE; 
					break;
				
				case 3210: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3207: 
					answer = Globals.TRUE; 
					break;
				
				case 3208: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3205: 
					answer = Globals.FALSE; 
					break;
				
				case 3206: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3203: 
					answer = Globals.TRUE; 
					break;
				
				case 3204: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapFunctionOneRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3201: 
					answer = Globals.FALSE; 
					break;
				
				case 3202: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3199: 
					answer = Globals.TRUE; 
					break;
				
				case 3200: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapFunctionRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3197: 
					answer = Globals.FALSE; 
					break;
				
				case 3198: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3195: 
					answer = Globals.TRUE; 
					break;
				
				case 3196: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3193: 
					answer = Globals.FALSE; 
					break;
				
				case 3194: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				// Reached when the classification is TypeName, or when the parents map is not
				// NotMap. In those cases the member is reported as an unmapped class element.
				case 3191: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogClassElementNotMap).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Context).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				// Reached only when the parents map is also NotMap and the classification is not
				// TypeName. Non-user members then log member-not-supported, and user members
				// produce no warning.
				case 3192: 
					answer = env.lookupVariable(Symbols.IsNotFromUser).flatmap(new ifinternalfunction(3186, 3185, this, env, globals)); 
					break;
				
				case 3189: 
					answer = Globals.FALSE; 
					break;
				
				case 3190: 
					answer = env.lookupVariable(Symbols.ParentsMapIsNotMap).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3187: 
					answer = Globals.TRUE; 
					break;
				
				case 3188: 
					answer = Globals.FALSE; 
					break;
				
				case 3185: 
					answer = Globals.TRUE; 
					break;
				
				case 3186: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogMemberNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Context).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3183: 
					answer = Globals.TRUE; 
					break;
				
				case 3184: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapEmptyRule).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3181: 
					answer = Globals.FALSE; 
					break;
				
				case 3182: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3179: 
					answer = Globals.TRUE; 
					break;
				
				case 3180: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapRuleThree).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3177: 
					answer = Globals.FALSE; 
					break;
				
				case 3178: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3175: 
					answer = Globals.TRUE; 
					break;
				
				case 3176: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3173: 
					answer = Globals.FALSE; 
					break;
				
				case 3174: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				// TypeName classification splits on StIsClass of the type handle: 3172 (class
				// token) when true, 3171 (interface token) otherwise.
				case 3171: 
					answer = env.lookupVariable(Symbols.IdsInterfaceUpperContextToken); 
					break;
				
				case 3172: 
					answer = env.lookupVariable(Symbols.IdsClassUpperContextToken); 
					break;
				
				case 3169: 
					answer = Globals.TRUE; 
					break;
				
				case 3170: 
					answer = env.lookupVariable(Symbols.AddReferences).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3167: 
					answer = Globals.TRUE; 
					break;
				
				case 3168: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapRuleTwo).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3165: 
					answer = Globals.FALSE; 
					break;
				
				case 3166: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3163: 
					answer = Globals.TRUE; 
					break;
				
				case 3164: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals); 
					break;
				
				case 3161: 
					answer = Globals.FALSE; 
					break;
				
				case 3162: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3159: 
					answer = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; 
					break;
				
				case 3160: 
					answer = EvaluateSetup(env, globals); 
					break;
				
				case 3157: 
					answer = Globals.TRUE; 
					break;
				
				// A member seen for the first time has no counter entry, so it starts from zero
				// before being incremented.
				case 3158: 
					answer = env.setVariable(Symbols.MapHitsCounter, (Flowable) TranslationConstants.ZeroValue); 
					break;
				
				case 3155: 
					answer = Globals.TRUE; 
					break;
				
				case 3156: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp) TranslationConstants.MapRuleOne).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3153: 
					answer = Globals.FALSE; 
					break;
				
				case 3154: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
				
				case 3151: 
					answer = Globals.TRUE; 
					break;
				
				case 3152: 
					answer = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(EvaluateQuotedPairs(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 
					break;
				
				case 3149: 
					answer = Globals.FALSE; 
					break;
				
				case 3150: 
					answer = env.lookupVariable(Symbols.IsProfilingMaps); 
					break;
			}
			return answer;
		}
		
		/// <summary>
		/// Matches (DotOperator left name) as the first argument, then exactly one more argument,
		/// which is bound as ResultantType through continuation label 7. An empty argument list
		/// fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindPairExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotOperator)) != null)
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands: the left side and the member name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewLeftSide, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(Symbols.NewName, exp.car));
				exp = exp.cdr;

				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Registers the GetPropertyAsVirtual support and logs the changed-modifier warning before
		/// building the replacement. The result has the form cast(ResultantType,
		/// call(dot(id(support class name), GetPropertyAsVirtualName), params(NewLeftSide,
		/// NewName))).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQuery(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.AddSupport).apply(env.lookupVariable(Symbols.SuppGetPropertyAsVirtual).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogChangedModifierForNonVirtualMethod).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.ResultantType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.GetSupportClassname).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) TranslationConstants.GetPropertyAsVirtualName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.NewLeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Matches (IdOperator name) as the first argument, then exactly one more argument, which
		/// is bound as ResultantType through continuation label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindSingleVariableExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariableExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdOperator)) != null)
				return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IdOperator must carry exactly one operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same replacement as DispatchQuery, for a bare identifier. The left side comes from the
		/// right side of the current class name, is classified as TypeName and is passed wrapped in
		/// ArrowToken together with NewName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleInstall(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.AddSupport).apply(env.lookupVariable(Symbols.SuppGetPropertyAsVirtual).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogChangedModifierForNonVirtualMethod).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.TheLeftSide, env.lookupVariable(Symbols.IdToken).apply(env.lookupVariable(Symbols.GetRightSide).apply(env.lookupVariable(Symbols.CurrentClassNameText).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.SetContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.TheLeftSide)).apply(env.lookupVariable(Symbols.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.ResultantType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.GetSupportClassname).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) TranslationConstants.GetPropertyAsVirtualName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.ParamOperator).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.TheLeftSide).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.NewName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Arguments for closure 1: exactly two, otherwise the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.PropertyRef, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.ResultantType, exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.PropertyRef);
		}
		
		/// <summary>
		/// Arguments for closure 0: exactly three (Ref, CompleteName, Expression); any other count
		/// fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Ref, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.CompleteName, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(Symbols.Expression, exp.car));
				exp = exp.cdr;

				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Profiling wrapper around EvaluateBody. The body's result is parked in ProfilerResult so
		/// that the FinishBlock call runs after the body but before the value is returned. Start
		/// and finish are paired by identical conditions, so the profiler's blocks stay balanced
		/// whenever the flags do not change in between.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3150, 3149, this, env, globals)).flatmap(new ifinternalfunction(3152, 3151, this, env, globals)).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.ProfilerResult, EvaluateBody(env, globals))).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3266, 3265, this, env, globals)).flatmap(new ifinternalfunction(3268, 3267, this, env, globals)).forceAllSolutions();

			return env.lookupVariable(Symbols.ProfilerResult);
		}
		
		/// <summary>
		/// Maps one member reference. Several environment-wide variables (ClassBeingMapped,
		/// CurrentSourceMappingCompleteName, CurrentSourceMappingContextClassification,
		/// CurrentMapCompleteNameWithAllInfo) are saved into Old* bindings, overwritten for this
		/// member, and restored before returning. A nested mapping run from inside the map function
		/// therefore sees its own values, and the outer member gets its own back afterwards.
		/// forceAllSolutions on each step makes the lazy streams run now, so these side effects
		/// happen in the written order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3154, 3153, this, env, globals)).flatmap(new ifinternalfunction(3156, 3155, this, env, globals)).forceAllSolutions();
			
			// The status is cleared first so that only the not-mapped branches below can set it to
			// NotMap for this member. A mapped result leaves it nil.
			env.setVariable(Symbols.MtLastMapStatus, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.MapHitsCounter, (Flowable) TranslationConstants.ZeroValue)).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.IsNotFromUser, env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.CabstractIsFromUser).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Handle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) TranslationConstants.ZeroValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

			// Only non-user members are counted in MapsCounter and registered through
			// AddReferences below.
			env.lookupVariable(Symbols.IsNotFromUser).flatmap(new ifinternalfunction(3160, 3159, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3162, 3161, this, env, globals)).flatmap(new ifinternalfunction(3164, 3163, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3166, 3165, this, env, globals)).flatmap(new ifinternalfunction(3168, 3167, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsNotFromUser).flatmap(new ifinternalfunction(3170, 3169, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) TranslationConstants.MappingPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.OldClassBeingMapped, env.lookupVariable(Symbols.ClassBeingMapped))).forceAllSolutions();

			// The class being mapped is taken from the left side of CompleteName and is classified
			// as TypeName immediately, before the member itself is classified below.
			env.setVariable(Symbols.ClassBeingMapped, env.lookupVariable(Symbols.IdToken).apply(env.lookupVariable(Symbols.GetLeftSide).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.SetContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.ClassBeingMapped)).apply(env.lookupVariable(Symbols.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.Result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.Context, EvaluateDispatch(env, globals))).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.OldCurrentSourceMappingCompleteName, env.lookupVariable(Symbols.CurrentSourceMappingCompleteName))).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.OldCurrentSourceMappingContextClassification, env.lookupVariable(Symbols.CurrentSourceMappingContextClassification))).forceAllSolutions();

			env.setVariable(Symbols.CurrentSourceMappingCompleteName, env.lookupVariable(Symbols.CompleteName)).forceAllSolutions();

			env.setVariable(Symbols.CurrentSourceMappingContextClassification, env.lookupVariable(Symbols.Context)).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.OldMapCompleteNameWithAllInfo, env.lookupVariable(Symbols.CurrentMapCompleteNameWithAllInfo))).forceAllSolutions();

			env.setVariable(Symbols.CurrentMapCompleteNameWithAllInfo, env.lookupVariable(Symbols.RefToCompleteNameStringInfo).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3174, 3173, this, env, globals)).flatmap(new ifinternalfunction(3176, 3175, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3178, 3177, this, env, globals)).flatmap(new ifinternalfunction(3180, 3179, this, env, globals)).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.Result2, env.lookupVariable(Symbols.IsEqual).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.MethodName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(3258, 3257, this, env, globals)).flatmap(new ifinternalfunction(3260, 3259, this, env, globals)))).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3262, 3261, this, env, globals)).flatmap(new ifinternalfunction(3264, 3263, this, env, globals)).forceAllSolutions();

			// Restored in the reverse role of the saves above; every saved variable must be
			// restored on this path, or later members inherit this member's context.
			env.setVariable(Symbols.CurrentSourceMappingCompleteName, env.lookupVariable(Symbols.OldCurrentSourceMappingCompleteName)).forceAllSolutions();

			env.setVariable(Symbols.CurrentSourceMappingContextClassification, env.lookupVariable(Symbols.OldCurrentSourceMappingContextClassification)).forceAllSolutions();

			env.setVariable(Symbols.ClassBeingMapped, env.lookupVariable(Symbols.OldClassBeingMapped)).forceAllSolutions();

			env.setVariable(Symbols.CurrentMapCompleteNameWithAllInfo, env.lookupVariable(Symbols.OldMapCompleteNameWithAllInfo)).forceAllSolutions();

			return env.lookupVariable(Symbols.Result2);
		}
		
		/// <summary>
		/// Looks up the (epair complete-name classification) key in MapsUserTable, as the translation
		/// rules key *renaming-table* (TranslationRules/LogicClosure.cs). A miss (nil) yields nil without
		/// any warning. A hit binds MapFunction, applies it to Expression and returns whatever
		/// WriteDebug passes on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperator(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.MapsUserTable).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();

			Flowable method_Result__Returned = null;
			Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The nil test must come first, because BindResolvedFrame accepts any value and would
			// otherwise bind nil as a map function.
			if ((method_Result__Returned = CheckNilExpression(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else if ((method_Result__Returned = BindResolvedFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.MapFunction).apply(env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}

            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResolvedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.MapFunction, expr));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// GetSingleMap nil means no mapping exists, so the not-mapped warnings run. Any other
		/// value is bound as MapFunction and applied, subject to the exceptions-table check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(Symbols.GetSingleMap).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();

			Flowable method_Result__Returned;
			
			Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((method_Result__Returned = CheckNilFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return EvaluateNegation(env, globals);
			}
			else if ((method_Result__Returned = BindSymbolFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return EvaluateAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead()), globals);
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Resxx is nil for a user member listed in MapsExceptionsTable, and otherwise whatever
		/// EvaluateSequenceBinding returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3198, 3197, this, env, globals)).flatmap(new ifinternalfunction(3200, 3199, this, env, globals)).forceAllSolutions();

			((Sexp) env.defineVariable(Symbols.Resxx, env.lookupVariable(Symbols.StIsFromUser).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Handle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new ifinternalfunction(3250, 3249, this, env, globals)).flatmap(new ifinternalfunction(3252, 3251, this, env, globals)))).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3254, 3253, this, env, globals)).flatmap(new ifinternalfunction(3256, 3255, this, env, globals)).forceAllSolutions();

			return env.lookupVariable(Symbols.Resxx);
		}
		
		/// <summary>
		/// Applies the bound map function to Expression and then sorts the result by shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBinding(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3202, 3201, this, env, globals)).flatmap(new ifinternalfunction(3204, 3203, this, env, globals)).forceAllSolutions();

			env.setVariable(Symbols.Result, env.lookupVariable(Symbols.MapFunction).apply(env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3206, 3205, this, env, globals)).flatmap(new ifinternalfunction(3208, 3207, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(((Sexp) TranslationConstants.ResultMapLabel).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			return EvaluateCaseBranches(env, globals);
		}
		
		/// <summary>
		/// Order of the tests matters. The bare NotMap symbol is checked first; then
		/// (InternalNotMap) with no arguments; then (CustomNotMap code args...). PassThroughFrame
		/// accepts anything, so it must stay last; a real mapping result is returned as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCaseBranches(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(Symbols.Result).getHead();
			
			Flowable method_Result__Returned;
			
			Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((method_Result__Returned = MatchQuoteFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return EvaluateAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead()), globals);
			else
			if ((method_Result__Returned = BindWfeArguments(y, newFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return EvaluateIfBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead()), globals);
			else
			if ((method_Result__Returned = BindWfeFrame(y, newFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return EvaluateUpdate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead()), globals);
			else
			if ((method_Result__Returned = PassThroughFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return EvaluateLetBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead()), globals);
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Successful mapping: status is reset to nil and the mapped expression is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetBinding(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3240, 3239, this, env, globals)).flatmap(new ifinternalfunction(3242, 3241, this, env, globals)).forceAllSolutions();

			env.setVariable(Symbols.MtLastMapStatus, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.Result).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3244, 3243, this, env, globals)).flatmap(new ifinternalfunction(3246, 3245, this, env, globals)).forceAllSolutions();

			return env.lookupVariable(Symbols.Result);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Custom not-mapped result. The error code and the remaining elements spliced in as
		/// arguments are passed to PrintWarning. The status becomes NotMap and nil is returned, so
		/// no replacement expression is produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUpdate(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3232, 3231, this, env, globals)).flatmap(new ifinternalfunction(3234, 3233, this, env, globals)).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.ErrorCode).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.setVariable(Symbols.MtLastMapStatus, env.lookupVariable(Symbols.NotMap)).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) TranslationConstants.CustomNotMapPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3236, 3235, this, env, globals)).flatmap(new ifinternalfunction(3238, 3237, this, env, globals)).forceAllSolutions();

			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWfeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CustomNotMap)) != null)
				return BindSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one element, the error code. The remaining elements, possibly none,
		/// become Params.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.ErrorCode, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Params is a segment that runs from exp to the end of the list, so an empty remainder
			// binds an empty segment.
			return cframe = cframe.addBinding(new Binding(Symbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Internal not-mapped result: logs LogInternalMember with the context and name, sets
		/// NotMap and returns nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfBranch(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3224, 3223, this, env, globals)).flatmap(new ifinternalfunction(3226, 3225, this, env, globals)).forceAllSolutions();

			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.AddPreStats, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.PrintWarning).apply(env.lookupVariable(Symbols.LogInternalMember).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Context).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.setVariable(Symbols.MtLastMapStatus, env.lookupVariable(Symbols.NotMap)).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) TranslationConstants.InternalNotMapPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3228, 3227, this, env, globals)).flatmap(new ifinternalfunction(3230, 3229, this, env, globals)).forceAllSolutions();

			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWfeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.InternalNotMap)) != null)
				return ReturnIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// InternalNotMap only matches with no arguments; (InternalNotMap x) falls through to the
		/// later patterns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The map function itself returned NotMap. A member-not-supported warning is logged only
		/// for non-user members. The status is set to NotMap and nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssignment(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3210, 3209, this, env, globals)).flatmap(new ifinternalfunction(3212, 3211, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsEqual).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(3214, 3213, this, env, globals)).flatmap(new ifinternalfunction(3216, 3215, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsNotFromUser).flatmap(new ifinternalfunction(3218, 3217, this, env, globals)).forceAllSolutions();

			env.setVariable(Symbols.MtLastMapStatus, env.lookupVariable(Symbols.NotMap)).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) TranslationConstants.NotMapPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3220, 3219, this, env, globals)).flatmap(new ifinternalfunction(3222, 3221, this, env, globals)).forceAllSolutions();

			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Matches NotMap either as the bare symbol or as a typed expression wrapping it. The same
		/// two-way test is used by the keyword matchers below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((!expr.equalp(Symbols.NotMap)) && ((!expr.typedExpressionp()) || (!expr.getExpression().equalp(Symbols.NotMap))))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.MapFunction, expr));
			return cframe;
		}
		
		/// <summary>
		/// No map was found at all. The warning chosen depends on the classification and the
		/// parents map (see labels 3191 and 3192); the status is then set to NotMap and nil is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3182, 3181, this, env, globals)).flatmap(new ifinternalfunction(3184, 3183, this, env, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsEqual).apply(MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.TypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new ifinternalfunction(3188, 3187, this, env, globals)).flatmap(new ifinternalfunction(3190, 3189, this, env, globals)).flatmap(new ifinternalfunction(3192, 3191, this, env, globals)).forceAllSolutions();

			env.setVariable(Symbols.MtLastMapStatus, env.lookupVariable(Symbols.NotMap)).forceAllSolutions();

			env.lookupVariable(Symbols.WriteDebug).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) TranslationConstants.NotMapPrefix).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3194, 3193, this, env, globals)).flatmap(new ifinternalfunction(3196, 3195, this, env, globals)).forceAllSolutions();

			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Turns the context classification of Ref into an upper-context token: TypeName gives a
		/// class or interface token, ConstructorName a constructor token, MethodName a method
		/// token, and any other value the field token, because BindPassFrame always matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDispatch(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.ContextClassification, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).getHead();

			Flowable method_Result__Returned;
			
			Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((method_Result__Returned = MatchFirstKeyword(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.StIsClass).apply(env.lookupVariable(Symbols.StGetTypeHandle).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new ifinternalfunction(3172, 3171, this, env, globals));
			}
			else
			if ((method_Result__Returned = MatchThirdKeyword(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.IdsConstructorUpperContextToken);
			}
			else
			if ((method_Result__Returned = MatchSecondKeyword(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.IdsMethodUpperContextToken);
			}
			else
			if ((method_Result__Returned = BindPassFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.IdsFieldUpperContextToken);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((!expr.equalp(Symbols.MethodName)) && ((!expr.typedExpressionp()) || (!expr.getExpression().equalp(Symbols.MethodName))))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((!expr.equalp(Symbols.ConstructorName)) && ((!expr.typedExpressionp()) || (!expr.getExpression().equalp(Symbols.ConstructorName))))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((!expr.equalp(Symbols.TypeName)) && ((!expr.typedExpressionp()) || (!expr.getExpression().equalp(Symbols.TypeName))))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Increments the hit count for CompleteName in MapsCounter. For example, an absent entry
		/// reads as null, is reset to zero and stored as 1; a stored 4 becomes 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSetup(Environment env, Globals globals)
		{
			env.setVariable(Symbols.MapHitsCounter, env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.MapsCounter).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

			env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.MapHitsCounter).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new ifinternalfunction(3158, 3157, this, env, globals)).forceAllSolutions();

			return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.CompleteName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.MapsCounter).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.PlusToken).apply(env.lookupVariable(Symbols.MapHitsCounter).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) TranslationConstants.OneValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Formats the quoted form (MtMap4 Ref CompleteName Expression) with the ~A directive and
		/// tries to take the functor name out of the text. The text must start with QuoteChar and
		/// OpenParenChar or OpenBracketChar. The name runs up to the first SpaceChar after which
		/// exactly one CloseParenChar or CloseBracketChar ends the text. That name is returned as a
		/// string token. Any other formatted value is returned unchanged as the profiler block
		/// name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuotedPairs(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprs = env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) TranslationConstants.FormatAToken).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap4, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Ref, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CompleteName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Expression, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Flowable method_Result__Returned;
			Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((method_Result__Returned = BindStringFrame(exprs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			if ((method_Result__Returned = BindSymbolResult(exprs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) method_Result__Returned.getHead());
				return env.lookupVariable(Symbols.XSymbol);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.XSymbol, expr));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return BindCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first character must be QuoteChar and a second character must exist, or the match
		/// fails. The remaining characters after the opening marker are matched by BindAllPairs
		/// through continuation label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Sexp) TranslationConstants.QuoteChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindElementPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of the list as the end of the FunctorChars segment, growing the
		/// segment one element at a time through setEnd. The first split that matches is returned,
		/// interleaved with a promise that resumes scanning after it. Every split is therefore a
		/// lazy alternative rather than only the shortest one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame currframe = cframe;
			Flowable method_Result__Returned = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctorChars, segment));
			// When the loop ends without a match, exp is nil here, and the final call fails on the
			// empty list.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((method_Result__Returned = BindPrefixedSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable method_Result__Returned_1 = method_Result__Returned;
					GenericPromise __Promise__Result__Returned = new GenericPromise(this, 3, new object[]{exp, iseg, currframe, env, globals});
					return method_Result__Returned_1.interleave(__Promise__Result__Returned);
				}
			return BindPrefixedSequence(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Sexp) TranslationConstants.SpaceChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			
			return BindStringSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as BindSegmentSequence, for the parameter characters. A split matches only
		/// when exactly one element, the closing marker, remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame currframe = cframe;
			Flowable method_Result__Returned = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctionParamsChars, segment));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((method_Result__Returned = BindSingleElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Flowable method_Result__Returned_1 = method_Result__Returned;
					GenericPromise __Promise__Result__Returned = new GenericPromise(this, 2, new object[]{exp, iseg, currframe, env, globals});
					return method_Result__Returned_1.interleave(__Promise__Result__Returned);
				}
			return BindSingleElement(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return BindElementStep(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts CloseParenChar, interleaved with a promise that tries CloseBracketChar through
		/// call label 1. Both closing forms are therefore offered as alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame currframe = cframe;
			Flowable method_Result__Returned = null;
			method_Result__Returned = MatchMiddleMarker(exp, cframe, env, globals);
			{
				Flowable method_Result__Returned_3 = method_Result__Returned;
				GenericPromise __Promise__Result__Returned_1 = new GenericPromise(this, 1, new object[]{exp, currframe, env, globals});
				return method_Result__Returned_3.interleave(__Promise__Result__Returned_1);
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.CloseBracketChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.CloseParenChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Opening counterpart: OpenParenChar now, with OpenBracketChar deferred through call label
		/// 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame currframe = cframe;
			Flowable method_Result__Returned = null;
			method_Result__Returned = MatchRightMarker(exp, cframe, env, globals);
			{
				Flowable method_Result__Returned_2 = method_Result__Returned;
				GenericPromise __Promise__Result__Returned = new GenericPromise(this, 0, new object[]{exp, currframe, env, globals});
				return method_Result__Returned_2.interleave(__Promise__Result__Returned);
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEntryMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.OpenBracketChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(TranslationConstants.OpenParenChar))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Continuation dispatcher. Each GenericPromise or GenericInternalFunction built in this
		/// class carries one of these labels and packs its state array in the order unpacked here.
		/// Changing the order of a state array at the place it is built means changing the matching
		/// case too, or the casts below fail. For labels 4, 5 and 7 the frame matched so far
		/// arrives as arg; labels 0 to 3 take everything from state.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable answer = null;
			switch (label)
			{
				case 0: 
					answer = MatchEntryMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				case 1: 
					answer = MatchLeftMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				
				// Labels 2 and 3 resume a segment scan one element further along (cdr of the saved
				// position) with the frame as it was before the segment was bound. This lets
				// interleave enumerate every later split point lazily.
				case 2: 
					answer = BindStringSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 3: 
					answer = BindSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				
				case 4: 
					answer = BindAllPairs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 5: 
					answer = BindSingleVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 6: 
					// This env is the closure's own environment field, not a parameter. The
					// matched frame is adjoined to it, as apply does on the non-CallX path. The
					// result passes through the shared static InternalFunction.addjoinresult
					// before use.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					answer = RunRuleInstall(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				
				case 7: 
					answer = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					answer = DispatchQuery(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
			}
			return answer;
		}
		
		/// <summary>
		/// Selects the closure body in apply; it is fixed by the constructor.
		/// </summary>
		private int closureid = 0;
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Entry point for every closure in this class. closureid picks which argument pattern to
		/// match and which body to run: 0 takes exactly three arguments (Ref, CompleteName,
		/// Expression) and runs the full member mapping. 1 takes exactly two (PropertyRef,
		/// ResultantType) and returns PropertyRef. 2 takes one (IdOperator name) followed by a
		/// ResultantType, and 3 takes one (DotOperator left name) followed by a ResultantType; both
		/// build a support call for a property read. When no pattern matches, the fallback at the
		/// end decides the result.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Flowable answer = null;
			Flowable returned = null;
			
			switch (closureid)
			{
				case 3: 
					returned = BindArgumentList(args, env, globals);
					// With CallXOperator the match is kept as a lazy stream, and each frame is
					// adjoined and evaluated through call label 8. Any other caller gets only the
					// head frame, so later alternative matches are never evaluated on that path.
					if (returned != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.CallXOperator)
							answer = DispatchQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) returned.getHead()), globals);
						else
							answer = returned.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
					break;
				
				case 2: 
					returned = BindArgumentsChain(args, env, globals);
					// This mirrors closure 3. Under CallXOperator each frame goes through call
					// label 6 (RunRuleInstall); otherwise only the first frame is used.
					if (returned != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != Symbols.CallXOperator)
							answer = RunRuleInstall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) returned.getHead()), globals);
						else
							answer = returned.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
					break;
				
				case 1: 
					returned = BindTwoFrame(args, env, globals);
					if (returned != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						answer = LookupFirstBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) returned.getHead()), globals);
					break;
				
				case 0: 
					returned = BindThreeFrame(args, env, globals);
					if (returned != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						answer = EvaluateDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) returned.getHead()), globals);
					break;
				
				default: 
					break;
			}
			
			// Pattern failure is signalled by the empty stream, never by null. A CallXOperator
			// caller expects a stream, so it gets the empty stream. A symbol in exp is handed back
			// unchanged, so the caller can treat it as an unevaluated form. Anything else, null
			// included, raises UnknownErrorException; for null the message is the fixed "Out of
			// the language" text.
			if (returned == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == Symbols.CallXOperator)
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					answer = exp;
				else
					throw new UnknownErrorException((exp == null?"Out of the language" : exp.ToString()));
			return answer;
		}
	}
}
