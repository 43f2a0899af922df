/*
 * Implements a callable closure that rewrites a one-argument expression headed by xxxx.m18188 into
 * a nested call expression. apply stores the incoming arguments under xxxx.z118155, and z119809
 * reads the head of that value back. z119809 tries the functor match in z119811 first and the
 * fallback z119813 second. On a match it adjoins the resulting frame to the environment and m19812
 * runs three forced update calls before building the result.
 */
namespace Zenletia.JLCA.Maps
{
  using System;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

  using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
  using wfe__decls = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

  public class com_ms_win32_NMHEADER_NMHEADER : ClosureAtom
  {
    public com_ms_win32_NMHEADER_NMHEADER(Environment env) : base(env) { }
    /// <summary>
    /// The environment returned by MUtils.mmpat is the only channel to z119809, which reads the
    /// arguments back from xxxx.z118155 rather than receiving args directly.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment nenv = null;
      nenv = MUtils.mmpat(xxxx.z118155, args, env);
      return z119809(nenv, globals);
    }
    public Flowable z119809(Environment env, Globals globals)
    {
      Sexp expr = (env.lookupVariable(xxxx.z118155)).getHead();
      Flowable rez = null;
      Frame cframe = PairFrame.nil;
      // Branches are tried in order: the functor match first, and the fallback only if the match
      // yields KStream.theEmptyStream. Globals.FALSE is returned only when both report the empty
      // stream.
      if ((rez = z119811(expr, cframe, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)rez.getHead());
        return m19812(env, globals);
      }
      else if ((rez = z119813(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)rez.getHead());
        // The fallback hands back the frame it was given, so this path adds no bindings and
        // returns Compound.nil without calling m19812.
        return (Compound.nil);
      }
      return Globals.FALSE;
    }
    public Flowable z119813(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    /// <summary>
    /// Each forceAllSolutions call makes the preceding apply run to completion now and drops its
    /// result, so the three updates finish before the final expression is built.
    /// </summary>
    public Flowable m19812(Environment env, Globals globals)
    {
      //Update NMHDR
      env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.z119773).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;

      //Update hwndFrom
      env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;

      //Update iCtrlId
      env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m19774).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();;

      // Built inside out: m18164 is applied to an empty list, and its result is wrapped as a
      // one-element list for z118163. That result and wfe__decls.z119775 form the two-element
      // argument list of m18162. Its result, paired with the result of m18192, goes to z118191,
      // and that result alone goes to m18190.
      return env.lookupVariable(xxxx.m18190).apply(env.lookupVariable(xxxx.z118191).apply(env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, wfe__decls.z119775.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m18192).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
    }
    public Flowable z119811(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // wfeFunctorCheckExpression returns null when exp does not pass the check against
      // xxxx.m18188; otherwise the cdr of exp, the argument list, goes to m19810.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18188)) != null)
        return m19810(((Compound)exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }
    public Flowable m19810(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Exactly one argument is accepted. For (F a) the list (a) is non-nil with a nil cdr, so
      // xxxx.z118173 is bound to a. An empty list or (a b) gives the empty stream.
      if ((exp != Compound.nil) && exp.cdr == Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
  }
}
