/*
 * Matching steps for rules over s-expressions. Each step tests an expression against a functor or
 * an argument count, records the parts it accepts as bindings in a frame, and returns either that
 * frame or the shared empty stream. The argument walkers take the first remaining argument, bind
 * it, and then run a guard. The guard is evaluated in the environment adjoined with the new frame,
 * and the frame survives only if the guard's answer is not FALSE. Guards and the builder method
 * all call the function bound to z164689 with a two-element argument list built by consing.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
  public partial class com_ms_dll_DllLib_copy : ClosureAtom
  {
    
    /// <summary>
    /// Builds a two-element argument list and applies the function bound to z164689 to it. The
    /// first element is the current value of z164557. The second is the result of applying m64690
    /// to the list (m64788(), m392), where m64788 is called with no arguments. The result is
    /// returned as is and is not filtered. Because z164557 is read from env, it must already be
    /// bound, for example by m64790.
    /// </summary>
    public Flowable z164789(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
             .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
                    .cross((InternalFunction)Compound.consFunc,
                           env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690)
                           .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64788)
                                  .apply(Compound.nil, null, globals)
                                  .cross((InternalFunction)Compound.consFunc,
                                         ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392)
                                         .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                                  (Flowable)null,
                                  globals)
                           .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                    (Flowable)null,
                    globals);
    }
    
    /// <summary>
    /// Binds the whole expression to z164557 without any check, so this step always succeeds. The
    /// frame returned by addBinding becomes the match result.
    /// </summary>
    public Flowable m64790(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
      return cframe;
    }
    
    /// <summary>
    /// Entry step for expressions headed by the m64576 functor.
    /// </summary>
    public Flowable m64786(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // wfeFunctorCheckExpression returns null when the functor check fails. Otherwise the
      // returned expression is a Compound, and its cdr is the argument list passed on.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
        return z164785(((Compound)exp).cdr, cframe, env, globals);
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Accepts exactly two arguments. For example, (a b) binds z164573=a and m64556=b, while (a) or
    /// (a b c) yield the empty stream and add no bindings.
    /// </summary>
    public Flowable z164785(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car));
        // Moving exp forward after each binding keeps exp.car pointing at the next argument. The
        // final advance leaves exp at nil and has no further effect.
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Entry step for expressions headed by the z164583 functor. The argument list is handed to the
    /// walker m64782.
    /// </summary>
    public Flowable z164783(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
        return m64782(((Compound)exp).cdr, cframe, env, globals);
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Walks the argument list. The first argument is bound to z164557, and the binding is kept
    /// only if the m64764 guard allows it. The flatmap then applies continuation 29 to each
    /// surviving frame, passing along the rest of the list, env and globals. An empty list fails at
    /// once.
    /// </summary>
    public Flowable m64782(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
        return z164767(z164765(exp.car, cframe, env, globals), env, globals)
               .flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals}));
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same walk as m64782, but it binds m64558, checks it with the z164769 guard, and continues
    /// through continuation 28.
    /// </summary>
    public Flowable z164763(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
        return m64772(m64770(exp.car, cframe, env, globals), env, globals)
               .flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same walk again. It binds z164703, checks it with the m64774 guard, and continues through
    /// continuation 27.
    /// </summary>
    public Flowable m64768(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
        return z164777(z164775(exp.car, cframe, env, globals), env, globals)
               .flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals}));
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Final step of a walk. It succeeds only when exactly one argument remains, so both nil and
    /// lists of two or more arguments fail. That argument is bound to m64708 and checked by the
    /// m64778 guard.
    /// </summary>
    public Flowable z164773(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil && exp.cdr == Compound.nil)
        return z164781(z164779(exp.car, cframe, env, globals), env, globals);
      
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Guard filter for the m64708 binding. Failure of the earlier match is passed straight through
    /// as the empty stream.
    /// </summary>
    public Flowable z164781(Flowable matchresult, Environment env, Globals globals)
    {
      // The empty stream is compared by reference, so every failure path must return
      // KStream.theEmptyStream itself.
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable result = null;
      // The guard runs in env adjoined with the new frame, which lets the guard see the binding
      // just made.
      result = m64778(env.adjoin((Frame)matchresult), globals);
      if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
      else if (result.isSingletonStream())
        if (result != Globals.FALSE) result = matchresult;
        else result = KStream.theEmptyStream;
      else
        result = result.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{matchresult}
                               ));
      return result;
    }
    
    /// <summary>
    /// Guard for m64708. It passes the value bound to m64708, together with the result of calling
    /// z164697 with no arguments, to the function bound to z164689.
    /// </summary>
    public Flowable m64778(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
             .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708)
                    .cross((InternalFunction)Compound.consFunc,
                           env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                           .apply(Compound.nil, null, globals)
                           .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                    (Flowable)null,
                    globals);
    }
    
    /// <summary>
    /// Records the final argument under m64708 so that the m64778 guard can read it.
    /// </summary>
    public Flowable z164779(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
      return cframe;
    }
    
    /// <summary>
    /// Guard filter for z164703. It follows the same rules as z164781, with continuation 25 used
    /// when the guard returns several answers.
    /// </summary>
    public Flowable z164777(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable result = null;
      result = m64774(env.adjoin((Frame)matchresult), globals);
      if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
      else if (result.isSingletonStream())
        if (result != Globals.FALSE) result = matchresult;
        else result = KStream.theEmptyStream;
      else
        result = result.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[]{matchresult}
                               ));
      return result;
    }
    
    /// <summary>
    /// Guard for z164703. It applies z164689 to the value of z164703 and to the result of
    /// z164697().
    /// </summary>
    public Flowable m64774(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
             .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)
                    .cross((InternalFunction)Compound.consFunc,
                           env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                           .apply(Compound.nil, null, globals)
                           .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                    (Flowable)null,
                    globals);
    }
    
    /// <summary>
    /// Binds the current argument to z164703 for the m64774 guard.
    /// </summary>
    public Flowable z164775(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
      return cframe;
    }
    
    /// <summary>
    /// Guard filter for m64558, using continuation 24 when the guard returns several answers.
    /// </summary>
    public Flowable m64772(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable result = null;
      result = z164769(env.adjoin((Frame)matchresult), globals);
      if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
      else if (result.isSingletonStream())
        if (result != Globals.FALSE) result = matchresult;
        else result = KStream.theEmptyStream;
      else
        result = result.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{matchresult}
                               ));
      return result;
    }
    
    /// <summary>
    /// Guard for m64558. It applies z164689 to the value of m64558 and to the result of z164697().
    /// </summary>
    public Flowable z164769(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
             .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)
                    .cross((InternalFunction)Compound.consFunc,
                           env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)
                           .apply(Compound.nil, null, globals)
                           .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                    (Flowable)null,
                    globals);
    }
    
    /// <summary>
    /// Binds the current argument to m64558 for the z164769 guard.
    /// </summary>
    public Flowable m64770(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
      return cframe;
    }
    
    /// <summary>
    /// Guard filter for z164557, using continuation 23 when the guard returns several answers.
    /// </summary>
    public Flowable z164767(Flowable matchresult, Environment env, Globals globals)
    {
      if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
      Flowable result = null;
      result = m64764(env.adjoin((Frame)matchresult), globals);
      if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
      else if (result.isSingletonStream())
        if (result != Globals.FALSE) result = matchresult;
        else result = KStream.theEmptyStream;
      else
        result = result.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{matchresult}
                               ));
      return result;
    }
    
    /// <summary>
    /// Guard for z164557. It has the same shape as z164789 but uses m64742 in place of m64788. It
    /// applies z164689 to the value of z164557 and to m64690 applied to the list (m64742(), m392).
    /// </summary>
    public Flowable m64764(Environment env, Globals globals)
    {
      return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)
             .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)
                    .cross((InternalFunction)Compound.consFunc,
                           env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690)
                           .apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64742)
                                  .apply(Compound.nil, null, globals)
                                  .cross((InternalFunction)Compound.consFunc,
                                         ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392)
                                         .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                                  (Flowable)null,
                                  globals)
                           .cross((InternalFunction)Compound.consFunc, Compound.nil)),
                    (Flowable)null,
                    globals);
    }
    
    /// <summary>
    /// Binds the current argument to z164557 for the m64764 guard.
    /// </summary>
    public Flowable z164765(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
      return cframe;
    }
    
    /// <summary>
    /// Entry step for expressions headed by the z164561 functor.
    /// </summary>
    public Flowable m64762(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // If the functor check succeeds, the argument list is passed to z164761. Any other
      // expression yields the empty stream.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
        return z164761(((Compound)exp).cdr, cframe, env, globals);
      
      return KStream.theEmptyStream;
    }
  }
}
