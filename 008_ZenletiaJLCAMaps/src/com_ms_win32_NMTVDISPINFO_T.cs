/*
 * A closure binds its argument list to z118155 over its captured environment and branches on the
 * head of that value, as the NMTVDISPINFO closure does. Here, though, both clauses simply return
 * the frame they are given and test nothing. apply passes the environment to m20908, which runs
 * m20910 when z120909 yields a frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_NMTVDISPINFO_T : ClosureAtom
{
	public com_ms_win32_NMTVDISPINFO_T(Environment env) : base(env)
	{
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment env = null;
		env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
		return this.m20908(env, globals);
	}
	public Flowable m20908(Environment env, Globals globals)
	{
		Sexp expr1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable solution = null;
		Frame emptyFrame = PairFrame.nil;
		// z120909 returns the empty frame it receives, so there is no pattern test and no binding
		// before m20910 runs.
		if ((solution = this.z120909(expr1, emptyFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) solution.getHead());
			return this.m20910(env, globals);
		}
		else if ((solution = this.z120913(expr1, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) solution.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	public Flowable z120913(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable m20910(Environment env, Globals globals)
	{
		// Calls m18160 three times, with z120911, m19306 and m20764 in turn as the only argument.
		// forceAllSolutions runs each result to completion and discards it, so these calls act
		// only through their effects, in this order.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120911).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20764).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
		// m18164() is the only argument to z118163. Its result and the constant m20912 form the
		// two-element argument list of m18162, whose result is returned directly with no outer
		// wrapping call.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20912.cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	public Flowable z120909(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		// Returns the given frame as is, adding no bindings to the environment.
		return cframe;
	}
}
}
