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

  /*pro<sourcePath/>Com.Ms.Util.SetTemplateEnumerator.java*/
  public /*pro<sealed_class/>*/ class com_ms_util_SetTemplateEnumerator_nextElement : ClosureAtom
    /*epro*/
  {
  /// <summary>
  /// Each instance closes over the environment it is built with; apply and evaluate resolve every
  /// pattern variable and replacement function against that environment.
  /// </summary>
  public /*const*/com_ms_util_SetTemplateEnumerator_nextElement(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env) : base(env) {	}


  /// <summary>
  /// Binds the whole argument list to one pattern variable, then runs the rules against it; the
  /// incoming exp is not consulted.
  /// </summary>
  public override Flowable apply(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ args, Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    /*START_LINE_RESTORE*/Environment matchedEnv = null;
    matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618,args,env);
    return evaluate(matchedEnv, globals);
  }

  public Flowable evaluate(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    // Only the head of the bound value is matched, so any further elements bound to the same
    // variable are ignored.
    Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ v = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
    Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ resultx = null;
    Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ frame = PairFrame.nil;
      // Rules are tried in order and the first non-empty result wins, so rule 1 must stay ahead of
      // rule 2 for expressions both could accept.
      if ((((resultx) = matchRule1(v, frame, env, globals))!=(KStream.theEmptyStream))) 
      {
        // The matched frame is adjoined before lookup so the replacement function sees the
        // bindings captured by the pattern.
        env = env.adjoin((Frame)resultx.getHead());
        // The replacement is called with an empty argument list; all its inputs come through the
        // adjoined frame.
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply(Compound.nil,null,globals);
      }
      else
      if ((((resultx) = matchRule2(v, frame, env, globals))!=(KStream.theEmptyStream))) 
      {
        env = env.adjoin((Frame)resultx.getHead());
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15645).apply(Compound.nil,null,globals);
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
  public Flowable matchRule2(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // The functor check returns null on a mismatch; on success the result is cast to Compound so
      // its argument list can be taken from cdr.
      if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)))!=null)) return matchRule2Args(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule2Args(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // Rule 2 matches only when the functor has no arguments at all.
      if ((exp==Compound.nil)) return cframe;
      else
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)))!=null)) return matchRule1Args(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1Args(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // Exactly one argument is required: non-empty with an empty tail rejects both zero and two
      // or more.
      if ((((exp!=Compound.nil
       && exp.cdr==Compound.nil)))) return matchRule1Head(exp.car,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1Head(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // The single argument must itself be a compound with this functor; its arguments are matched
      // next.
      if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)))!=null)) return matchRule1HeadArgs(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1HeadArgs(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // Exactly two arguments are bound, first then second, so the order of the two bindings must
      // follow the argument order.
      if ((((exp.Length()==2)))) 
      {
        // addBinding returns a new frame, so the result must be reassigned or the binding is lost.
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632,(Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
    return KStream.theEmptyStream;
  }
  }
}
