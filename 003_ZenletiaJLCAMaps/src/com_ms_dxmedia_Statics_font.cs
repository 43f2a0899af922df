/*
 * Pattern-matching dispatcher run as a closure: apply binds the incoming arguments, and
 * evaluateBody tries four rules in a fixed order against the first bound expression, stopping at
 * the first rule whose match stream is non-empty. Each rule checks the expression's functor and
 * then walks its arguments one at a time. Every argument is bound to a symbol in a growing Frame
 * and then vetted by a guard, which calls the function found under xxxx.m66744 in an environment
 * extended with that frame. Argument steps are chained lazily through flatmap with
 * GenericInternalFunction objects whose integer labels route back into call, so the label numbers
 * and the switch in call must stay in step. Rules 1 and 3 lead to long action bodies built from
 * functions looked up in the environment, while rules 2 and 4 just call the function bound to
 * xxxx.m66784 with no arguments.
 */
namespace Zenletia.JLCA.Maps
{

	using ClosureAtom = Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Kablok.Runtime.evaluator.streams.KStream;
	using Sexp = Kablok.Runtime.parser.sexpressions.Sexp;
	using WfeHelper = Kablok.Runtime.matcher.WfeHelper;
	using Globals = Kablok.Runtime.evaluator.Globals;
	using MUtils = Kablok.Runtime.matcher.MUtils;
	using Binding = Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Kablok.Runtime.utils.GenericInternalFunction;

	/// <summary>
	/// Closure atom whose behaviour lives entirely in the methods below; every helper receives env
	/// and globals as parameters instead of reading fields, and only apply uses the env held by the
	/// ClosureAtom base.
	/// </summary>
	public class com_ms_dxmedia_Statics_font : ClosureAtom
	{
		/// <summary>
		/// Hands the defining environment to the ClosureAtom base; apply later reads it back
		/// through the inherited env when matching the call's arguments.
		/// </summary>
		public com_ms_dxmedia_Statics_font(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Entry point when the closure is applied: the argument list is matched against the
		/// pattern named by xxxx.z166705 in the closure's own environment, and the environment that
		/// comes back drives rule selection in evaluateBody.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		  Environment matchEnv = null;

		  // mmpat returns an environment in which xxxx.z166705 is bound from args; evaluateBody
		  // looks that same symbol up, so the symbol here and the lookup there must be identical.
		  matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
		  return evaluateBody(matchEnv, globals);
		}

    /// <summary>
    /// Tries the rules strictly in the order 1, 2, 3, 4, then the default, and commits to the first
    /// whose match stream differs from KStream.theEmptyStream; once one succeeds, later rules are
    /// never tried. Only the head of that stream, the first frame of bindings, is adjoined to env,
    /// so when a guard produces several solutions the extra frames are ignored. For example, an
    /// expression headed by xxxx.m66754 with a term as its first argument is offered to rule 1
    /// before rule 3, so rule 3 runs only when a rule 1 step rejects it.
    /// </summary>
    public Flowable evaluateBody(Environment env, Globals globals) 
    {
	  // Only the first element of the stream bound under xxxx.z166705 is examined; getHead picks
	  // it, and any further elements play no part in the dispatch.
	  Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
	  Flowable matchresult;
	  // Each rule is started from the same empty PairFrame.nil value, and its bindings are added
	  // on top of it as arguments are matched.
	  Frame schframe = PairFrame.nil;
	  // The assignment inside the condition keeps the successful stream in matchresult so its head
	  // can be adjoined below.
	  if((matchresult =  matchRule1(expr, schframe, env, globals)) != KStream.theEmptyStream)
	  {
	    // Adjoining the frame makes the rule's bindings, such as xxxx.z166775, xxxx.m67124,
	    // xxxx.z167125 and xxxx.m67126, visible to rule1Action through env.lookupVariable.
	    env = env.adjoin((Frame)matchresult.getHead());
	    return rule1Action(env, globals);
	  }
	  else if((matchresult =  matchRule2(expr, schframe, env, globals)) != KStream.theEmptyStream)
	  {
	    env = env.adjoin((Frame)matchresult.getHead());
	    // Rule 2's bindings are adjoined but its action does not read them: it calls the function
	    // under xxxx.m66784 with an empty argument list and a null expression and returns whatever
	    // that yields.
	    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
	  }
	  else if((matchresult =  matchRule3(expr, schframe, env, globals)) != KStream.theEmptyStream)
	  {
	    env = env.adjoin((Frame)matchresult.getHead());
	    // rule3Action has the same shape as rule1Action, so this branch differs from rule 1 only
	    // in which guards admitted the expression and in one constant inside the action.
	    return rule3Action(env, globals);
	  }
	  else if((matchresult =  matchRule4(expr, schframe, env, globals)) != KStream.theEmptyStream)
	  {
	    env = env.adjoin((Frame)matchresult.getHead());
	    // Rule 4 shares rule 2's action and differs only in which guards admitted the expression.
	    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
	  }
	  else if((matchresult =  matchDefault(expr, Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
	  {
	    // Reached when none of the four rules matched; matchDefault returns the frame it was
	    // given, here PairFrame.nil, and this branch answers with Compound.nil, the same value
	    // used to end argument lists.
	    env = env.adjoin((Frame)matchresult.getHead());
	    return Compound.nil;
	  }
	  else
	    return Globals.FALSE;
	}


    /// <summary>
    /// Default rule with no pattern: the frame it receives is returned unchanged, so whether it
    /// succeeds depends only on that frame compared with theEmptyStream.
    /// </summary>
    public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) 
    {
		return cframe;}

    /// <summary>
    /// Rule 4 accepts an expression whose functor is xxxx.z166783, the same functor as rule 2;
    /// because rule 2 is tried first, rule 4 matters only when a rule 2 guard rejects the
    /// arguments. Its three arguments are matched in order by matchRule4Arg1, Arg2 and Arg3.
    /// </summary>
    public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  // wfeFunctorCheckExpression yields null on a functor mismatch; otherwise its result is
		  // used as a Compound whose cdr is the argument list.
		  if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null)
		    return matchRule4Arg1(((Compound)exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
	}
    /// <summary>
    /// Binds the first argument to xxxx.m67124, filters it with guardRule4Arg1, and for every frame
    /// that survives continues with the remaining arguments through label 21, which call sends to
    /// matchRule4Arg2. An empty argument list fails at once with theEmptyStream.
    /// </summary>
    public Flowable matchRule4Arg1(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule4Arg1(bindRule4Arg1(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 21, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Second argument step: binds xxxx.z167125 into the frame built so far, guards it, and
    /// continues through label 20 to matchRule4Arg3.
    /// </summary>
    public Flowable matchRule4Arg2(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule4Arg2(bindRule4Arg2(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 20, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Last argument step, which also fixes the arity: exactly one element must remain here, so
    /// rule 4 matches only with exactly three arguments. With four arguments, for example, this
    /// step receives a two-element list, exp.cdr is not nil, and the rule fails.
    /// </summary>
    public Flowable matchRule4Arg3(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil && exp.cdr == Compound.nil)
		    return guardRule4Arg3(bindRule4Arg3(exp.car, cframe, env, globals), env, globals);
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Filters a candidate frame with testRule4Arg3 and returns a stream of the frames that passed.
    /// The test runs in env adjoined with the frame, so it sees this argument's binding plus every
    /// binding from earlier arguments. An empty test result rejects the frame; a single result
    /// keeps the frame unless it is Globals.FALSE; a result with several solutions is flatmapped
    /// through label 19, where call keeps the frame once per non-FALSE solution. Solutions TRUE,
    /// FALSE, TRUE would therefore pass the frame on twice.
    /// </summary>
    public Flowable guardRule4Arg3(Flowable matchresult, Environment env, Globals globals) 
    {
		  // An empty input skips the test entirely, so a failure earlier in the chain is never
		  // re-evaluated.
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule4Arg3(env.adjoin((Frame)matchresult), globals);
		      // The singleton check comes before the FALSE comparison, so a multi-solution result
		      // is never compared to Globals.FALSE as a whole but judged solution by solution in
		      // call.
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 19, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Passes two arguments to the function under xxxx.m66744: the value bound to xxxx.m67126,
    /// which is the last argument, and the result of the function under xxxx.z166745 applied to the
    /// constant xxxxx.m72818. Argument lists are built by chaining cross with Compound.consFunc and
    /// ending in Compound.nil. Rules 1, 2 and 3 use this same test for their last argument.
    /// </summary>
    public Flowable testRule4Arg3(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the third argument under xxxx.m67126; no check is made here, and rejection is left
    /// entirely to the guard.
    /// </summary>
    public Flowable bindRule4Arg3(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, but applies testRule4Arg2 and routes multi-solution
    /// results through label 18.
    /// </summary>
    public Flowable guardRule4Arg2(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule4Arg2(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 18, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Passes the value bound to xxxx.z167125 and the result of calling the function under
    /// xxxx.z167177 with no arguments to the function under xxxx.m66744. Rule 3's third argument
    /// uses the same test.
    /// </summary>
    public Flowable testRule4Arg2(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)
								   .apply(Compound.nil, null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the second argument under xxxx.z167125 without checking it.
    /// </summary>
    public Flowable bindRule4Arg2(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to the first argument with testRule4Arg1 and label
    /// 17.
    /// </summary>
    public Flowable guardRule4Arg1(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule4Arg1(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 17, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Passes the value bound to xxxx.m67124 and the result of the function under xxxx.z166745
    /// applied to the constant xxxxx.z12455 to the function under xxxx.m66744; rule 3's second
    /// argument is tested the same way.
    /// </summary>
    public Flowable testRule4Arg1(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the first argument under xxxx.m67124, the same symbol that rules 1 and 3 use for
    /// their second argument.
    /// </summary>
    public Flowable bindRule4Arg1(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
		  return cframe;}

    /// <summary>
    /// Action for rule 3. It is identical to rule1Action except for one constant: where rule 1
    /// passes xxxxx.m72826 into the outermost of the three nested xxxx.z166731 calls, this one
    /// passes xxxxx.z17091. It reads xxxx.z166775, xxxx.m67124, xxxx.z167125 and xxxx.m67126, which
    /// only matchRule3 binds, so it must run on an env adjoined with a rule 3 frame.
    /// </summary>
    public Flowable rule3Action(Environment env, Globals globals) 
    {
		  // Two calls run first only for what they do inside: their streams are discarded, and
		  // forceAllSolutions drives each one to completion, the m66816 call before the m66818
		  // call, before the result expression below is evaluated.
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)
							 .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
		  // The first part of the matched xxxx.m66778 term, bound as xxxx.z166775, goes through
		  // the function under xxxx.z166795, and that result is handed to the function under
		  // xxxx.m66818.
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
							 .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)
									  .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
		  // Returns the function under xxxx.z166819 applied to two arguments. The first is z166731
		  // applied to the result of m66732 on the constant z166733, together with the constant
		  // m68272. The second is m66766 applied to a value C and a value D. C nests three z166731
		  // calls around m66732 applied to the no-argument result of z166821, adding the constants
		  // m66822, z166823 and z17091 from inside out. D is m66768 applied to z166795 of m67124,
		  // z167125 and m67126, the three matched arguments in order.
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
							 .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)
									  .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
									  .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m68272).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)
								   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
											.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
													 .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
															  .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)
																	   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)
																				.apply(Compound.nil, null, globals)
																			 .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
																	.cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
														   .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
												  .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z17091).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
										 .cross(Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)
											   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
														.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
																 .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
														.cross(Compound.consFunc,
															env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
															   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
																		.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
															   .cross(Compound.consFunc,
																	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
																	   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
																				.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
																	   .cross(Compound.consFunc, (Flowable)Compound.nil))), null, globals)
											   .cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
								   .cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

    /// <summary>
    /// Rule 3 has rule 1's functor xxxx.m66754 and the same shape of four arguments with a leading
    /// term, so it is reached only when a rule 1 step rejects the expression. It then applies its
    /// own tests to arguments 2 and 3.
    /// </summary>
    public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  // A null result means the functor differs and the rule fails; otherwise the cdr of the
		  // returned Compound holds the four arguments.
		  if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null)
		    return matchRule3Arg1(((Compound)exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
	}
    /// <summary>
    /// The first argument is not bound directly: it must itself be a term with functor xxxx.m66778
    /// whose two parts are bound by matchRule3Arg1TermArgs. Matching frames continue through label
    /// 16 to matchRule3Arg2, carrying those two bindings forward.
    /// </summary>
    public Flowable matchRule3Arg1(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return matchRule3Arg1Term(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the second argument as xxxx.m67124, filters it with guardRule3Arg2, and continues
    /// through label 15 to matchRule3Arg3.
    /// </summary>
    public Flowable matchRule3Arg2(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule3Arg2(bindRule3Arg2(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 15, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the third argument as xxxx.z167125, filters it with guardRule3Arg3, and continues
    /// through label 14 to matchRule3Arg4.
    /// </summary>
    public Flowable matchRule3Arg3(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule3Arg3(bindRule3Arg3(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Fourth and final argument; requiring exp.cdr to be nil makes rule 3 match only with exactly
    /// four arguments, counting the leading term.
    /// </summary>
    public Flowable matchRule3Arg4(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil && exp.cdr == Compound.nil)
		    return guardRule3Arg4(bindRule3Arg4(exp.car, cframe, env, globals), env, globals);
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 3's last argument with label 13.
    /// </summary>
    public Flowable guardRule3Arg4(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule3Arg4(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 13, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Same test as testRule4Arg3: the value under xxxx.m67126 together with the result of
    /// xxxx.z166745 on the constant xxxxx.m72818.
    /// </summary>
    public Flowable testRule3Arg4(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the fourth argument under xxxx.m67126, where rule3Action later reads it.
    /// </summary>
    public Flowable bindRule3Arg4(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 3's third argument with label 12.
    /// </summary>
    public Flowable guardRule3Arg3(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule3Arg3(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 12, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Same test as testRule4Arg2: the value under xxxx.z167125 together with the no-argument
    /// result of the function under xxxx.z167177.
    /// </summary>
    public Flowable testRule3Arg3(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)
								   .apply(Compound.nil, null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the third argument under xxxx.z167125.
    /// </summary>
    public Flowable bindRule3Arg3(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 3's second argument with label 11.
    /// </summary>
    public Flowable guardRule3Arg2(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule3Arg2(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 11, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Same test as testRule4Arg1: the value under xxxx.m67124 together with the result of
    /// xxxx.z166745 on the constant xxxxx.z12455.
    /// </summary>
    public Flowable testRule3Arg2(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the second argument under xxxx.m67124.
    /// </summary>
    public Flowable bindRule3Arg2(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Checks that the first argument's functor is xxxx.m66778; no guard runs on this term, so its
    /// contents are accepted as long as its arity is right.
    /// </summary>
    public Flowable matchRule3Arg1Term(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null)
		    return matchRule3Arg1TermArgs(((Compound)exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
	}
    /// <summary>
    /// Requires exactly two elements after the functor and binds them in order to xxxx.z166775 and
    /// xxxx.z166751. A term with one or three elements fails here with theEmptyStream. Unlike the
    /// argument steps, a success returns the extended frame directly instead of a filtered stream.
    /// </summary>
    public Flowable matchRule3Arg1TermArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp.Length() == 2)
		  {
				cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				// exp has just been advanced with cdr, so this car is the second element of the
				// term.
				cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
		  }
		  else
		    return KStream.theEmptyStream;
	}

    /// <summary>
    /// Rule 2 takes exactly three arguments under functor xxxx.z166783 and binds them straight to
    /// xxxx.m67124, xxxx.z167125 and xxxx.m67126, with no enclosing term. Because rule 2 precedes
    /// rule 4 on the same functor, rule 2's guards decide which of the two handles such an
    /// expression.
    /// </summary>
    public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null)
		    return matchRule2Arg1(((Compound)exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
	}
    /// <summary>
    /// Binds and guards the first argument, then continues through label 10 to matchRule2Arg2.
    /// </summary>
    public Flowable matchRule2Arg1(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule2Arg1(bindRule2Arg1(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds and guards the second argument, then continues through label 9 to matchRule2Arg3.
    /// </summary>
    public Flowable matchRule2Arg2(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule2Arg2(bindRule2Arg2(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Last step; the nil cdr check limits rule 2 to exactly three arguments.
    /// </summary>
    public Flowable matchRule2Arg3(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil && exp.cdr == Compound.nil)
		    return guardRule2Arg3(bindRule2Arg3(exp.car, cframe, env, globals), env, globals);
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 2's third argument with label 8.
    /// </summary>
    public Flowable guardRule2Arg3(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule2Arg3(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 8, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Same test as the last-argument test of every rule: the value under xxxx.m67126 together with
    /// xxxx.z166745 applied to xxxxx.m72818.
    /// </summary>
    public Flowable testRule2Arg3(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the third argument under xxxx.m67126.
    /// </summary>
    public Flowable bindRule2Arg3(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 2's second argument with label 7.
    /// </summary>
    public Flowable guardRule2Arg2(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule2Arg2(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 7, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Tests the value under xxxx.z167125 together with xxxx.z166745 applied to xxxxx.m67160; rule
    /// 1's third argument uses the same test, whereas rule 4 tests this position against the result
    /// of xxxx.z167177.
    /// </summary>
    public Flowable testRule2Arg2(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the second argument under xxxx.z167125.
    /// </summary>
    public Flowable bindRule2Arg2(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 2's first argument with label 6.
    /// </summary>
    public Flowable guardRule2Arg1(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule2Arg1(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 6, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Tests the value under xxxx.m67124 together with xxxx.z166745 applied to xxxxx.z168311; rule
    /// 1's second argument uses the same test, whereas rules 3 and 4 use xxxxx.z12455 here.
    /// </summary>
    public Flowable testRule2Arg1(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168311).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the first argument under xxxx.m67124.
    /// </summary>
    public Flowable bindRule2Arg1(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
		  return cframe;}

    /// <summary>
    /// Action for rule 1. It runs the same two calls whose results are discarded as rule3Action,
    /// then builds the same nested result, except that the constant xxxxx.m72826 sits where rule 3
    /// uses xxxxx.z17091. Because the two bodies differ only in that spot, a change to the shared
    /// structure has to be made in both.
    /// </summary>
    public Flowable rule1Action(Environment env, Globals globals) 
    {
		  // Calls the function under xxxx.m66816 with the single value bound to xxxx.z166817,
		  // which no rule binds and so must come from the closure's environment; the result is
		  // forced and then dropped.
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)
							 .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
		  // xxxx.z166775 is the first part of the matched xxxx.m66778 term; the function under
		  // xxxx.z166795 is applied to it before xxxx.m66818 receives the result.
		  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
							 .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)
									  .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
		  // In the final argument to m66768, z166795 is applied in turn to m67124, z167125 and
		  // m67126, so all three arguments bound after the term reach the result in their original
		  // order.
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
							 .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)
									  .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
									  .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m68272).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766)
								   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
											.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
													 .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)
															  .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)
																	   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)
																				.apply(Compound.nil, null, globals)
																			 .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
																	.cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
														   .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
												  .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72826).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
										 .cross(Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)
											   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
														.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
																 .cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
														.cross(Compound.consFunc,
															env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
															   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
																		.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
															   .cross(Compound.consFunc,
																	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)
																	   .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
																				.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
																	   .cross(Compound.consFunc, (Flowable)Compound.nil))), null, globals)
											   .cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals)
								   .cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

    /// <summary>
    /// Rule 1 is tried first of all. Its expression must have functor xxxx.m66754, a first argument
    /// that is a two-part term with functor xxxx.m66778, and exactly three further arguments, each
    /// passing its guard.
    /// </summary>
    public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null)
		    return matchRule1Arg1(((Compound)exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
	}
    /// <summary>
    /// Matches the leading term, then for each resulting frame continues through label 5 to
    /// matchRule1Arg2, carrying the xxxx.z166775 and xxxx.z166751 bindings forward.
    /// </summary>
    public Flowable matchRule1Arg1(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return matchRule1Arg1Term(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the second argument as xxxx.m67124, filters it with guardRule1Arg2, and continues
    /// through label 4 to matchRule1Arg3.
    /// </summary>
    public Flowable matchRule1Arg2(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule1Arg2(bindRule1Arg2(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the third argument as xxxx.z167125, filters it with guardRule1Arg3, and continues
    /// through label 3 to matchRule1Arg4.
    /// </summary>
    public Flowable matchRule1Arg3(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil)
		    return guardRule1Arg3(bindRule1Arg3(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Final step; with the nil cdr check, rule 1 matches only with exactly four arguments. Three
    /// arguments would leave this step an empty list and fail.
    /// </summary>
    public Flowable matchRule1Arg4(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp != Compound.nil && exp.cdr == Compound.nil)
		    return guardRule1Arg4(bindRule1Arg4(exp.car, cframe, env, globals), env, globals);
		  else
			return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 1's last argument with label 2.
    /// </summary>
    public Flowable guardRule1Arg4(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule1Arg4(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 2, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Tests the value under xxxx.m67126 together with xxxx.z166745 applied to xxxxx.m72818, the
    /// test shared by every rule's last argument.
    /// </summary>
    public Flowable testRule1Arg4(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72818).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the fourth argument under xxxx.m67126.
    /// </summary>
    public Flowable bindRule1Arg4(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 1's third argument with label 1.
    /// </summary>
    public Flowable guardRule1Arg3(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule1Arg3(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 1, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Tests the value under xxxx.z167125 together with xxxx.z166745 applied to xxxxx.m67160, the
    /// same as rule 2's second argument.
    /// </summary>
    public Flowable testRule1Arg3(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the third argument under xxxx.z167125.
    /// </summary>
    public Flowable bindRule1Arg3(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Same filtering as guardRule4Arg3, applied to rule 1's second argument with label 0.
    /// </summary>
    public Flowable guardRule1Arg2(Flowable matchresult, Environment env, Globals globals) 
    {
		  if(matchresult == KStream.theEmptyStream)
		    return KStream.theEmptyStream;
		 
		  Flowable orfinalresult = null;
		  orfinalresult = testRule1Arg2(env.adjoin((Frame)matchresult), globals);
		      if(orfinalresult == KStream.theEmptyStream)
		        orfinalresult = KStream.theEmptyStream;
		    else if(orfinalresult.isSingletonStream())
		      if(orfinalresult != Globals.FALSE)
		        orfinalresult = matchresult;
		      else
		        orfinalresult = KStream.theEmptyStream;
		    else
		      orfinalresult = orfinalresult.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
		  return orfinalresult;
	}
    /// <summary>
    /// Tests the value under xxxx.m67124 together with xxxx.z166745 applied to xxxxx.z168311, the
    /// same as rule 2's first argument.
    /// </summary>
    public Flowable testRule1Arg2(Environment env, Globals globals) 
    {
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)
							 .cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745)
								   .apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168311).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals)
								.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
    /// <summary>
    /// Records the second argument under xxxx.m67124.
    /// </summary>
    public Flowable bindRule1Arg2(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
		  return cframe;}
    /// <summary>
    /// Rule 1's term check, identical to matchRule3Arg1Term: the first argument must have functor
    /// xxxx.m66778, and no guard runs on its parts.
    /// </summary>
    public Flowable matchRule1Arg1Term(Sexp exp, Frame cframe, Environment env, Globals globals) 
    {
		  if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null)
		    return matchRule1Arg1TermArgs(((Compound)exp).cdr, cframe, env, globals);
		  else
		    return KStream.theEmptyStream;
	}
    /// <summary>
    /// Binds exactly two term elements to xxxx.z166775 and xxxx.z166751; any other element count
    /// fails with theEmptyStream before a guard is reached.
    /// </summary>
    public Flowable matchRule1Arg1TermArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
    {
		  if(exp.Length() == 2)
		  {
				cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = (Frame)cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
		  }
		  else
		    return KStream.theEmptyStream;
	}

    /// <summary>
    /// Continuation dispatcher for every GenericInternalFunction created above, keyed by label.
    /// Guard labels receive one solution of a guard test in arg and the candidate frame in
    /// state[0]. Step labels receive a frame in arg and, in state, the remaining arguments, env and
    /// globals, then resume matching at the next argument. For example, label 5 sends the rest of
    /// rule 1's arguments to matchRule1Arg2.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
		  Flowable result = null;
		  switch(label)
		  {
		    // Guard continuations for labels 0-2, 6-8, 11-13 and 17-19 share one body, since every
		    // guard treats each solution of its test the same way.
		    case 0:
		    case 1:
		    case 2:
		    case 6:
		    case 7:
		    case 8:
		    case 11:
		    case 12:
		    case 13:
		    case 17:
		    case 18:
		    case 19:
		      // A FALSE solution contributes theEmptyStream to the flatmapped result; any other
		      // value keeps the frame the guard was testing.
		      if(arg != Globals.FALSE)
		        result = (Flowable)state[0];
		      else
		        return KStream.theEmptyStream;
		      break;
		    // Labels 3, 4 and 5 continue rule 1 at arguments 4, 3 and 2; the frame built so far
		    // arrives as arg, while env and globals travel in state.
		    case 3:
		      result = matchRule1Arg4((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    case 4:
		      result = matchRule1Arg3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    case 5:
		      result = matchRule1Arg2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    // Labels 9 and 10 continue rule 2 at arguments 3 and 2.
		    case 9:
		      result = matchRule2Arg3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    case 10:
		      result = matchRule2Arg2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    // Labels 14, 15 and 16 continue rule 3 at arguments 4, 3 and 2.
		    case 14:
		      result = matchRule3Arg4((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    case 15:
		      result = matchRule3Arg3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    case 16:
		      result = matchRule3Arg2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    // Labels 20 and 21 continue rule 4 at arguments 3 and 2.
		    case 20:
		      result = matchRule4Arg3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		    case 21:
		      result = matchRule4Arg2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		      break;
		  }
		  return result;
	}
}
}
