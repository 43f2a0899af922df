/*
 * Implements a closure that binds its arguments into an environment and dispatches on the head of
 * the value under xxxx.m8. An expression with the functor xxxx.m30 and exactly two arguments has
 * them bound as xxxx.m26 and xxxx.z127. It then reaches m5148, which makes an eager call for its
 * effects and returns a call combining m32's result with the constant xxxxx.z15149. Any other
 * expression goes to the catch-all m5150, which yields an empty list, and Globals.FALSE is
 * returned if that clause also yields the empty stream.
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
  public class com_ms_win32_SHFILEOPSTRUCT_fFlags : ClosureAtom
  {
    public com_ms_win32_SHFILEOPSTRUCT_fFlags(Environment env) : base(env)
    {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment __yin_var_6150__ = null;
      __yin_var_6150__ = (Environment)MUtils.mmpat(xxxx.m8, args, env);
      return z15145((Environment)__yin_var_6150__, (Globals)globals);
    }
    public Flowable m5150(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      return cframe;
    }
    public Flowable m5146(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The arity is checked on the list after the functor. Two elements, such as (a b), are bound
      // in order as xxxx.m26 = a and xxxx.z127 = b. One or three elements give the empty stream.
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
    public Flowable z15147(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A non-null result is the expression itself, so its cdr drops the functor and leaves only
      // the arguments.
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m30))) != null)
      {
        return (Flowable)m5146(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else
        return (Flowable)KStream.theEmptyStream;
    }
    public Flowable m5148(Environment env, Globals globals)
    {
      // Its solutions are forced and dropped, so this call completes before m16 is called.
      env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z14647).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
      return (Flowable)env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.z15149).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
    }
    public Flowable z15145(Environment env, Globals globals)
    {
      Sexp __yin_var__ = env.lookupVariable(xxxx.m8).getHead();
      Flowable __yin_var_6455__ = null;
      Frame __yin_var_6457__ = (Frame)PairFrame.nil;
      // Each clause returns either a frame or KStream.theEmptyStream. The first frame found is
      // adjoined, so xxxx.m26 resolves in m5148.
      if ((__yin_var_6455__ = (Flowable)z15147(__yin_var__, __yin_var_6457__, env, globals)) != (Flowable)KStream.theEmptyStream)
      {
        env = env.adjoin(((Frame)(object)(__yin_var_6455__.getHead())));
        return (Flowable)m5148(env, globals);
      }
      if ((__yin_var_6455__ = (Flowable)m5150(__yin_var__, (Frame)PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
      {
        env = env.adjoin((Frame)(object)(__yin_var_6455__.getHead()));
        return (Compound)Compound.nil;
      }
      else
        return (Flowable)Globals.FALSE;
    }
  }
}
