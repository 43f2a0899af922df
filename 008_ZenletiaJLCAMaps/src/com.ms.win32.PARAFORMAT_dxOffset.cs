/*
 * Rewrites one matched call: apply binds the arguments to m8, m1986 takes that binding's head, and
 * m1988 with z11987 accept it only as a call of the functor in m30 with exactly two arguments. On
 * a match the arguments are bound to m26 and z127, that frame is adjoined to the environment, and
 * z11989 builds the result. Otherwise z11991 is tried, giving Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PARAFORMAT_dxOffset : ClosureAtom
    {
        public com_ms_win32_PARAFORMAT_dxOffset( Environment env )
            : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // The new environment, built from the closure's captured env, is m1986's only source
            // of input.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m1986(matchEnv, globals);

        }
    
        public Flowable m1986(Environment env, Globals globals)
        {
Sexp node2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
    Flowable result = null;
    Frame cframe = PairFrame.nil;

    // Failure is detected by reference comparison, so helpers must return the exact
    // KStream.theEmptyStream instance; on success the stream head is the bindings frame.
    if (!ReferenceEquals((result=m1988(node2, cframe, env, globals)), KStream.theEmptyStream))
        {
            env = env.adjoin(((Frame) result.getHead()));
            return z11989(env, globals);
        }
    else
        if (!ReferenceEquals((result=z11991(node2, PairFrame.nil, env, globals)), KStream.theEmptyStream))
        {
            env = env.adjoin(((Frame) result.getHead()));
            return Compound.nil;
        }
    else
        return Globals.FALSE;

        }


public Flowable z11991(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;

}


public Flowable z11989(Environment env, Globals globals)
{
// z113 is run on a one-element list of z11949's value, and all its solutions are forced only for
// their effect; the result is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11949).cross((InternalFunction)Compound.consFunc,(Flowable)(Compound.nil))), null, globals).forceAllSolutions();
// m16 is applied to m32's result on a list of m26, joined by cross with Compound.consFunc onto a
// list holding the constant m1990.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((Flowable)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc,(Flowable)(Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1990).cross((InternalFunction)Compound.consFunc,(Flowable)(Compound.nil))))), null, globals);

}


public Flowable m1988(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
    // A null from the check means no match; otherwise its cdr, the argument list, goes to z11987.
    if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) is null))
        return z11987((((Compound)exp).cdr), cframe, env, globals);
    return KStream.theEmptyStream;

  }
  

  
  

    
  public Flowable z11987(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 // Only two arguments match: (a b) binds m26 to a and z127 to b, while one or three arguments give
 // the empty stream.
 if (exp.Length() == 2)
   {
     cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
     exp = exp.cdr;
     cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
     exp = exp.cdr;
     return cframe;
    }
 else
     return KStream.theEmptyStream;
 }



}
}
