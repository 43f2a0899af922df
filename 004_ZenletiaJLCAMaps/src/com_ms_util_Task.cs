/*
 * A closure whose apply matches the call arguments against the m5618 pattern with MUtils.mmpat,
 * then hands the resulting environment to case0. Both match cases return their PairFrame.nil input
 * unchanged, whatever the term, so the first case wins unless that frame is the empty stream. The
 * winning case returns the value bound to z15641 in the adjoined environment. Failing that, the
 * second case returns Compound.nil, and Globals.FALSE is the final fallback.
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
	public class com_ms_util_Task:ClosureAtom
	{
		public com_ms_util_Task(Environment env):base(env)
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
			// Success is tested by reference against KStream.theEmptyStream, the only failure
			// value the cases produce.
			if ((result = case0case0(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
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
