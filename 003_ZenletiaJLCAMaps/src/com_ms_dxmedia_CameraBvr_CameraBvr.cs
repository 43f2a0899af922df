 /*
  * Maps a constructor call by how many arguments follow the functor in its bound argument list.
  * With two arguments, it binds FirstArgument and SecondArgument and returns the value bound to
  * TwoArgumentResult. With one argument, it returns OuterConstructor applied to InnerConstructor
  * applied to the results of FirstDefault and SecondDefault. Otherwise MatchFallbackPattern is
  * tried, and its success yields Compound.nil. Globals.FALSE means nothing matched. apply binds
  * the arguments with mmpat, and MatchArguments tries the forms in that order, adjoining only the
  * first frame of a match.
  */
 using Zenletia.Kablok.Runtime.evaluator;
 using Zenletia.Kablok.Runtime.evaluator.environments;
 using Zenletia.Kablok.Runtime.evaluator.streams;
 using Zenletia.Kablok.Runtime.matcher;
 using Zenletia.Kablok.Runtime.parser;
 using Zenletia.Kablok.Runtime.parser.sexpressions;
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
 using Zenletia.Kablok.Runtime.utils;
 
 
 
 
 namespace Zenletia.JLCA.Maps {
 	// The com.ms.dxmedia.CameraBvr.CameraBvr
 	public class  com_ms_dxmedia_CameraBvr_CameraBvr : ClosureAtom {
 
 		public com_ms_dxmedia_CameraBvr_CameraBvr(Environment env)
: base (env)
 		{}
 
		// environment CameraBvr_CameraBvr
		public override Flowable
		apply(Compound args, Flowable exp, Globals globals)
		{
		Environment callEnv = null;
		// Pattern match the argument types against the list of signatures.
		// MATCHER
		callEnv = MUtils.mmpat(CameraBvrSymbols.Vars.ArgumentList, args, env);
		return MatchArguments(callEnv, globals);
		}
		
		
		// CameraBvr_CameraBvr
		public Flowable
		MatchArguments(Environment env, Globals globals)
		{
		// The two-argument form is tried before the one-argument form, and both start from the
		// same empty PairFrame.nil.
		Sexp measPostOpt = env.lookupVariable(CameraBvrSymbols.Vars.ArgumentList).getHead();
		Flowable pairResult = null;
		Frame cframe = PairFrame.nil;
		
		// Walk arguments and make bindings.
		// MATCHER
		if ((pairResult = MatchTwoArgumentForm(measPostOpt, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) pairResult.getHead());
			// The result is whatever TwoArgumentResult is bound to in the extended environment. It
			// is looked up, not applied.
			return env.lookupVariable(CameraBvrSymbols.Vars.TwoArgumentResult);
		}
		else if ((pairResult = MatchOneArgumentForm(measPostOpt, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) pairResult.getHead());
			// Calls FirstDefault and SecondDefault with no arguments and builds the list of their
			// results. InnerConstructor is applied to that list, the result is wrapped in a
			// one-element list, and OuterConstructor is applied to it.
			return env.lookupVariable(CameraBvrSymbols.Vars.OuterConstructor).apply(env.lookupVariable(CameraBvrSymbols.Vars.InnerConstructor).apply(env.lookupVariable(CameraBvrSymbols.Vars.FirstDefault).apply(
				Compound.nil, null, globals).cross(
				Compound.consFunc, env.lookupVariable(CameraBvrSymbols.Vars.SecondDefault).apply(
				Compound.nil, null, globals).cross(Compound.consFunc, 
				Compound.nil)), null, globals).cross(
				Compound.consFunc, 
				Compound.nil), null, globals);
		}
		else if ((pairResult = MatchFallbackPattern(measPostOpt, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) pairResult.getHead());
			return Compound.nil;
		}
		
		return Globals.FALSE;
		}
		
		public Flowable
		MatchFallbackPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		return cframe;
		}
		
		
		public Flowable
		MatchOneArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		// wfeFunctorCheckExpression yields null unless exp passes its check for Functor. The cdr,
		// meaning the arguments after the functor, is then bound.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CameraBvrSymbols.Vars.Functor)) != null)
			return BindOneArgument(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
		}
		
		// CameraBvr_CameraBvr
		public Flowable
		BindOneArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		// Generate a filter on length of items in list
		// MATCHER
		if (exp != Compound.nil && exp.cdr == (Compound) Compound.nil)
		{
			// Reached only for a list of exactly one element, and the nil test comes first so cdr
			// is never read from an empty list. Example: (Functor a) binds FirstArgument to a,
			// while (Functor) and (Functor a b) give the empty stream.
			cframe = cframe.addBinding(new Binding(
				CameraBvrSymbols.Vars.FirstArgument, (Flowable) exp.car));
			return cframe;
		}
		else
		return KStream.theEmptyStream;
		}
		
		public Flowable
		MatchTwoArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CameraBvrSymbols.Vars.Functor)) != null)
			return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
		}
		
		// CameraBvr_CameraBvr
		public Flowable
		BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		// Generate a filter on length of items in list
		// MATCHER
		if (exp.Length() == 2)
		{
			// Reached only when Length is exactly 2. The first element binds FirstArgument, then
			// exp advances to its tail so that car gives the second element for SecondArgument.
			// Example: (Functor a b) binds a and b.
			cframe = cframe.addBinding(new Binding(
				CameraBvrSymbols.Vars.FirstArgument, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(
				CameraBvrSymbols.Vars.SecondArgument, (Flowable) exp.car));
			return cframe;
		}
		else
		return KStream.theEmptyStream;
		}
		
 	}
 }
