/*
 * Implements a rewrite closure that matches its argument expression against three patterns in turn
 * and builds a replacement from whichever matches first. apply binds the incoming args under
 * z138399 through MUtils.mmpat. Rewrite then takes the head of that value and tries
 * MatchQualified, then MatchQuoted, then MatchAny. Each matcher returns either a frame of bindings
 * or KStream.theEmptyStream. The first frame is adjoined to the environment so the builder code
 * can read z138411, m38530 and the other bound names with lookupVariable. The qualified branch
 * passes part of its work to ifmethod through an ifinternalfunction, and MatchQualifiedArgs
 * continues its matching through call with label 0.
 */
namespace Zenletia.JLCA.Maps {
 using Zenletia.Kablok.Runtime.evaluator;
 using Zenletia.Kablok.Runtime.evaluator.environments;
 using Zenletia.Kablok.Runtime.evaluator.streams;
 using Zenletia.Kablok.Runtime.matcher;
 using Zenletia.Kablok.Runtime.parser.sexpressions;
 using Zenletia.Kablok.Runtime.utils;
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
 
 /// <summary>
 /// Extends ClosureAtom so it can be applied to an argument list, and overrides call and ifmethod,
 /// which the deferred function objects built here invoke by integer label.
 /// </summary>
 public class com_ms_directX_DirectSound3dBuffer_getMinDistance : ClosureAtom
 {
  /// <summary>
  /// Keeps the defining environment in the base class; apply reads it back as this.env when
  /// building the match environment.
  /// </summary>
  public com_ms_directX_DirectSound3dBuffer_getMinDistance(Environment env) : base(env)
  {
  }
  /// <summary>
  /// exp is not read; only args and globals reach the rewrite.
  /// </summary>
  override public Flowable apply(Compound args,Flowable exp,Globals globals)
  {
   Environment env = null;
   // The returned environment must bind z138399, because Rewrite looks it up at once and takes its
   // head as the expression to match.
   env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399,args,this.env);
   return Rewrite(env,globals);
  }
  public Flowable Rewrite(Environment env,Globals globals)
  {
   // Only the head of the bound value is matched, so anything after the first element is not
   // looked at here.
   Sexp lhsexps = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
   Flowable combinations = null;
   Frame cframe = PairFrame.nil;
   // Order matters: MatchAny accepts any expression, so it must come last. A matcher fails by
   // returning KStream.theEmptyStream; otherwise its result is a frame or a stream of frames, and
   // only the first one, from getHead, is used.
   if ((combinations = MatchQualified(lhsexps,cframe,env,globals)) != KStream.theEmptyStream)
   {
    // Adjoining the frame makes z138411, m38412 and m38530 visible to the lookups below and to
    // ifmethod, which receives this env.
    env = env.adjoin((Frame)combinations.getHead());
    // Calls m38464 on a two-element list: the value bound to z138411 and the result of z138465
    // called with no arguments. Each result is handed to an ifinternalfunction holding labels 70
    // and 69, the two cases of ifmethod, along with this env and globals.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc, Compound.nil
     )),(Flowable)null,globals)
     .flatmap(
     new ifinternalfunction(70,69,this,env,globals));
    } else if ((combinations = MatchQuoted(lhsexps,cframe,env,globals)) != KStream.theEmptyStream)
    {
     // The quoted form binds only m38530, so that is the only frame value read below.
     env = env.adjoin((Frame)combinations.getHead());
     // Builds the argument list for z138427 from nested cross(Compound.consFunc, ...) calls, each
     // ending in Compound.nil. The list is Globals.FALSE, then the m38428 result, then the
     // constant xxxxx.z138807, the z138431 result and z138403 applied to xxxxx.m7352. The quoted
     // argument enters through MUtils.theexecuting, which receives a one-element Compound holding
     // m38480 and the value bound to m38530.
     return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(Globals.FALSE
     .cross(Compound.consFunc,
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc,
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc, Compound.nil
     )),(Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138807.cross(Compound.consFunc,
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc,
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(
     MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480,Compound.nil),
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cross(Compound.consFunc,Compound.nil
     ),(Flowable)null,globals).cross(Compound.consFunc,
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138795).apply(Compound.nil, (Flowable)null,globals).cross(Compound.consFunc,Compound.nil
     ))),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
     ),(Flowable)null,globals).cross(Compound.consFunc,
     env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352.cross(Compound.consFunc,Compound.nil
     ),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
     ))))),(Flowable)null,globals);
    } else if ((combinations = MatchAny(lhsexps,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
    {
     // MatchAny returns the starting frame unchanged, so an expression that reaches here rewrites
     // to Compound.nil.
     env = env.adjoin((Frame)combinations.getHead());
     return Compound.nil;
    } else return Globals.FALSE;
  }
  /// <summary>
  /// Accepts every expression by returning cframe untouched; it is the catch-all tried last in
  /// Rewrite.
  /// </summary>
  public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){ return cframe;}
  /// <summary>
  /// WfeHelper.wfeFunctorCheckExpression yields null when the functor is not m38426. On a match,
  /// the argument list after the functor goes to BindQuotedArg.
  /// </summary>
  public Flowable MatchQuoted(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
    return BindQuotedArg(((Compound)exp).cdr,cframe,env,globals);
    else return KStream.theEmptyStream;
  }
  /// <summary>
  /// Requires exactly one argument, meaning a non-nil list whose cdr is nil. For the list (x) it
  /// binds m38530 to x; for () or (x y) it fails with KStream.theEmptyStream.
  /// </summary>
  public Flowable BindQuotedArg(Compound exp,Frame cframe,Environment env,Globals globals)
  {
   if (
    exp != Compound.nil
    &&
    exp.cdr == Compound.nil
   )
   {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530,exp.car));
    return cframe;
   } else return KStream.theEmptyStream;
  }
  /// <summary>
  /// Matches a form headed by m38418 whose arguments are a z138415 pair followed by one more item.
  /// For example, (m38418 (z138415 a b) x) yields a frame with z138411 = a, m38412 = b and m38530 =
  /// x.
  /// </summary>
  public Flowable MatchQualified(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
    return MatchQualifiedArgs(((Compound)exp).cdr,cframe,env,globals);
    else return KStream.theEmptyStream;
  }
  /// <summary>
  /// An empty argument list fails at once. Otherwise the first argument must pass MatchPair, and
  /// for each frame it yields, BindRest checks the rest through call label 0 with state {exp.cdr,
  /// env, globals}. The order of that array must match the casts in call.
  /// </summary>
  public Flowable MatchQualifiedArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
   if ((exp != Compound.nil))
   {
    Flowable cframes = MatchPair(exp.car,cframe,env,globals);
    return cframes.flatmap(new GenericInternalFunction((DelayedCallInterface)(((object)this)),0,new object[]{exp.cdr,env,globals}));
   } else return KStream.theEmptyStream;
  }
  /// <summary>
  /// Same rule as BindQuotedArg: exactly one remaining element, bound to m38530 on top of the frame
  /// MatchPair built.
  /// </summary>
  public Flowable BindRest(Compound exp,Frame cframe,Environment env,Globals globals) {
   if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530,exp.car));
    return cframe;
   } else return KStream.theEmptyStream;
  }
  /// <summary>
  /// Requires the functor z138415 and passes its arguments to BindPair.
  /// </summary>
  public Flowable MatchPair(Sexp exp,Frame cframe,Environment env,Globals globals) {
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
    return BindPair(((Compound)exp).cdr,cframe,env,globals);
    else return KStream.theEmptyStream;
  }
  /// <summary>
  /// Needs exactly two arguments: the first is bound to z138411 and the second to m38412, in that
  /// order, with each addBinding result replacing cframe. (z138415 a) or (z138415 a b c) fails.
  /// </summary>
  public Flowable BindPair(Compound exp,Frame cframe,Environment env,Globals globals) {
   if (exp.Length() == 2) {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411,exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412,exp.car));
    exp = exp.cdr;
    return cframe;
  } else return KStream.theEmptyStream;
 }
 /// <summary>
 /// Dispatch for deferred calls created in this class. Label 0 comes from MatchQualifiedArgs, and
 /// arg is a frame yielded by MatchPair, hence the cast to Frame. Any other label returns null.
 /// </summary>
 override public Flowable call(int label,object[] state,Sexp arg)
 {
  Flowable result = null;
  switch(label)
  {
   case 0: return BindRest((Compound)state[0],(Frame)(Sexp)arg,(Environment)state[1],(Globals)state[2]);
  }
  return result;
 }
 /// <summary>
 /// Branch bodies for the ifinternalfunction made in Rewrite's qualified branch; env already holds
 /// the qualified frame. Both cases call z138419 on a two-element list whose first item comes from
 /// m38420 with xxxxx.z138807 as its last argument. Any other label returns null.
 /// </summary>
 override public Flowable ifmethod(int label,Environment env,Globals globals)
 {
  Flowable result = null;
  switch(label)
  {
   // Reads both bound values. z138411 is wrapped by z138421 in the first part. m38530 is wrapped
   // by z138421 inside the z138463 call, next to z138423 applied to xxxxx.m5032. The second part
   // goes through m38564 and z138459, with z138403 applied to xxxxx.z11989.
   case 69: return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138807.cross(Compound.consFunc,Compound.nil)
   ),(Flowable)null,globals).cross(Compound.consFunc,
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(
   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z11989.cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138463).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(
   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m5032.cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   )),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   )),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   )),(Flowable)null,globals);
  // Unlike case 69, this case does not read z138411. The first part holds z138403 applied to
  // xxxxx.z126659. The second part wraps m38564 in z138423, combining z138403 applied to
  // xxxxx.m38792 with m38530 wrapped by z138421.
  case 70: return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(
   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659.cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138807.cross(Compound.consFunc,
   Compound.nil
   )),(Flowable)null,globals).cross(Compound.consFunc,
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(
   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38792.cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   )),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   ),(Flowable)null,globals).cross(Compound.consFunc,Compound.nil
   )),(Flowable)null,globals);
  }
  return result;
 }
}}
