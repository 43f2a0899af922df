namespace Zenletia.JLCA.Maps
{
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;

  /*pro<number_of_type_params>(0)</number_of_type_params> */

  /*pro<sourcePath/>Com.Ms.Util.SetTemplateUnit.java*/
  public /*pro<sealed_class/>*/ class com_ms_util_SetTemplateUnit : ClosureAtom
    /*epro*/
  {
  /// <summary>
  /// Instances keep the environment passed in; evaluate adjoins frames onto it for each call.
  /// </summary>
  public /*const*/com_ms_util_SetTemplateUnit(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env) : base(env) {	}


  /// <summary>
  /// Matches the argument list to one pattern variable and evaluates the rules against it.
  /// </summary>
  public override Flowable apply(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ args, Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    /*START_LINE_RESTORE*/Environment matchedEnv = null;
    matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618,args,env);
    return evaluate(matchedEnv, globals);
  }

  public Flowable evaluate(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ v = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
    Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ resultx = null;
    Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ frame = PairFrame.nil;
      // matchRule1 accepts any expression and returns the starting frame, so this branch always
      // wins and the fallback below is never tried.
      if ((((resultx) = matchRule1(v, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=(KStream.theEmptyStream))) 
      {
        env = env.adjoin((Frame)resultx.getHead());
        // The replacement function receives no arguments; with an empty frame adjoined it sees
        // only what the closure environment already holds.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply(Compound.nil,null,globals);
      }
      else
      if ((((resultx) = matchFallback(v, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=(KStream.theEmptyStream))) 
      {
        env = env.adjoin((Frame)resultx.getHead());
        return Compound.nil;
      }
    return Globals.FALSE;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchFallback(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ expr, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    return cframe;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ expr, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    // Matches unconditionally without adding bindings.
    return cframe;
  }
  }
}
