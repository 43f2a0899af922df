/*
 * A closure that binds its arguments under m5618 via MUtils.mmpat and dispatches on the head of
 * that binding in case0. case0case0 and case0case1 return the frame passed to them, PairFrame.nil,
 * without looking at the term. The first branch, which returns z15641 from the environment
 * extended by that frame, is taken whenever the frame is not KStream.theEmptyStream. The
 * Compound.nil branch and the Globals.FALSE result are only reachable otherwise.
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
	public class com_ms_util_TaskManager:ClosureAtom
	{
		public com_ms_util_TaskManager(Environment env):base(env)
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
				// adjoin returns a new environment with the frame's bindings on top, so env must
				// be reassigned before z15641 is looked up.
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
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
