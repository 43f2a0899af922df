/*
 * Runs a two-clause rewrite closure: apply matches its arguments against pattern m8, and m3588
 * tries each clause's matcher, in order, on the head of m8's value. Both matchers just return the
 * frame they are given, so the first clause, whose body is m3590, wins unless that frame is the
 * empty stream. Globals.FALSE comes back only if neither matcher yields a frame.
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
public class com_ms_win32_PUNCTUATION : ClosureAtom {
public com_ms_win32_PUNCTUATION(Environment env) : base(env) {}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {
		Environment tframe = null;
		// mmpat returns the environment the clauses run in, and every later lookup of m8 reads the
		// matched arguments from it.
		tframe = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return m3588(tframe, globals);
	}
/// <summary>
/// The winning matcher's first frame is adjoined to env before the body runs, so its bindings are
/// visible there. The second clause yields an empty list.
/// </summary>
public Flowable m3588(Environment env, Globals globals) {Sexp ref1 = (Sexp)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();Flowable kflw = null;Frame cframe = PairFrame.nil;if((kflw = this.z13589(ref1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)kflw.getHead());return m3590(env, globals);}else if((kflw = this.z13593(ref1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {env = env.adjoin((Frame)kflw.getHead());return Compound.nil;}else return Globals.FALSE;}
public Flowable z13593(Sexp expr, Frame cframe, Environment env, Globals globals) {return (cframe);}
/// <summary>
/// Forces all solutions of z113 on z13591's value only for their effects and drops the result. It
/// then returns m16 applied to two things: z117's result on m18's zero-argument result, followed by
/// the constant m3592.
/// </summary>
public Flowable m3590(Environment env, Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13591).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3592.cross(Compound.consFunc, Compound.nil)), null, globals);}
public Flowable z13589(Sexp expr, Frame cframe, Environment env, Globals globals) {return (cframe);}
}
}
