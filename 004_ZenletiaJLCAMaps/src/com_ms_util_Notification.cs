/*
 * Implements a closure that binds its arguments under m5618 and then, in m7278, runs two clauses
 * over the first value of that binding. The first matcher, z17279, returns the frame it is given
 * without inspecting the expression; when that frame is not theEmptyStream, the closure returns
 * whatever m6654 yields when called with no arguments. The second clause returns Compound.nil.
 * Globals.FALSE is returned only when both matchers report theEmptyStream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_util_Notification:ClosureAtom
	{
		
		public com_ms_util_Notification(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_0_ = null;
			env_0_ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			// The environment produced by mmpat is passed on, so m5618 can be looked up in m7278.
			return m7278(env_0_, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7278(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vdummy_trsmf_0_ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_trsmf_0_ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_trsmf_0_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Because z17279 accepts any value, clause order decides the outcome: the m6654 call
			// comes first, and the Compound.nil clause is reached only if the first result equals
			// theEmptyStream.
			if ((result_trsmf_0_ = z17279(vdummy_trsmf_0_, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_trsmf_0_.getHead());
				// The adjoined frame comes from PairFrame.nil with no bindings added, so m6654 is
				// resolved as in the unextended env; it is called with an empty argument list.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6654).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((result_trsmf_0_ = m7280(vdummy_trsmf_0_, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_trsmf_0_.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: the expression is not examined and the passed frame is returned
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7280(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17279(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
