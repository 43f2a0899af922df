/*
 * A closure whose apply binds its arguments under m5618 through MUtils.mmpat and passes the
 * matcher environment to case0. Both match cases return their PairFrame.nil frame untouched, so
 * the first branch is taken unless that frame is KStream.theEmptyStream. Unlike a plain lookup,
 * that branch fetches the closure bound to m5622 and applies it to a list built from xxxxx.m8050.
 * Compound.nil is returned from the second case, and Globals.FALSE only when both cases fail.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class com_ms_util_Timer:ClosureAtom
	{
		public com_ms_util_Timer(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matcherEnv = null;
			matcherEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, this.env);
			return case0(matcherEnv, globals);
		}
		public Flowable case0(Environment env, Globals globals)
		{
			Sexp term = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = case0case0(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// The argument list comes from crossing m8050 with Compound.consFunc over
				// Compound.nil; null is passed as the expression. The callee's result is returned
				// directly as this closure's result.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5622).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8050).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((result = case0case1(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable case0case1(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case0case0(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 
	}
}
