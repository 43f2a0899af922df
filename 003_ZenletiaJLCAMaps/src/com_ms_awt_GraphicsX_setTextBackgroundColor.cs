/*
 * Implements a closure that binds its argument list, then dispatches on the shape of the bound
 * value through five clauses tried in order. Each clause is a chain of matcher methods that check
 * a head symbol, check the argument count and add bindings to a frame. The chain ends in a guard
 * call whose value decides whether the frame survives, and failure at any step yields
 * KStream.theEmptyStream. The first clause that yields a frame has it adjoined to the environment,
 * and its body evaluates calls looked up by symbol there. Continuations over lazily produced
 * streams are GenericInternalFunction objects carrying a numeric label and captured state, which
 * the call method routes back to the right step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Maps {
  /// <summary>
  /// All behaviour sits in the matcher chain below. The Environment passed to the constructor goes
  /// to ClosureAtom, and apply binds arguments on top of the inherited env.
  /// </summary>
  public class com_ms_awt_GraphicsX_setTextBackgroundColor : ClosureAtom {
    public com_ms_awt_GraphicsX_setTextBackgroundColor(Environment env) : base(env) {
    }
    /// <summary>
    /// Binds args against the m4916 symbol with MUtils.mmpat, starting from the closure's env, and
    /// hands the resulting environment to m8436. The exp parameter is not used.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment env_=null;
      env_=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916,args,env);
      return m8436(env_, globals);
    }
    /// <summary>
    /// Tries five clauses against the value bound to m4916 and runs the body of the first that
    /// matches. A matcher returns either KStream.theEmptyStream or a stream whose head is a Frame.
    /// Only that head is adjoined, so later solutions from a multi-valued guard are ignored here.
    /// Clause order matters: clauses 1 and 3, and likewise 2 and 4, accept the same shapes and
    /// differ only in the constant passed to their guard.
    /// </summary>
    public Flowable m8436(Environment env, Globals globals) {
      // getHead takes the first element of the bound value, and every clause below matches against
      // that element only.
      Sexp expr_4941 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4916).getHead();
      Flowable result_4943 = null;
      // Every clause is started from PairFrame.nil as its frame.
      Frame cframe_4942 = PairFrame.nil;
      // Clause 1 accepts an m4934 form whose first argument is a two-argument z14931 form and
      // whose one remaining argument passes the guard built with m1978. Its body is m8446.
      if((result_4943 = z18445(expr_4941,cframe_4942,env,globals))!=KStream.theEmptyStream) {
        env=env.adjoin(((Frame)(result_4943.getHead())));
        return m8446(env, globals);
      }
      else if((result_4943 = z18453(expr_4941,cframe_4942,env,globals))!=KStream.theEmptyStream) {
        // Clause 2 accepts a one-argument z14937 form passing the m1978 guard. Its body calls the
        // m4938 value with no arguments, and the m4998 binding it just made is not passed to that
        // call.
        env=env.adjoin(((Frame)(result_4943.getHead())));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4938).apply(Compound.nil,null,globals);
      }
      else if((result_4943 = m8462(expr_4941,cframe_4942,env,globals))!=KStream.theEmptyStream) {
        // Clause 3 has the same shape as clause 1, but its guard uses z1121. Its body z18463
        // matches m8446 step for step.
        env=env.adjoin(((Frame)(result_4943.getHead())));
        return z18463(env, globals);
      }
      else if((result_4943 = z18469(expr_4941,cframe_4942,env,globals))!=KStream.theEmptyStream) {
        // Clause 4 has the same shape as clause 2 with the z1121 guard, and ends in the same m4938
        // call.
        env=env.adjoin(((Frame)(result_4943.getHead())));
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4938).apply(Compound.nil,null,globals);
      }
      else if((result_4943 = m8470(expr_4941,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
        // Clause 5 (m8470) does no test and returns the frame it was given, so it acts as the
        // fallback and the call yields Compound.nil.
        env=env.adjoin(((Frame)(result_4943.getHead())));
        return Compound.nil;
      }
      // Reached only if the frame from m8470 compares equal to KStream.theEmptyStream, and the
      // caller then receives Globals.FALSE.
      return Globals.FALSE;
    }
    /// <summary>
    /// Fallback matcher that ignores the expression and returns the incoming frame unchanged.
    /// </summary>
    public Flowable m8470(Sexp expr_4941,Frame cframe_4942,Environment env,Globals globals) {
      return cframe_4942;
    }
    /// <summary>
    /// Clause 4 matcher. A null from WfeHelper.wfeFunctorCheckExpression is treated as a failed
    /// head check on z14937; otherwise the argument list (cdr) goes to m8468.
    /// </summary>
    public Flowable z18469(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941 = WfeHelper.wfeFunctorCheckExpression(exp_4941,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14937))!=null)
        return m8468((((Compound)exp_4941).cdr),cframe_4942,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly one argument, meaning a non-nil list whose cdr is nil. For example, (f a)
    /// binds a to m4998, while (f) and (f a b) give the empty stream.
    /// </summary>
    public Flowable m8468(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941!=Compound.nil&&exp_4941.cdr==Compound.nil))
        return z18467(z18465(exp_4941.car,cframe_4942,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies guard m8464 to the candidate frame. A single non-FALSE value keeps the frame, and a
    /// single FALSE drops it. A multi-valued guard stream is flatmapped through label 5, so each
    /// non-FALSE value yields the frame and each FALSE yields nothing.
    /// </summary>
    public Flowable z18467(Flowable matchresult_4946,Environment env,Globals globals) {
      if(matchresult_4946==KStream.theEmptyStream)
        return KStream.theEmptyStream;
      Flowable result_4947 = null;
      // The guard runs in the environment extended with the candidate frame, so it can read the
      // m4998 binding just made.
      result_4947=m8464(env.adjoin(((Frame)matchresult_4946)),globals);
      if(result_4947==KStream.theEmptyStream)
        result_4947=KStream.theEmptyStream;
      else if(result_4947.isSingletonStream())
        if(result_4947!=Globals.FALSE)
          result_4947=matchresult_4946;
        else
          result_4947=KStream.theEmptyStream;
      else
        result_4947=result_4947.flatmap(new GenericInternalFunction(this, 5, new object[]{matchresult_4946}));
      return result_4947;
    }
    /// <summary>
    /// Guard for clause 4 calls the z15139 value with two arguments: the m4998 binding and m7038
    /// applied to the constant z1121. Each cross(Compound.consFunc, tail) conses one element onto a
    /// list that ends in Compound.nil.
    /// </summary>
    public Flowable m8464(Environment env,Globals globals) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z1121.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the sole argument to m4998 and returns the frame itself as a one-frame match result.
    /// </summary>
    public Flowable z18465(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, ((Flowable)exp_4941))));
      return cframe_4942;
    }
    /// <summary>
    /// Body of clause 3. The z16813 call on the m6814 value runs first, and forceAllSolutions
    /// evaluates every solution while the result is discarded. The returned value is m4986 applied
    /// to two arguments. The first is z15127 of (z14975 of m6816's result, and the constant
    /// z18447). The second is m4988 of m5158 applied to the z14927 binding and m5158 applied to the
    /// m4998 binding.
    /// </summary>
    public Flowable z18463(Environment env,Globals globals) {
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z16813).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6814).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6816).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z18447.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Clause 3 matcher, which accepts a form headed by m4934 and passes its argument list to
    /// z18461.
    /// </summary>
    public Flowable m8462(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941 = WfeHelper.wfeFunctorCheckExpression(exp_4941,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)
        return z18461((((Compound)exp_4941).cdr),cframe_4942,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first argument with m8456. For each frame that produces, label 4 in call resumes
    /// with m8454 on the remaining arguments. A form with no arguments fails here.
    /// </summary>
    public Flowable z18461(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if(exp_4941!=Compound.nil)
        return m8456(exp_4941.car,cframe_4942,env,globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp_4941.cdr,env,globals}));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The arguments after the first must be exactly one value. That value becomes m4998 in the
    /// frame already carrying z14927 and m4928 from m8456.
    /// </summary>
    public Flowable m8454(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941!=Compound.nil&&exp_4941.cdr==Compound.nil))
        return m8460(m8458(exp_4941.car,cframe_4942,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same guard handling as z18467, using guard z18457 and continuation label 3.
    /// </summary>
    public Flowable m8460(Flowable matchresult_4944,Environment env,Globals globals) {
      if(matchresult_4944==KStream.theEmptyStream)
        return KStream.theEmptyStream;
      Flowable result_4945 = null;
      result_4945=z18457(env.adjoin(((Frame)matchresult_4944)),globals);
      if(result_4945==KStream.theEmptyStream)
        result_4945=KStream.theEmptyStream;
      else if(result_4945.isSingletonStream())
        if(result_4945!=Globals.FALSE)
          result_4945=matchresult_4944;
        else
          result_4945=KStream.theEmptyStream;
      else
        result_4945=result_4945.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult_4944}));
      return result_4945;
    }
    /// <summary>
    /// Guard for clause 3, the same call as m8464: z15139 applied to the m4998 binding and m7038 of
    /// z1121.
    /// </summary>
    public Flowable z18457(Environment env,Globals globals) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z1121.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Extends the frame from the first-argument match, so the body of clause 3 can read z14927 and
    /// m4998 together.
    /// </summary>
    public Flowable m8458(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, ((Flowable)exp_4941))));
      return cframe_4942;
    }
    /// <summary>
    /// Checks that the first argument is headed by z14931 and hands its own argument list to
    /// z18455.
    /// </summary>
    public Flowable m8456(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941 = WfeHelper.wfeFunctorCheckExpression(exp_4941,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14931))!=null)
        return z18455((((Compound)exp_4941).cdr),cframe_4942,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Needs exactly two arguments. For (g x y), x is bound to z14927 and y to m4928, and any other
    /// count yields the empty stream. The casts of cdr to Compound rely on the length check having
    /// passed.
    /// </summary>
    public Flowable z18455(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if(exp_4941.Length()==2) {
        cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927, ((Flowable)(exp_4941.car)))));
        exp_4941=(Compound)(exp_4941.cdr);
        cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928, ((Flowable)(exp_4941.car)))));
        exp_4941=(Compound)(exp_4941.cdr);
        return cframe_4942;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Clause 2 matcher, built like z18469 but leading to the m1978 guard via m8452.
    /// </summary>
    public Flowable z18453(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941 = WfeHelper.wfeFunctorCheckExpression(exp_4941,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14937))!=null)
        return m8452((((Compound)exp_4941).cdr),cframe_4942,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Exactly one argument, bound to m4998 by z18449. Otherwise the result is the empty stream.
    /// </summary>
    public Flowable m8452(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941!=Compound.nil&&exp_4941.cdr==Compound.nil))
        return z18451(z18449(exp_4941.car,cframe_4942,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Guard handling for clause 2, built like z18467, with guard m8448 and continuation label 2.
    /// </summary>
    public Flowable z18451(Flowable matchresult_4946,Environment env,Globals globals) {
      if(matchresult_4946==KStream.theEmptyStream)
        return KStream.theEmptyStream;
      Flowable result_4947 = null;
      result_4947=m8448(env.adjoin(((Frame)matchresult_4946)),globals);
      if(result_4947==KStream.theEmptyStream)
        result_4947=KStream.theEmptyStream;
      else if(result_4947.isSingletonStream())
        if(result_4947!=Globals.FALSE)
          result_4947=matchresult_4946;
        else
          result_4947=KStream.theEmptyStream;
      else
        result_4947=result_4947.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult_4946}));
      return result_4947;
    }
    /// <summary>
    /// Guard for clause 2, which differs from m8464 only by passing m1978 instead of z1121 to
    /// m7038.
    /// </summary>
    public Flowable m8448(Environment env,Globals globals) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m1978.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Binds the sole argument of the z14937 form to m4998.
    /// </summary>
    public Flowable z18449(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, ((Flowable)exp_4941))));
      return cframe_4942;
    }
    /// <summary>
    /// Body of clause 1, the same sequence as z18463. The z16813 call is forced first for its
    /// effects, then the m4986 result is built from the z14927 and m4998 bindings.
    /// </summary>
    public Flowable m8446(Environment env,Globals globals) {
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z16813).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6814).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4986).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14975).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m6816).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.z18447.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4988).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m5158).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    /// <summary>
    /// Clause 1 matcher, which accepts a form headed by m4934 and passes its argument list to
    /// m8444.
    /// </summary>
    public Flowable z18445(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941 = WfeHelper.wfeFunctorCheckExpression(exp_4941,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4934))!=null)
        return m8444((((Compound)exp_4941).cdr),cframe_4942,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Works like z18461 but resumes through label 1 into z18437, which leads to the m1978 guard
    /// instead of z1121.
    /// </summary>
    public Flowable m8444(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if(exp_4941!=Compound.nil)
        return z18439(exp_4941.car,cframe_4942,env,globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp_4941.cdr,env,globals}));
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// The arguments after the first must be exactly one value, bound to m4998 by z18441 and then
    /// tested by z18443.
    /// </summary>
    public Flowable z18437(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941!=Compound.nil&&exp_4941.cdr==Compound.nil))
        return z18443(z18441(exp_4941.car,cframe_4942,env,globals),env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Guard handling for clause 1 with guard m8440 and continuation label 0. Frames survive only
    /// for non-FALSE guard values.
    /// </summary>
    public Flowable z18443(Flowable matchresult_4946,Environment env,Globals globals) {
      if(matchresult_4946==KStream.theEmptyStream)
        return KStream.theEmptyStream;
      Flowable result_4947 = null;
      result_4947=m8440(env.adjoin(((Frame)matchresult_4946)),globals);
      if(result_4947==KStream.theEmptyStream)
        result_4947=KStream.theEmptyStream;
      else if(result_4947.isSingletonStream())
        if(result_4947!=Globals.FALSE)
          result_4947=matchresult_4946;
        else
          result_4947=KStream.theEmptyStream;
      else
        result_4947=result_4947.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult_4946}));
      return result_4947;
    }
    /// <summary>
    /// Guard for clause 1, the same call shape as m8448, with m1978 passed to m7038.
    /// </summary>
    public Flowable m8440(Environment env,Globals globals) {
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z15139).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m7038).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx.m1978.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
    }
    public Flowable z18441(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4998, ((Flowable)exp_4941))));
      return cframe_4942;
    }
    /// <summary>
    /// First-argument check for clause 1: a z14931 head, then m8438 on its arguments.
    /// </summary>
    public Flowable z18439(Sexp exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if((exp_4941 = WfeHelper.wfeFunctorCheckExpression(exp_4941,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14931))!=null)
        return m8438((((Compound)exp_4941).cdr),cframe_4942,env,globals);
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Two-argument rule as in z18455, binding z14927 and m4928 into the clause 1 frame.
    /// </summary>
    public Flowable m8438(Compound exp_4941,Frame cframe_4942,Environment env,Globals globals) {
      if(exp_4941.Length()==2) {
        cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.z14927, ((Flowable)(exp_4941.car)))));
        exp_4941=(Compound)(exp_4941.cdr);
        cframe_4942=(cframe_4942.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx.m4928, ((Flowable)(exp_4941.car)))));
        exp_4941=(Compound)(exp_4941.cdr);
        return cframe_4942;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Continuation dispatcher for GenericInternalFunction: the label picks the step, and state
    /// holds what was captured when the continuation was made. Labels 0, 2, 3 and 5 filter guard
    /// values for clauses 1, 2, 3 and 4. Labels 1 and 4 continue matching the remaining arguments
    /// for clauses 1 and 3.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch(label) {
        case 0: {
          // The arg parameter is one value from the guard stream, and state[0] is the frame
          // captured in z18443. FALSE maps to the empty stream and anything else to the frame.
          if((arg!=Globals.FALSE))
            result = ((Flowable)state[0]);
          else
            return KStream.theEmptyStream;
          break;
        }
        case 1: {
          // The arg parameter is a frame from matching the first argument, and state holds the
          // rest list, env and globals saved in m8444.
          result = z18437(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
          break;
        }
        case 2: {
          if((arg!=Globals.FALSE))
            result = ((Flowable)state[0]);
          else
            return KStream.theEmptyStream;
          break;
        }
        case 3: {
          if((arg!=Globals.FALSE))
            result = ((Flowable)state[0]);
          else
            return KStream.theEmptyStream;
          break;
        }
        case 4: {
          // Mirrors label 1 for clause 3, using the rest list and context saved in z18461.
          result = m8454(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
          break;
        }
        case 5: {
          if((arg!=Globals.FALSE))
            result = ((Flowable)state[0]);
          else
            return KStream.theEmptyStream;
          break;
        }
      }
      // A label outside 0 to 5 matches no case and returns null.
      return result;
    }
  }
}
