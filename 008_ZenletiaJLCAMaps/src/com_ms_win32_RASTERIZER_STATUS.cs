/*
 * Acts as a callable closure that matches its call arguments, then runs the first of two clauses
 * whose matcher gives a result other than KStream.theEmptyStream. apply binds the arguments
 * through MUtils.mmpat and passes the resulting environment to z13627, which reads the head of the
 * value bound to m8 and tries m3628, then m3632. Both matchers return the frame they are given
 * without reading the expression, so the branch taken depends only on that frame. The first clause
 * runs z13629, the second returns Compound.nil, and Globals.FALSE is returned when neither
 * applies.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.matcher;
	public class com_ms_win32_RASTERIZER_STATUS : ClosureAtom
	{
		public com_ms_win32_RASTERIZER_STATUS(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z13627(matchedEnv, globals);
		}
		public Flowable z13627(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable temp_flowable = null;
			Frame cframe = PairFrame.nil;
			// Order matters: the first matcher that does not return the empty stream wins, and the
			// head of its result is adjoined to the environment as the frame of bindings.
			if ((temp_flowable = m3628(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)temp_flowable.getHead()));
				return z13629(env, globals);
			}
			else if ((temp_flowable = m3632(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)temp_flowable.getHead()));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m3632(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z13629(Environment env, Globals globals)
		{
			// The result of this call is forced fully with forceAllSolutions and then dropped, so
			// all its solutions are produced before the returned value below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3630).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the return value by applying z117 to a list holding m18's result, then
			// applying m16 to that value followed by the constant z13631.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13631).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m3628(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
