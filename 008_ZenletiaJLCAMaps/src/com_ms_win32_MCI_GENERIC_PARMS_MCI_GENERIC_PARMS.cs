/*
 * Implements a closure that the Kablok evaluator applies to an argument list. apply matches the
 * arguments against the pattern keyed m12756 with MUtils.mmpat, and EvaluateRule reads the head of
 * the value bound under that key. EvaluateRule first tries MatchPrimaryPattern, which checks the
 * head against functor z112789 and, through BindArguments, requires exactly one argument and binds
 * it as m12774 in a fresh frame. On success that frame is adjoined to the environment and
 * EvaluatePrimary makes one call for its effects, then builds the result from a chain of nested
 * applications of functions looked up in that environment. Otherwise MatchFallback decides between
 * returning Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps;

/// <summary>
/// apply reads the env member inherited from ClosureAtom, which the constructor hands to the base,
/// so each rule variable resolves against that captured environment extended by the pattern match.
/// </summary>
public class com_ms_win32_MCI_GENERIC_PARMS_MCI_GENERIC_PARMS : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  public com_ms_win32_MCI_GENERIC_PARMS_MCI_GENERIC_PARMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
  {
  }

  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
    // mmpat matches the whole args list against the pattern m12756 in the captured env, and
    // EvaluateRule expects to find the matched value in the returned environment under that same
    // key.
    matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    return EvaluateRule(matchedEnv, globals);
  }

  /// <summary>
  /// Chooses one of three results from the head of the value bound to m12756. It returns the
  /// EvaluatePrimary result when MatchPrimaryPattern accepts the head, Compound.nil when
  /// MatchFallback returns something other than the empty stream, and Globals.FALSE otherwise. Both
  /// tests compare with KStream.theEmptyStream by reference, so any other object, here a frame,
  /// counts as a match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
    // Matching starts from an empty frame, so the only names EvaluatePrimary sees beyond env are
    // the ones BindArguments adds.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if((object)(match = MatchPrimaryPattern(head, emptyFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // The head of the match result is cast to a frame and adjoined, which makes the argument
      // bound as m12774 visible to the lookups in EvaluatePrimary.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
      return EvaluatePrimary(env, globals);
    }
    else if((object)(match = MatchFallback(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
      // A fallback match yields an empty list rather than FALSE, so the two outcomes stay
      // distinguishable to the caller.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    else
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
  }

  /// <summary>
  /// Performs no test of expr and returns the frame it is given. With PairFrame.nil passed in, the
  /// fallback outcome depends only on whether that frame is the same object as
  /// KStream.theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return cframe;
  }

  /// <summary>
  /// Runs in the environment extended with the argument binding. It first applies z112761 to a
  /// one-element list holding the value of z115145 and forces every solution, discarding them. Read
  /// inside out, the return value is then built as A = z112765(), B = m12764(A), C = z112763(B,
  /// m15146), D = m12792(C, z112793()), and the stream returned is z112791(D).
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePrimary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // forceAllSolutions makes this call run to completion before the result is built. Its value is
    // not used, so only its effects matter, and it has to stay ahead of the return expression.
    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115145).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
    // Each cross with consFunc onto Compound.nil wraps a value as a one-element argument list.
    // Crossing a value with such a list gives a two-element list, which is how z112763 and m12792
    // each receive two arguments.
    return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15146).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
  }

  /// <summary>
  /// Accepts exp when WfeHelper.wfeFunctorCheckExpression with z112789 returns non-null. That
  /// result is treated as a compound, and its cdr (the elements after the first) goes to
  /// BindArguments. A null result gives the empty stream, meaning no match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
      return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }

  /// <summary>
  /// Requires a list of exactly one element, so nil and lists of two or more give the empty stream.
  /// For a list (x) it adds the binding m12774 = x to cframe and returns the frame itself as the
  /// match result.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return cframe;
    }
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
