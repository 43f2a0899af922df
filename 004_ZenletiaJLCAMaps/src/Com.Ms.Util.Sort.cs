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

  /*pro<sourcePath/>Com.Ms.Util.Sort.java*/
  public /*pro<sealed_class/>*/ class com_ms_util_Sort : ClosureAtom
    /*epro*/
  {
  public /*const*/com_ms_util_Sort(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env) : base(env) {	}


  public override Flowable apply(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ args, Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    /*START_LINE_RESTORE*/Environment matchedEnv = null;
    matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618,args,env);
    return evaluate(matchedEnv, globals);
  }

  public Flowable evaluate(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ v = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
    Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ resultx = null;
    Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ frame = PairFrame.nil;
      // matchRule1 accepts any expression with the empty frame, so this rule always applies and
      // the fallback is never reached.
      if ((((resultx) = matchRule1(v, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=(KStream.theEmptyStream))) 
      {
        env = env.adjoin((Frame)resultx.getHead());
        // The replacement function is applied to the argument list built by cross with consFunc
        // and nil, not to an empty list as in the other maps.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5622).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z15623).cross(Compound.consFunc,Compound.nil),null,globals);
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
    // Matches unconditionally and adds no bindings, so the replacement depends only on the
    // environment.
    return cframe;
  }
  }
}
