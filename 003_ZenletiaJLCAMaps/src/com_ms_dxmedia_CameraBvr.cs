 /*
  * Resolves a call by matching its bound argument list and then a selector list. It applies
  * OuterFunction to a list holding InnerFunction's result and a constant. apply binds the
  * arguments with mmpat, and MatchArguments picks a pattern. MatchSelector then requires the
  * selector to start with the primary keyword or the alternate keyword. MatchKeyword interleaves
  * the primary test with a deferred alternate test. flatmap hands each resulting frame to
  * MatchRest, which binds the rest of the list. Both deferred steps re-enter this object through
  * call, where label 0 or 1 picks the method and the saved state array supplies its arguments.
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
 	// The com.ms.dxmedia.CameraBvr
 	public class  com_ms_dxmedia_CameraBvr : ClosureAtom {
 
 		public com_ms_dxmedia_CameraBvr(Environment env)
: base (env)
 		{}
 
		// environment CameraBvr
		public override Flowable
		apply(Compound args, Flowable exp, Globals globals)
		{
		Environment callEnv = null;
		// Pattern match the argument types against the list of signatures.
		// MATCHER
		callEnv = MUtils.mmpat(CameraBvrSymbols.Vars.ArgumentList, args, env);
		// MatchArguments reads ArgumentList back from the environment that mmpat produced, so it
		// must receive callEnv, not the closure's own env.
		return MatchArguments(callEnv, globals);
		}
		
		
		// CameraBvr
		public Flowable
		MatchArguments(Environment env, Globals globals)
		{
		// Only the head of the bound argument list is matched. Each helper returns a frame or
		// KStream.theEmptyStream, and a result equal to the empty stream means no match.
		Sexp measPostOpt = env.lookupVariable(CameraBvrSymbols.Vars.ArgumentList).getHead();
		Flowable pairResult = null;
		
		// Walk arguments and make bindings.
		// MATCHER
		if ((pairResult = MatchDefaultPattern(measPostOpt, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			// Only the first frame of the result is adjoined, and MatchSelector then runs against
			// that extended environment.
			env = env.adjoin((Frame) pairResult.getHead());
			return MatchSelector(env, globals);
		}
		else if ((pairResult = MatchFallbackPattern(measPostOpt, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) pairResult.getHead());
			return Compound.nil;
		}
		
		// Globals.FALSE signals that neither the default nor the fallback pattern matched.
		return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it was given without adding bindings, so the test in MatchArguments
		/// succeeds whenever that frame differs from the empty stream.
		/// </summary>
		public Flowable
		MatchFallbackPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		return cframe;
		}
		
		
		public Flowable
		MatchSelector(Environment env, Globals globals)
		{
		// The head of Selector's value is matched from an empty PairFrame.nil. On success, cross
		// with Compound.consFunc builds the list (InnerFunction applied to (SelectorName),
		// PrimaryValue), and OuterFunction is applied to that list.
		Sexp measPostOpt = env.lookupVariable(CameraBvrSymbols.Vars.Selector).getHead();
		Flowable pairResult = null;
		Frame cframe = PairFrame.nil;
		
		// Walk arguments and make bindings.
		// MATCHER
		if ((pairResult = MatchSelectorExpression(measPostOpt, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) pairResult.getHead());
			return env.lookupVariable(CameraBvrSymbols.Vars.OuterFunction).apply(env.lookupVariable(CameraBvrSymbols.Vars.InnerFunction).apply(CameraBvrSymbols.Consts.SelectorName.cross(
				Compound.consFunc,
				Compound.nil), null, globals).cross(
				Compound.consFunc, CameraBvrSymbols.Consts.PrimaryValue.cross(Compound.consFunc, 
				Compound.nil)), null, globals);
		}
		else if ((pairResult = MatchSelectorFallback(measPostOpt, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) pairResult.getHead());
			// Same construction as the branch above, with FallbackValue in place of PrimaryValue.
			return env.lookupVariable(CameraBvrSymbols.Vars.OuterFunction).apply(env.lookupVariable(CameraBvrSymbols.Vars.InnerFunction).apply(CameraBvrSymbols.Consts.SelectorName.cross(
				Compound.consFunc,
				Compound.nil), null, globals).cross(
				Compound.consFunc, CameraBvrSymbols.Consts.FallbackValue.cross(Compound.consFunc, 
				Compound.nil)), null, globals);
		}
		
		return Globals.FALSE;
		}
		
		public Flowable
		MatchSelectorFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		return cframe;
		}
		
		
		/// <summary>
		/// wfeCheckExpression yields null when exp fails its check. A non-null result is cast to
		/// Compound and walked as a list.
		/// </summary>
		public Flowable
		MatchSelectorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return MatchSelectorList((Compound) exp, cframe, env, globals);
		return KStream.theEmptyStream;
		}
		
		// CameraBvr
		public Flowable
		MatchSelectorList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		// An empty selector list gives the empty stream. Otherwise the first element must be a
		// keyword, and for each keyword frame flatmap calls call with label 1, passing the tail.
		// Example: for (K x y) with K the primary keyword, MatchRest gets that frame and (x y).
		if (exp != Compound.nil)
			// Walking through arguments.
			// MATCHER
			return MatchKeyword(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{
				exp.cdr, env, globals}));
		
		return KStream.theEmptyStream;
		}
		
		public Flowable
		MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		// Try unifying all patterns against the expression.
		// MATCHER
		return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		// CameraBvr
		public Flowable
		BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
		// Binds RestSegment to a segment spanning all of exp, which is everything after the
		// keyword, and returns the extended frame.
		return cframe.addBinding(new Binding(
			CameraBvrSymbols.Vars.RestSegment, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		// CameraBvr
		public Flowable
		MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		// The frame is kept in its own local for the promise's state array. The alternate-keyword
		// test is wrapped in a GenericPromise with label 0, so it runs through call only when
		// interleave asks for it.
		Frame _hold_cframe = cframe;
		return MatchPrimaryKeyword(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[]{
			exp, _hold_cframe, env, globals}));
		}
		
		// CameraBvr
		public Flowable
		MatchAlternateKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		// MATCHER
		if (exp.equalp(CameraBvrSymbols.Vars.AlternateKeyword) ||
			// MATCHER
			(exp.typedExpressionp() && exp.getExpression().equalp(CameraBvrSymbols.Vars.AlternateKeyword)))
			{
			// Matches the bare alternate keyword or a typed expression wrapping it, and passes the
			// frame on unchanged.
			return cframe;
			}
		else
		return KStream.theEmptyStream;
		}
		
		// CameraBvr
		public Flowable
		MatchPrimaryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		if (exp.equalp(CameraBvrSymbols.Vars.PrimaryKeyword) ||
			// MATCHER
			(exp.typedExpressionp() && exp.getExpression().equalp(CameraBvrSymbols.Vars.PrimaryKeyword)))
			{
			// Same test as MatchAlternateKeyword, but for the primary keyword.
			return cframe;
			}
		else
		return KStream.theEmptyStream;
		}
		
		public Flowable
		MatchDefaultPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		return cframe;
		}
		/// <summary>
		/// Unpacks the saved state array for deferred steps. Label 1 takes the incoming arg as its
		/// frame, while label 0 uses the frame saved at creation. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			switch (label) {
			case 0: return MatchAlternateKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

			case 1: return MatchRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			}
			return null;
		}
		
 	}
 }
