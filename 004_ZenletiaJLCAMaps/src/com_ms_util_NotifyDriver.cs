/*
 * Implements a closure with the same two-clause dispatch as the notification closure, but under
 * its own member names. apply binds the arguments under m5618, and z17285 takes the first value of
 * that binding. The first matcher, m7286, returns its frame without looking at the expression;
 * when that frame is not theEmptyStream, the result is m6654 called with no arguments. Otherwise
 * z17287 is tried and yields Compound.nil, and Globals.FALSE remains only for the case where both
 * report theEmptyStream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_util_NotifyDriver:ClosureAtom
	{
		
		public com_ms_util_NotifyDriver(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_0_ = null;
			env_0_ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			// z17285 receives the environment returned by mmpat, which carries the m5618 binding.
			return z17285(env_0_, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17285(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vdummy_trsmf_0_ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_trsmf_0_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_trsmf_0_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// m7286 ignores the expression, so this first clause, calling m6654, takes precedence;
			// the Compound.nil clause is reached only when its result equals theEmptyStream.
			if ((result_trsmf_0_ = m7286(vdummy_trsmf_0_, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_trsmf_0_.getHead());
				// No bindings were added to the adjoined frame, so m6654 is looked up as before
				// and applied to an empty argument list.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((result_trsmf_0_ = z17287(vdummy_trsmf_0_, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_trsmf_0_.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Second matcher: returns the passed frame unchanged and reads neither expr nor env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17287(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7286(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
