using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps {
/// <summary>
/// Closure whose apply matches its arguments against a stored pattern, then rewrites an m232 form
/// into a z1235 call.
/// </summary>
public class com_ms_win32_PTIMERAPCROUTINE_callback: ClosureAtom {
public com_ms_win32_PTIMERAPCROUTINE_callback(Environment env):base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Environment senv = null;
	senv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
	return z13553( senv, globals);
}
public Flowable z13553(Environment env, Globals globals) {
	Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
	Flowable retsExpr = null;
	Frame cframe = PairFrame.nil;
	// Only the first frame of the match stream is used. Any further solutions are ignored.
	if (((retsExpr = m3558(exp, cframe, env, globals))!=KStream.theEmptyStream)) {
	env = env.adjoin((Frame)retsExpr.getHead());
	return z13559( env, globals);
	}
	// m3560 hands back the empty frame unchanged, so this branch catches every argument the m232
	// pattern rejects and yields Compound.nil.
	if (((retsExpr = m3560(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)) {
	env = env.adjoin((Frame)retsExpr.getHead());
	return Compound.nil;
	}
	return Globals.FALSE;
}
public Flowable m3560(Sexp expr, Frame cframe, Environment env, Globals globals) {
	return cframe;
}
public Flowable z13559(Environment env, Globals globals) {
	// Runs z113 on the one-element list (m3546) to exhaustion for its effects only; its result is
	// discarded. It must run before the z1235 call below.
	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3546).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
	// Builds z1235 applied to (m16((m32((m26)) z11917)) m236((m32((m2118)) m32((z12119))
	// m32((m2120))))). Each cross with consFunc onto nil wraps a value in a one-element list.
	return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917.cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
}
public Flowable m3558(Sexp exp, Frame cframe, Environment env, Globals globals) {
Sexp retsExpr = null;
// Matches (m232 a b c d) where a is an m30 form. Anything else gives the empty stream.
if (((retsExpr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null)) return z13557( ((Compound)retsExpr).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
public Flowable z13557(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp!=Compound.nil)) {
// Each frame from matching the first element feeds label 0, which matches the remaining elements.
// The state order must match what call reads.
return m3556((Sexp)exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object [] { exp.cdr, env, globals }));
}
 return KStream.theEmptyStream;
}
public Flowable m3554(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly three elements, bound in order to m2118, z12119 and m2120. Any other length fails with
// the empty stream.
if ((exp.Length()==3)) {
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118,(Flowable)exp.car));
exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119,(Flowable)exp.car));
exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120,(Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
 return KStream.theEmptyStream;
}
public Flowable m3556(Sexp exp, Frame cframe, Environment env, Globals globals) {
Sexp retsExpr = null;
if (((retsExpr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)) return z13555( ((Compound)retsExpr).cdr, cframe, env, globals);
 return KStream.theEmptyStream;
}
public Flowable z13555(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly two elements, bound to m26 and z127.
if ((exp.Length()==2)) {
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
 return KStream.theEmptyStream;
}
public override Flowable call(int label, object [] state, Sexp arg) {
Flowable myresult = null;
switch (label) {
case 0:
// The state slots are the rest of the list, the environment and the globals, as packed in z13557.
myresult = m3554((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return myresult;
}
}
}
