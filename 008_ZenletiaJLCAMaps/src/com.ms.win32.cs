/*
 * Defines three closure atoms that each match the first value of their argument against a functor
 * clause and, on a match, build a result by calling functions looked up by key in the environment.
 * apply binds the incoming args to the m5224 variable with MUtils.mmpat over the env captured at
 * construction, then hands the new environment to a dispatcher method. The dispatcher tries a
 * functor clause, which binds argument elements into a fresh PairFrame, adjoins that frame to the
 * environment and evaluates the clause body. Each body first forces every solution of a z15229
 * call and then returns a nested call chain. A second clause leads to Compound.nil, and FALSE is
 * returned when neither clause yields a frame. com_ms_win32_JOYINFOEX_dwYpos and
 * com_ms_win32_JOYINFOEX_dwZpos differ only in the constant passed into the body, while
 * com_ms_win32_JOYINFOEX_JOYINFOEX uses another functor, takes one argument and builds a deeper
 * chain.
 */
namespace Zenletia.JLCA.Maps
{
  using System;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.matcher;

  /// <summary>
  /// Matches an m5258-headed expression with exactly two arguments, then returns z15231 applied to
  /// m5260 of the first argument together with the constant xxxxx.m7296.
  /// </summary>
  public class com_ms_win32_JOYINFOEX_dwYpos : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
  {  public com_ms_win32_JOYINFOEX_dwYpos(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
  /// <summary>
  /// Evaluator entry point: mmpat binds args to the m5224 key in an environment derived from
  /// this.env, so each call gets its own bindings on top of the captured environment.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
  { Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
  env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
  return m7292(env, globals);
  }
  /// <summary>
  /// Clauses are tried in order, and the first matcher whose result is not KStream.theEmptyStream
  /// wins. Only the head of the m5224 value is matched, so this dispatch never inspects any later
  /// values of that stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7292(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstatus8235 = null;
  // Matching starts from an empty frame, so the only bindings the body gains beyond the closure
  // environment are the ones z17293 adds.
  Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe8237 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // A successful matcher returns its frame as a Flowable, and the head of that result is cast back
  // to Frame and adjoined so the body can look up z15255 and z15241.
  if ((fstatus8235 = m7294(arg, nframe8237, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstatus8235.getHead());
  // The body receives the adjoined environment. Without the adjoin, the lookup of z15255 in z17295
  // would not find the matched argument.
  return z17295(env, globals);
   }
  else if ((fstatus8235 = z17297(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstatus8235.getHead());
  // z17297 returns the frame it is given without inspecting expr, so whether this branch runs
  // depends only on PairFrame.nil comparing unequal to KStream.theEmptyStream. The branch adds no
  // bindings and yields Compound.nil without evaluating a body.
  return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
  // Reached only when both matchers return KStream.theEmptyStream.
  return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }
  /// <summary>
  /// Catch-all matcher: ignores expr, env and globals and returns cframe unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17297(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
  /// <summary>
  /// z15229 is called on a one-element list built from z17177 and Compound.nil, and
  /// forceAllSolutions drives every solution of that call before the return value is built. The
  /// call's own result is discarded.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17295(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z17177).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

  // Returns z15231 applied to the list (m5260(z15255), xxxxx.m7296), where z15255 holds the first
  // matched argument. Each cross with Compound.consFunc conses a value onto the tail, so the lists
  // are built from the right, starting at Compound.nil.
  return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m7296.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
  }
  /// <summary>
  /// A null result from WfeHelper.wfeFunctorCheckExpression means the m5258 functor check failed.
  /// On success, only the argument list after the functor (the cdr) is passed to z17293. On
  /// failure, the empty stream tells m7292 to try the next clause.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7294(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return z17293(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }

  /// <summary>
  /// Requires exactly two arguments. For (m5258 a b), z15255 is bound to a and z15241 to b, each
  /// cast to Flowable. Argument lists of length 1 or 3 return the empty stream, so the call falls
  /// to the catch-all clause.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17293(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp.Length() == 2) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
  // Stepping to the cdr makes the next car the second argument.
  exp = exp.cdr;
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
  exp = exp.cdr;
  // The frame is returned directly as the match result, and m7292 recovers it with getHead.
  return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
  }

  /// <summary>
  /// Same matching and dispatch as com_ms_win32_JOYINFOEX_dwYpos, including the m5258 functor and
  /// the two-argument rule. Only the constant placed in the body's result list differs: xxxxx.m7306
  /// instead of xxxxx.m7296.
  /// </summary>
  public class com_ms_win32_JOYINFOEX_dwZpos : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
  {  public com_ms_win32_JOYINFOEX_dwZpos(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
  /// <summary>
  /// Binds args under m5224 over this.env, exactly as the other closures do, before dispatching to
  /// m7302.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
  { Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
  env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
  return m7302(env, globals);
  }
  /// <summary>
  /// Reads the first value bound to m5224 and tries the functor clause before the catch-all, as in
  /// m7292.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7302(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstatus8246 = null;
  Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe8248 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Success means a frame other than the empty stream came back. Its head is adjoined so that
  // z17305 can see z15255.
  if ((fstatus8246 = m7304(arg, nframe8248, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstatus8246.getHead());
  return z17305(env, globals);
   }
  else if ((fstatus8246 = z17307(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstatus8246.getHead());
  // Catch-all outcome: no bindings are added and Compound.nil is returned without running z17305.
  return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
  // Returned only when both m7304 and z17307 yield KStream.theEmptyStream.
  return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }
  /// <summary>
  /// Accepts any expr by returning cframe as is.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17307(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
  /// <summary>
  /// Forces every solution of z15229 over the list holding z17177 before building the returned
  /// stream, matching the order used in z17295.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17305(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z17177).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

  // Returns z15231 applied to (m5260(z15255), xxxxx.m7306), built by crossing with
  // Compound.consFunc from the right.
  return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m7306.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
  }
  /// <summary>
  /// Only an expression headed by m5258 reaches z17303. Anything else yields the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7304(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return z17303(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }

  /// <summary>
  /// For (m5258 a b), z15255 is bound to a and z15241 to b. Any other length gives the empty
  /// stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17303(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp.Length() == 2) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
  exp = exp.cdr;
  // The second binding reads exp.car after the cdr step above, so it takes b rather than a.
  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
  exp = exp.cdr;
  return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
  }

  /// <summary>
  /// Matches an m5244-headed expression with exactly one argument, binding it to z15241, and
  /// returns a four-level call chain rather than the two-level one used by the position closures.
  /// </summary>
  public class com_ms_win32_JOYINFOEX_JOYINFOEX : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
  {  public com_ms_win32_JOYINFOEX_JOYINFOEX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
  /// <summary>
  /// Binds args under m5224 in a per-call environment over this.env, then dispatches to m7312.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
  { Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
  env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, this.env);
  return m7312(env, globals);
  }
  /// <summary>
  /// Only the head of the m5224 value is matched. The functor clause m7314 is tried first and the
  /// catch-all m7316 second.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7312(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstatus8257 = null;
  Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe8259 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // The head of the matcher's result is the frame holding z15241, and it is adjoined before z17315
  // runs.
  if ((fstatus8257 = m7314(arg, nframe8259, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstatus8257.getHead());
  return z17315(env, globals);
   }
  else if ((fstatus8257 = m7316(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstatus8257.getHead());
  // The catch-all path returns Compound.nil and skips the z17315 body.
  return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
   }
  // Returned only if neither matcher produces anything other than KStream.theEmptyStream.
  return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }
  /// <summary>
  /// Catch-all matcher: returns the incoming frame without looking at expr.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7316(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
  /// <summary>
  /// As in the other bodies, all solutions of z15229 applied to (z17177) are forced before the
  /// result chain is evaluated.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17315(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z17177).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();

  // Evaluates m5246(z15247(z15231(m5232(z15233()), xxxxx.m7178), m5248())). z15233 and m5248 are
  // applied to Compound.nil as an empty argument list. Each intermediate result is wrapped into a
  // one- or two-element list through Compound.consFunc before being passed to the next function.
  return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m7178.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
  }
  /// <summary>
  /// Checks for the m5244 functor rather than m5258. On success the arguments after the functor go
  /// to z17313, and on failure the empty stream sends dispatch to m7316.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7314(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null) return z17313(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }

  /// <summary>
  /// Requires exactly one argument: the list must be non-nil and its cdr nil. For (m5244 a), z15241
  /// is bound to a, while both () and (a b) return the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17313(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
  return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
  }
}
