/*
 * Applies the same call flow as the pattern-matching closure for PFNLVCOMPARE, but with no
 * structural pattern. apply binds the arguments to m8, and m2152 takes their head. z12153 returns
 * the empty frame it is given, so m2154 builds the result unless that frame is the empty stream.
 * Only then is the z12157 fallback tried, which gives nil, and FALSE follows only if both branches
 * fail.
 */
namespace Zenletia.JLCA.Maps
{
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.utils;
  public class com_ms_win32_PFNTVCOMPARE : ClosureAtom
  {
    public com_ms_win32_PFNTVCOMPARE(Environment env) : base(env)
    {
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment tmp = null;
      tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
      return m2152(tmp, globals);
    }

    public Flowable m2152(Environment env, Globals globals)
    {
      Sexp tmp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
      Flowable solution = null;
      Frame metaFrame = PairFrame.nil;
      if ((solution = z12153(tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) solution.getHead());
        return m2154(env, globals);
      }
      else 
      if ((solution = z12157(tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame) solution.getHead());
        return Compound.nil;
      }
      else return Globals.FALSE;
    }

    public Flowable z12157(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }

    public Flowable m2154(Environment env, Globals globals)
    {
      // z113 is applied to a one-element list of z12155 only for its effect; forceAllSolutions
      // drains the stream and the value is dropped.
      env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12155).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
      // The result is m16 applied to two items: z117 applied to a list holding m18 called with no
      // arguments, followed by the constant m2156.
      return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2156.cross(Compound.consFunc, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Accepts any expression by returning its frame unchanged, adding no bindings.
    /// </summary>
    public Flowable z12153(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }

  }

}
