/*
 * Handles one call through a single pattern rule. The arguments are bound into the captured
 * environment, and the head of that list must be an m18176 form with exactly two operands. A
 * matching form has its operands bound in a fresh frame and runs a two-step body. Anything else
 * takes the catch-all clause and returns an empty compound. The frame built by the matchers is
 * adjoined to the environment before the body reads it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps{ 

public class com_ms_win32_MSGBOXPARAMS_lpfnMsgBoxCallback : ClosureAtom
{
       public com_ms_win32_MSGBOXPARAMS_lpfnMsgBoxCallback(Environment env): base(env)
          {             
          }
     
     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
     Environment rho0 = null;
     rho0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
     // mmpat binds args under z118155 in the constructor-supplied environment, and the dispatcher
     // reads that name back.
     return z119103(rho0, globals);
     }

public Flowable z119103(Environment env, Globals globals)
{
Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result = null;
Frame frame = PairFrame.nil;
// The functor clause goes first, because m19108 below accepts every expression and would hide it.
if ((result = z119105( expression, frame, env, globals)) != KStream.theEmptyStream)
{
Frame frame0;
frame0= (Frame) result.getHead();
env = env.adjoin(frame0);
return m19106(env, globals);
}
else
if ((result = m19108(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
Frame frame0;
frame0= (Frame) result.getHead();
env = env.adjoin(frame0);
return Compound.nil;
}
else
return Globals.FALSE;
}

public Flowable m19108(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

public Flowable m19106(Environment env, Globals globals)
{
// First step: m18160 is applied to a one-element list of m19040's value, and forceAllSolutions
// drives it to completion for its effects alone.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Second step, whose value is returned: m18162 receives a list of m18178's result on the first
// operand, followed by the constant z119107.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119107).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable z119105(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m19104(((Compound)exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable m19104(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two operands are required. For (f x y), x goes under m18172 and y under z118173, while
// any other count yields the empty stream.
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else
return KStream.theEmptyStream;
}

}
}
