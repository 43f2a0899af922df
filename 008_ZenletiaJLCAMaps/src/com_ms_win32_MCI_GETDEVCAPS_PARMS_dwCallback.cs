/*
 * Defines a closure that accepts a two-argument form and returns a value computed from its first
 * argument. apply matches args against the pattern m12756 in the captured environment.
 * EvaluateRule hands the head of that value to MatchPrimaryPattern, which checks it against
 * functor z112777 and, through BindArguments, binds the two arguments as z112773 and m12774 in a
 * fresh frame. On success that frame is adjoined and EvaluatePrimary runs an effect-only call,
 * then applies z112779 to the first argument and z112763 to that result and a constant. Otherwise
 * MatchFallback decides between Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps;

public class com_ms_win32_MCI_GETDEVCAPS_PARMS_dwCallback : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  public com_ms_win32_MCI_GETDEVCAPS_PARMS_dwCallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
  {
  }

  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
    // mmpat matches the whole args list against m12756 in the captured env. The environment it
    // returns must hold that key, because EvaluateRule looks it up immediately.
    matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    return EvaluateRule(matchedEnv, globals);
  }

  /// <summary>
  /// Returns EvaluatePrimary's result on a primary match, Compound.nil on a fallback match and
  /// Globals.FALSE otherwise. Both outcomes are detected by reference comparison with
  /// KStream.theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if((object)(match = MatchPrimaryPattern(head, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // EvaluatePrimary reads z112773 from this adjoined frame, so the adjoin has to happen before
      // that call.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
      return EvaluatePrimary(env, globals);
    }
    else if((object)(match = MatchFallback(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
      // A fallback match gives an empty list, which keeps it distinguishable from the FALSE
      // returned when nothing matches.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    else
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }

  /// <summary>
  /// Returns the given frame without looking at expr. It is reached only when the functor check or
  /// the argument count rejected the head.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return cframe;
  }

  /// <summary>
  /// First forces every solution of z112761 applied to the one-element list holding z115173's
  /// value, discarding them. It then returns z112763(z112779(a), z114781), where a is the first
  /// argument bound by BindArguments. For a head whose arguments are (p q), z112779 receives (p),
  /// and q is not read here.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePrimary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115173).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
  }

  /// <summary>
  /// Accepts exp when WfeHelper.wfeFunctorCheckExpression with z112777 returns non-null, and passes
  /// that compound's cdr (the arguments after the head) to BindArguments. A null result gives the
  /// empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
      return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }

  /// <summary>
  /// Requires exactly two elements, checked with Length(). For (p q) it binds z112773 = p and then
  /// m12774 = q in cframe, and returns the frame as the match result. Any other length gives the
  /// empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if(exp.Length() == 2)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      // Stepping to the cdr moves to the second element, so the next binding takes the second
      // argument rather than the first.
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
    }
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
