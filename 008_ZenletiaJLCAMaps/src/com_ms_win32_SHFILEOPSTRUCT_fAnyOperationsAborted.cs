/*
 * Implements a closure that matches its arguments into an environment, takes the head of the value
 * bound under xxxx.m8, and dispatches on it. The first clause accepts an expression that passes
 * the functor check against xxxx.m30 and has exactly two arguments. It binds those arguments as
 * xxxx.m26 and xxxx.z127 and then runs m5138 with that frame adjoined. Anything else goes to
 * m5140, which yields an empty list, and Globals.FALSE is returned if that clause fails as well.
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
  public class com_ms_win32_SHFILEOPSTRUCT_fAnyOperationsAborted : ClosureAtom
  {
    public com_ms_win32_SHFILEOPSTRUCT_fAnyOperationsAborted(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment __yin_var_6140__ = null;
      __yin_var_6140__ = (Environment)MUtils.mmpat(xxxx.m8, args, env);
      return z15135((Environment)__yin_var_6140__, (Globals)globals);
    }
    public Flowable m5140(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public Flowable m5136(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // exp holds the arguments after the functor. For (f a b), exp is (a b) with Length 2, so a
      // is bound to xxxx.m26 and b to xxxx.z127. For (f a) or (f a b c), the empty stream is
      // returned, which means no match.
      if (exp.Length() == 2)
      {
        {
          cframe = cframe.addBinding(new Binding(xxxx.m26, (Flowable)exp.car));
          exp = exp.cdr;
        }
        {
          cframe = cframe.addBinding(new Binding(xxxx.z127, (Flowable)exp.car));
          exp = exp.cdr;
        }
        return cframe;
      }
      else
        return (Flowable)KStream.theEmptyStream;
    }
    public Flowable z15137(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null from the functor check is turned into the empty stream, so the caller goes on to
      // the next clause.
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m30))) != null)
      {
        return (Flowable)m5136(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else
        return (Flowable)KStream.theEmptyStream;
    }
    public Flowable m5138(Environment env, Globals globals)
    {
      // The result is discarded, and forcing all solutions finishes this call before the returned
      // call is built.
      env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z14647).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      // m32 is applied to a one-element list of the xxxx.m26 binding, and that result is paired
      // with the constant xxxxx.z15139 to form the arguments to m16.
      return (Flowable)env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.z15139).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
    }
    public Flowable z15135(Environment env, Globals globals)
    {
      Sexp __yin_var__ = env.lookupVariable(xxxx.m8).getHead();
      Flowable __yin_var_6445__ = null;
      Frame __yin_var_6447__ = (Frame)PairFrame.nil;
      if ((__yin_var_6445__ = (Flowable)z15137(__yin_var__, __yin_var_6447__, env, globals)) != (Flowable)KStream.theEmptyStream)
      {
        env = env.adjoin(((Frame)(object)(__yin_var_6445__.getHead())));
        return (Flowable)m5138(env, globals);
      }
      if ((__yin_var_6445__ = (Flowable)m5140(__yin_var__, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)(object)(__yin_var_6445__.getHead()));
        return (Compound)Compound.nil;
      }
      else
        return (Flowable)Globals.FALSE;
    }
  }
}
