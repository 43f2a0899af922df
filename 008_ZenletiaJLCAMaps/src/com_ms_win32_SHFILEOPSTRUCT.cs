/*
 * Implements a closure that matches its argument list into an environment and takes the head of
 * the value bound under xxxx.m8. It then tries two clauses in order. The first, z15127, returns
 * its frame unchanged and so accepts any expression, after which m5128 runs. The second, m5130,
 * yields an empty list, and if neither clause matches the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
  public class com_ms_win32_SHFILEOPSTRUCT : ClosureAtom
  {
    public com_ms_win32_SHFILEOPSTRUCT(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment __yin_var_6130__ = null;
      // MUtils.mmpat matches args against the pattern xxxx.m8, starting from the closure's
      // captured env, and m5126 works only in the returned environment.
      __yin_var_6130__ = (Environment)MUtils.mmpat(xxxx.m8, args, env);
      return m5126((Environment)__yin_var_6130__, (Globals)globals);
    }
    public Flowable m5130(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public Flowable z15127(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public Flowable m5128(Environment env, Globals globals)
    {
      // The result of this call is discarded, and forcing all its solutions makes the call
      // complete before the returned call is built.
      env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z14647).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // The argument list for m16 holds two items: first z117 applied to the result of m18 on an
      // empty list, then the constant xxxxx.z15129.
      return (Flowable)env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.z15129).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
    }
    public Flowable m5126(Environment env, Globals globals)
    {
      Sexp __yin_var__ = env.lookupVariable(xxxx.m8).getHead();
      Flowable __yin_var_6435__ = null;
      Frame __yin_var_6438__ = (Frame)PairFrame.nil;
      // KStream.theEmptyStream means a clause did not match. A match instead gives a frame, whose
      // head bindings are adjoined to env before the body runs.
      if ((__yin_var_6435__ = (Flowable)z15127(__yin_var__, __yin_var_6438__, env, globals)) != (Flowable)KStream.theEmptyStream)
      {
        env = env.adjoin(((Frame)(object)(__yin_var_6435__.getHead())));
        return (Flowable)m5128(env, globals);
      }
      if ((__yin_var_6435__ = (Flowable)m5130(__yin_var__, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)(object)(__yin_var_6435__.getHead()));
        return (Compound)Compound.nil;
      }
      else
        return (Flowable)Globals.FALSE;
    }
  }
}
