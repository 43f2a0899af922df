/*
 * Evaluates a call by matching its argument list against one two-operand form. After the arguments
 * are bound into the captured environment, the first of them is checked for functor m18176. Its
 * two operands are then bound in a frame that is adjoined to the environment, and a body reads
 * them. When the form does not match, a catch-all clause yields an empty compound instead.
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

public class com_ms_win32_MSGBOXPARAMS_lpszCaption : ClosureAtom
{
       public com_ms_win32_MSGBOXPARAMS_lpszCaption(Environment env): base(env)
          {             
          }
     
     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
     Environment rho0 = null;
     rho0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
     // The argument list is bound under z118155, extending the environment passed to the
     // constructor.
     return z119113(rho0, globals);
     }

public Flowable z119113(Environment env, Globals globals)
{
Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result = null;
Frame frame = PairFrame.nil;
// Order matters here: m19118 succeeds for any expression, so it only acts as the fallback after
// the functor test fails.
if ((result = z119115( expression, frame, env, globals)) != KStream.theEmptyStream)
{
Frame frame0;
frame0= (Frame) result.getHead();
env = env.adjoin(frame0);
return m19116(env, globals);
}
else
if ((result = m19118(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
Frame frame0;
frame0= (Frame) result.getHead();
env = env.adjoin(frame0);
return Compound.nil;
}
else
return Globals.FALSE;
}

public Flowable m19118(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

public Flowable m19116(Environment env, Globals globals)
{
// Applies m18160 to a list containing only m19040's value and forces every solution; the returned
// stream is ignored, so this runs for its effects.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19040).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// Returns m18162 applied to a pair-list: m18178 applied to the operand bound under m18172, then
// the constant z119117.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119117).cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable z119115(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m19114(((Compound)exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable m19114(Compound exp, Frame cframe, Environment env, Globals globals)
{
// With (f p q) the operand list (p q) has length 2, giving bindings p under m18172 and q under
// z118173. Any other length returns the empty stream, so the catch-all runs.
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
