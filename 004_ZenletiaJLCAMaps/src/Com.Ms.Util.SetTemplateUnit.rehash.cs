namespace Zenletia.JLCA.Maps
{
  using System;
  using Zenletia.Kablok.Runtime.utils;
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
  public /*pro<sealed_class/>*/ class com_ms_util_SetTemplateUnit_rehash : ClosureAtom
    /*epro*/
  {
  /// <summary>
  /// Instances keep the environment passed in; each match adjoins its frame onto it.
  /// </summary>
  public /*const*/com_ms_util_SetTemplateUnit_rehash(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env) : base(env) {	}


  public override Flowable apply(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ args, Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    /*START_LINE_RESTORE*/Environment matchedEnv = null;
    // The whole argument list is bound to one pattern variable before matching.
    matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618,args,env);
    return evaluate(matchedEnv, globals);
  }

  public Flowable evaluate(Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
    Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ v = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
    Flowable/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ resultx = null;
    Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ frame = PairFrame.nil;
      // Rule 1 is tried before rule 2; the first non-empty stream decides the replacement.
      if ((((resultx) = matchRule1(v, frame, env, globals))!=(KStream.theEmptyStream))) 
      {
        env = env.adjoin((Frame)resultx.getHead());
        // Only the head of the result stream is used, so any later alternative matches from the
        // flatmap are dropped.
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
      if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)))!=null)) return matchRule2Args(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule2Args(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // Rule 2 requires exactly one argument and binds it directly.
      if ((((exp!=Compound.nil
       && exp.cdr==Compound.nil)))) 
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15771,(Flowable)exp.car));
        return cframe;
      }
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)))!=null)) return matchRule1Args(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1Args(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // Any non-empty list passes here; the head is matched first and the remaining arguments are
      // checked per resulting frame.
      if ((((exp!=Compound.nil)))) 
      {
        Flowable expr = matchRule1Head(exp.car,cframe,env,globals);
        // The continuation carries the tail, environment and globals as state slots 0, 1 and 2;
        // call receives each frame from the head match as arg and forwards it with that state.
        return expr.flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
      }
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1Rest(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // After the head, exactly one argument must remain, so rule 1 accepts exactly two arguments
      // in total.
      if ((((exp!=Compound.nil
       && exp.cdr==Compound.nil)))) 
      {
        // Rule 1 and rule 2 bind this argument under the same variable, so one replacement
        // template can read it either way.
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15771,(Flowable)exp.car));
        return cframe;
      }
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1Head(Sexp/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)))!=null)) return matchRule1HeadArgs(((Compound)exp).cdr,cframe,env,globals);
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public Flowable matchRule1HeadArgs(Compound/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ exp, Frame/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ cframe, Environment/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ env, Globals/*rsl_declaracion_agregada<[let_as_var]> uncertain that is a readonly reference*//*erdl*/ globals) {
      // The head compound must have exactly two arguments, bound in order.
      if ((((exp.Length()==2)))) 
      {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632,(Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
    return KStream.theEmptyStream;
  }
  // Promoted to public to avoid internal calling from uninterruptible structures (delays, etc)
  public  override Flowable call(int label, Object[] state, Sexp arg){
      // Label 0 is the only continuation created in this class, from matchRule1Args.
      switch ( /*start_switch*/ label /*end_switch*/ )
      {

case 0:
          {
            // The state array order must match the one built in matchRule1Args, or the casts fail.
            return matchRule1Rest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            
          }/*end_case*/
      // An unknown label yields null rather than an empty stream.
      default: return null;
    }
  }
  }
}
