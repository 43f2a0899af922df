/*
 * Runs a two-clause rewrite closure whose first clause matches the head of m8's value against a
 * term with functor m232 and exactly four arguments, the first being an m30 term with exactly two.
 * Matching passes through m3580, z13579, m3578 and z13577, then goes through flatmap into call
 * with label 0, where m3576 handles the last three arguments. The first resulting frame is
 * adjoined to env so z13581 can read m26, m2118, z12119 and m2120. If that match fails, the
 * fallback clause yields an empty list, and Globals.FALSE comes back only when it also yields
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_PTIMERAPCROUTINE_ptimerapcroutine : ClosureAtom {
public com_ms_win32_PTIMERAPCROUTINE_ptimerapcroutine(Environment env) : base(env) {}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {
		Environment tframe = null;
		tframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return z13575(tframe, globals);
	}
/// <summary>
/// Only the first frame of a match stream is used. The fallback matcher returns its input frame
/// unchanged, so it fails only when that frame is the empty stream.
/// </summary>
public Flowable z13575(Environment env, Globals globals) {Sexp ref1 = (Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();Flowable kflw = null;Frame cframe = PairFrame.nil;if((kflw = this.m3580(ref1, cframe, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)kflw.getHead());return z13581(env, globals);}else if((kflw = this.z13583(ref1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)kflw.getHead());return Compound.nil;}else return Globals.FALSE;}
public Flowable z13583(Sexp expr, Frame cframe, Environment env, Globals globals) {return (cframe);}
/// <summary>
/// Forces every solution of z113 on m3546 only for its effects. It then applies z1235 to two
/// arguments: m16 of m32's result on m26 plus the constant m3582, and m236 of m32 applied to m2118,
/// z12119 and m2120 in that order. Each cross(consFunc, ...) conses a value onto the list after it.
/// </summary>
public Flowable z13581(Environment env, Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3546).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3582.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
/// <summary>
/// wfeFunctorCheckExpression gives null unless exp has functor m232, and that case yields the empty
/// stream. On success only the arguments, the cdr, are matched.
/// </summary>
public Flowable m3580(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)return z13579(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;}
/// <summary>
/// An empty argument list fails at once. Otherwise flatmap passes each frame from matching the
/// first argument, together with the rest of the arguments, to call under label 0.
/// </summary>
public Flowable z13579(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp  != Compound.nil) {Flowable kflw = this.m3578(exp.car, cframe, env, globals);
// The order in __state must match how call unpacks state[0], state[1] and state[2].
com_ms_win32_PTIMERAPCROUTINE_ptimerapcroutine __this=this;int __label =0;object[] __state = {exp.cdr, env, globals};return (kflw.flatmap(new GenericInternalFunction(__this, __label, __state)));}else return KStream.theEmptyStream;}
/// <summary>
/// Needs exactly three items, so (a b c) binds m2118=a, z12119=b and m2120=c. Two or four items
/// give the empty stream. The extended frame itself is the match result.
/// </summary>
public Flowable m3576(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp.Length() == 3) {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, exp.car));exp = exp.cdr;return cframe;}else return KStream.theEmptyStream;}
public Flowable m3578(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)return z13577(((Compound)exp).cdr, cframe, env, globals);else return KStream.theEmptyStream;}
/// <summary>
/// Takes exactly two arguments and binds them in order to m26 and z127 on top of the incoming
/// frame.
/// </summary>
public Flowable z13577(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp.Length() == 2) {cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));exp = exp.cdr;return cframe;}else return KStream.theEmptyStream;}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg) {Flowable kflw = null;
		int boost = label;
		// Continuation for z13579: arg is the frame from the first argument's match. Any other
		// label leaves kflw null.
		if(boost==0){Compound exp = (Compound)state[0];Frame cframe = (Frame)arg;Environment env = (Environment)state[1];Globals globals = (Globals)state[2];
		kflw = this.m3576(exp, cframe, env, globals);
		}
		return kflw;}
}
}
