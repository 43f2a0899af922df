/*
 * A closure atom that takes an argument list, pulls one expression out of it, and tests that
 * expression against six fixed shapes in a set order. Each shape is either a plain functor with
 * one, two or three arguments, or a wrapped functor whose first argument is a two-argument
 * compound followed by one, two or three more items. Each matcher returns a stream of frames, or
 * KStream.theEmptyStream when the shape does not fit. dispatch adjoins the first frame of the
 * first match to the environment and runs that shape's branch: plain shapes apply the closure
 * bound to m58848, and wrapped shapes run a convertWrapped method. Two callbacks come back in by
 * integer label: wrapped matchers bind the items after the head through call, and the if stages of
 * the conversions resolve through ifmethod.
 */
namespace Zenletia.JLCA.Maps {
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.utils;
  
  /// <summary>
  /// call and ifmethod are the overrides reached by the GenericInternalFunction and
  /// ifinternalfunction callbacks built in this class. The labels used when those callbacks are
  /// built must stay in step with the switch cases in these two methods.
  /// </summary>
  public class java_util_ResourceBundle_getBundle : ClosureAtom {
    /// <summary>
    /// ClosureAtom keeps the environment passed here, and apply reads it as env because apply has
    /// no env parameter of its own.
    /// </summary>
    public java_util_ResourceBundle_getBundle(Environment env) : base(env) {
    }
    
    /// <summary>
    /// MUtils.mmpat matches args against the pattern keyed by z158819 in the closure's stored
    /// environment. dispatch then reads the whole expression back from the environment it returns,
    /// under that same key.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp,
        Globals globals) {
      Environment matchedEnv = null;
      matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
      return dispatch(matchedEnv, globals);
    }
    
    /// <summary>
    /// The shapes are tried from the three-item wrapped form down to the one-argument plain form,
    /// then matchAny. Example: an expression with functor z158839, a two-argument z158835 compound
    /// first and two more items after it fails matchWrapped3's three-item rest check, passes over
    /// matchPlain3, and is taken by matchWrapped2.
    /// </summary>
    public Flowable dispatch(Environment env, Globals globals) {
      // getHead keeps only the first solution of the looked-up value; any further solutions are
      // ignored.
      Sexp expr = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819)).getHead();
      Flowable flw = null;
      // Every shape test starts from this empty frame and adds only its own bindings, so a failed
      // shape leaves nothing behind for the next one.
      Frame cframe = PairFrame.nil;
      // Each test assigns flw and compares it with KStream.theEmptyStream, the failure value every
      // matcher returns. On success only the first frame is adjoined, so any further frames from a
      // wrapped match's flatmap are dropped.
      if ((flw = matchWrapped3(expr, cframe, env, globals)) != KStream.theEmptyStream) {
        // The adjoin has to come first: convertWrapped3 reads z158831, m58916, z158917 and m58918
        // from env, and they exist only through this frame.
        env = env.adjoin((Frame)flw.getHead());
        return convertWrapped3(env, globals);
      } else if ((flw = matchPlain3(expr, cframe, env, globals)) !=
          KStream.theEmptyStream) {
        env = env.adjoin((Frame)flw.getHead());
        // Plain shapes do no conversion here. The closure bound to m58848 is applied to an empty
        // argument list and its result is returned as is; the two- and one-argument plain branches
        // make the same call.
        return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848)).apply((Compound)Compound.nil, null, globals);
      } else if ((flw = matchWrapped2(expr, cframe, env, globals)) !=
          KStream.theEmptyStream) {
        env = env.adjoin((Frame)flw.getHead());
        // convertWrapped2 reads z158831, m58916 and z158917 from the frame just adjoined.
        return convertWrapped2(env, globals);
      } else if ((flw = matchPlain2(expr, cframe, env, globals)) !=
          KStream.theEmptyStream) {
        env = env.adjoin((Frame)flw.getHead());
        return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848)).apply((Compound)Compound.nil, null, globals);
      } else if ((flw = matchWrapped1(expr, cframe, env, globals)) !=
          KStream.theEmptyStream) {
        env = env.adjoin((Frame)flw.getHead());
        // convertWrapped1 reads z158831 and m58836, the single item after the head compound.
        return convertWrapped1(env, globals);
      } else if ((flw = matchPlain1(expr, cframe, env, globals)) !=
          KStream.theEmptyStream) {
        env = env.adjoin((Frame)flw.getHead());
        return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848)).apply((Compound)Compound.nil, null, globals);
      } else if ((flw = matchAny(expr, PairFrame.nil, env, globals)) !=
          KStream.theEmptyStream) {
        // matchAny binds nothing, so this adjoin adds no variables and the branch returns
        // Compound.nil, the empty list.
        env = env.adjoin((Frame)flw.getHead());
        return Compound.nil;
      } else
      return Globals.FALSE;
    }
    
    /// <summary>
    /// Catch-all matcher: it returns the frame it is given, without looking at expr. The empty
    /// frame passed by dispatch therefore comes back as the match.
    /// </summary>
    public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
      return cframe;
    }
    
    /// <summary>
    /// One-argument plain shape. WfeHelper.wfeFunctorCheckExpression checks for functor z158847 and
    /// returns the compound or null; the compound's cdr, the argument list, goes to bindPlain1.
    /// </summary>
    public Flowable matchPlain1(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847))) != null) return bindPlain1(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Succeeds only for a list of exactly one element, tested as non-nil with a nil cdr. For (x)
    /// it returns the frame with m58836 bound to x; for () or (x y) it returns the empty stream.
    /// </summary>
    public Flowable bindPlain1(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr != Compound.nil && expr.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836), (Flowable)expr.car));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Conversion for the one-item wrapped shape, run with z158831, m58832 and m58836 bound. The
    /// first two statements are forced with forceAllSolutions and their results are discarded, so
    /// they run only for their effects and in this order. The returned call is left unforced for
    /// the caller.
    /// </summary>
    public Flowable convertWrapped1(Environment env, Globals globals) {
      // Applies the closure under z159119 to a one-element list holding the head's first argument.
      // Crossing with Compound.consFunc conses each solution onto the given tail; every argument
      // list in this class is built that way, and nil ends the list.
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159119)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // MUtils.theexecuting gets a compound holding only m59602, plus the value of z159603. What
      // it returns is applied to one argument: z166785 passed through if stages 152/151 and then
      // 154/153, which ifmethod resolves to FALSE/TRUE and to a z158925 call/TRUE.
      MUtils.theexecuting(new Compound((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59602), (Compound)Compound.nil), env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159603))).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z166785)).flatmap((InternalFunction)new ifinternalfunction(152, 151, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(154, 153, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // The result is m58888 applied to two arguments. The first is z158823 applied to the
      // constant z166787. The second is m58890 applied to three values: m58844 of m58836, the
      // constant m66788, and z159335 called with no arguments. Values on xxxxx are used directly
      // rather than looked up in env.
      return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z166787)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m66788)).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159335)).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Wrapped shape: the expression must carry functor z158839, and its argument list goes to
    /// matchWrapped1Body. matchWrapped2 and matchWrapped3 start with the same test and differ only
    /// in how many items they accept after the head.
    /// </summary>
    public Flowable matchWrapped1(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839))) != null) return matchWrapped1Body(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Splits the argument list into its first element, matched as the head compound, and the rest,
    /// which is bound afterwards. An empty argument list fails at once.
    /// </summary>
    public Flowable matchWrapped1Body(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr != Compound.nil) {
        // The head matcher gives a stream of frames: one frame on success, or the empty stream on
        // failure.
        Flowable flw = matchWrapped1Head(expr.car, cframe, env, globals);
        object[] state = new object[] {expr.cdr, env, globals};
        // Label 2 makes call send each head frame to bindWrapped1Rest with the rest list, env and
        // globals saved in state. The rest bindings are then added on top of the head's z158831
        // and m58832.
        return flw.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Needs exactly one item after the head and binds it to m58836, the same key bindPlain1 uses,
    /// so convertWrapped1 reads it the same way.
    /// </summary>
    public Flowable bindWrapped1Rest(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr != Compound.nil && expr.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836), (Flowable)expr.car));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The head must carry functor z158835; its arguments go to bindWrapped1Head.
    /// </summary>
    public Flowable matchWrapped1Head(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835))) != null) return bindWrapped1Head(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds the head's two arguments in order: the first to z158831, the second to m58832. Any
    /// other count, such as a one- or three-argument head, gives the empty stream.
    /// </summary>
    public Flowable bindWrapped1Head(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr.Length() == 2) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same functor test as matchPlain1 and matchPlain3; only the argument count checked in the
    /// binder differs.
    /// </summary>
    public Flowable matchPlain2(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847))) != null) return bindPlain2(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Needs exactly two arguments: for (a b), m58916 gets a and z158917 gets b.
    /// </summary>
    public Flowable bindPlain2(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr.Length() == 2) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Conversion for the two-item wrapped shape. It keeps convertWrapped1's order (z159119 call,
    /// then the theexecuting call, then the returned m58888 call), but the theexecuting call takes
    /// a second argument and the result is built from m58916.
    /// </summary>
    public Flowable convertWrapped2(Environment env, Globals globals) {
      // Same first step as convertWrapped1: the z159119 closure is applied to the head's first
      // argument and forced.
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159119)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // theexecuting's result gets two arguments. The first is z166785 passed through if stages
      // 148/147 and 150/149. The second is z159135 applied to two values: four nested z158889
      // calls, starting from z158823 of the constant m132 and adding m32038, z137663, m66786 and
      // z1193 one per call; and m58844 of z158917.
      MUtils.theexecuting(new Compound((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59602), (Compound)Compound.nil), env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159603))).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z166785)).flatmap((InternalFunction)new ifinternalfunction(148, 147, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(150, 149, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159135)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m132)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m32038)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z137663)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m66786)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z1193)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).forceAllSolutions();
      // Same returned call as convertWrapped1, except that m58844 is applied to m58916, the first
      // item after the head.
      return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z166787)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m66788)).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159335)).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Entry for the two-item wrapped shape, with the same functor test as the other wrapped
    /// matchers.
    /// </summary>
    public Flowable matchWrapped2(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839))) != null) return matchWrapped2Body(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same split as matchWrapped1Body; only the callback label differs.
    /// </summary>
    public Flowable matchWrapped2Body(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr != Compound.nil) {
        Flowable flw = matchWrapped2Head(expr.car, cframe, env, globals);
        object[] state = new object[] {expr.cdr, env, globals};
        // Label 1 sends each head frame to bindWrapped2Rest through call.
        return flw.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds the items after the head like bindPlain2: for (h a b), m58916 gets a and z158917 gets
    /// b. A rest of any other length drops that head frame.
    /// </summary>
    public Flowable bindWrapped2Rest(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr.Length() == 2) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Head test identical to matchWrapped1Head.
    /// </summary>
    public Flowable matchWrapped2Head(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835))) != null) return bindWrapped2Head(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same head binding as bindWrapped1Head: z158831 and m58832.
    /// </summary>
    public Flowable bindWrapped2Head(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr.Length() == 2) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Three-argument plain shape, tried second in dispatch, right after matchWrapped3.
    /// </summary>
    public Flowable matchPlain3(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847))) != null) return bindPlain3(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    public Flowable bindPlain3(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      // Needs exactly three arguments: for (a b c), m58916, z158917 and m58918 get a, b and c in
      // that order. bindWrapped3Rest uses the same keys.
      if (expr.Length() == 3) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Conversion for the three-item wrapped shape. It matches convertWrapped2 except for one extra
    /// forced z159119 call on the third item and the if-stage labels 144/143 and 146/145.
    /// </summary>
    public Flowable convertWrapped3(Environment env, Globals globals) {
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159119)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // Runs after the z158831 call and passes m58918, the third item after the head, to the same
      // z159119 closure. This is the only place that item is used.
      env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159119)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // Same two-argument theexecuting call as convertWrapped2, with this method's own if labels.
      MUtils.theexecuting(new Compound((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59602), (Compound)Compound.nil), env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159603))).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z166785)).flatmap((InternalFunction)new ifinternalfunction(144, 143, (Ifable)this, env, globals)).flatmap((InternalFunction)new ifinternalfunction(146, 145, (Ifable)this, env, globals)).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159135)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m132)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m32038)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z137663)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m66786)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z1193)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).forceAllSolutions();
      // Returned call identical to convertWrapped2's, built from m58916.
      return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)).apply(((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z166787)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m66788)).cross((InternalFunction)Compound.consFunc, env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159335)).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Entry for the three-item wrapped shape, the first test dispatch runs.
    /// </summary>
    public Flowable matchWrapped3(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839))) != null) return matchWrapped3Body(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    public Flowable matchWrapped3Body(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr != Compound.nil) {
        Flowable flw = matchWrapped3Head(expr.car, cframe, env, globals);
        object[] state = new object[] {expr.cdr, env, globals};
        // Label 0 sends each head frame to bindWrapped3Rest through call.
        return flw.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds the three items after the head to m58916, z158917 and m58918. Fewer or more items drop
    /// that head frame.
    /// </summary>
    public Flowable bindWrapped3Rest(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr.Length() == 3) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58918), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same head test as the other wrapped shapes.
    /// </summary>
    public Flowable matchWrapped3Head(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if ((expr = WfeHelper.wfeFunctorCheckExpression(expr, (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835))) != null) return bindWrapped3Head(((Compound)expr).cdr, cframe, env, globals); else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same head binding as bindWrapped1Head.
    /// </summary>
    public Flowable bindWrapped3Head(Compound expr, Frame cframe, Environment env,
        Globals globals) {
      if (expr.Length() == 2) {
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831), (Flowable)expr.car));
        expr = expr.cdr;
        cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832), (Flowable)expr.car));
        expr = expr.cdr;
        return cframe;
      } else return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Callback for the GenericInternalFunction objects built in the wrapped body methods. state
    /// holds the rest list, env and globals saved there, and arg is one frame from the head match.
    /// Labels 0, 1 and 2 go to the three-, two- and one-item rest binders; any other label returns
    /// null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable flw = null;
      switch(label) {
        case 0:
          flw = bindWrapped3Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 1:
          flw = bindWrapped2Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 2:
          flw = bindWrapped1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
      }
      return flw;
    }
    
    /// <summary>
    /// Callback for ifinternalfunction. Each label gives the result of one branch, in pairs set
    /// when the convert methods build their stages: 143 to 146 for convertWrapped3, 147 to 150 for
    /// convertWrapped2, 151 to 154 for convertWrapped1. Odd labels all give TRUE. Even labels give
    /// FALSE in the first stage and a z158925 call in the second. Unlisted labels give null.
    /// </summary>
    public override Flowable ifmethod(int label, Environment env, Globals globals) {
      Flowable flw = null;
      switch(label) {
        case 153:
          flw = Globals.TRUE;
          break;
        case 154:
          // m66784 is read from the environment the ifinternalfunction was built with, which is
          // the env passed into the convert method.
          flw = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158925)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m66784)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
          break;
        case 151:
          flw = Globals.TRUE;
          break;
        case 152:
          flw = Globals.FALSE;
          break;
        case 149:
          flw = Globals.TRUE;
          break;
        case 150:
          flw = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158925)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m66784)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
          break;
        case 147:
          flw = Globals.TRUE;
          break;
        case 148:
          flw = Globals.FALSE;
          break;
        case 145:
          flw = Globals.TRUE;
          break;
        case 146:
          flw = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158925)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m66784)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
          break;
        case 143:
          flw = Globals.TRUE;
          break;
        case 144:
          flw = Globals.FALSE;
          break;
      }
      return flw;
    }
  }
}
