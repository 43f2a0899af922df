/*
 * Tests one argument expression for a two-operand shape and, if it fits, computes a result in an
 * extended environment. apply builds the environment and m850 reads the expression bound under m8.
 * m852 and z1851 check the expression's functor and bind its operands into a frame, and z1853
 * evaluates with those bindings.
 */
namespace Zenletia.JLCA.Maps {
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

public class com_ms_win32_OUTLINETEXTMETRIC_otmptSubscriptSize_y : ClosureAtom {

public com_ms_win32_OUTLINETEXTMETRIC_otmptSubscriptSize_y(Environment env) : base(env) {
}

/// <summary>
/// m850 receives only the environment returned by MUtils.mmpat for m8 and the call arguments; the
/// exp parameter is not read.
/// </summary>
public override Flowable apply(Compound args, 
  Flowable exp, Globals globals) {
Environment penv = null;
penv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
return m850(penv, globals);
}

/*
 * Instead of putting the spi rule body here, we put all the
 * shared variables in this method.
 */
public Flowable m850(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Flowable tcframe = null;
Frame cframe = PairFrame.nil;
// When the match succeeds, the head of the returned frame is adjoined to the environment, which
// makes the m26 and z127 bindings visible to z1853.
if ((tcframe = m852(expr,cframe,env, globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame)tcframe.getHead());
  /* No second thunk */
  return z1853(env, globals);
} else if ((tcframe = z1855(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
  env = env.adjoin((Frame)tcframe.getHead());
  /* No second thunk */
  return Compound.nil;
}
else return Globals.FALSE;
} /* end of method */

/// <summary>
/// z1855 returns the frame it is given unchanged. m850 passes PairFrame.nil, so the fallback yields
/// Compound.nil only when that value differs from KStream.theEmptyStream; otherwise m850 returns
/// Globals.FALSE.
/// </summary>
public Flowable z1855(Sexp expr,Frame cframe,Environment env,Globals globals) { return cframe; }
public Flowable z1853(Environment env, Globals globals) {
// Applies z113 to a one-element list of the z1523 value and forces every solution before the
// return value is built; the result of this call is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Returns m16 applied to a two-element list: first, m32 applied to a list holding the m26 value,
// and then the m854 constant.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m854.cross(Compound.consFunc,Compound.nil)),null,globals);
}
 /* end of method */

/*
 * Creates the cross-frame bindings for the spi rule.
 */
public Flowable m852(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
  return z1851(((Compound)exp).cdr,cframe,env, globals);
 else
  return KStream.theEmptyStream;
} /* end of method */

/*
 * Just a bunch of variable bindings.
 */
public Flowable z1851(Compound exp, Frame cframe, Environment env, Globals globals) {
// Only exactly two operands match: for (a b), m26 is bound to a and z127 to b. Any other count
// gives the empty stream, which sends m850 to its fallback.
if (exp.Length() == 2) {
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,exp.car));
  exp = exp.cdr;
  cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,exp.car));
  exp = exp.cdr;
  return cframe;
} else
  return KStream.theEmptyStream;
} /* end of method */

} /* end of class */
} /* end of namespace */
