/*
 * Binds the call's arguments under the name m23824, then tries two match cases in order. If the
 * first case yields a frame, the result is the value bound to m23828. If the second does, the
 * result is Compound.nil. Otherwise the result is Globals.FALSE. Both matchers hand back the frame
 * they receive without checking the argument's shape, so the outcome depends only on how
 * PairFrame.nil compares with KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	/// <summary>
	/// com_ms_wfc_core_ResourceWriter class definition
	/// </summary>
	public class com_ms_wfc_core_ResourceWriter :ClosureAtom
	{
		/* constructors */
		public com_ms_wfc_core_ResourceWriter(Environment env):base(env)
		{
		}
		/// <summary>
		/// MUtils.mmpat builds a local environment from the pattern name m23824, the argument
		/// compound and the env inherited from ClosureAtom. eval then reads the arguments from that
		/// environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			{
				localEnv =
					MUtils.mmpat(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23824,
					args,
					env);
				return eval(localEnv, globals);
			}
		}
		public Flowable eval(Environment env,Globals globals)
		{
			 Sexp varforflow_5 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23824 ).getHead();
			 Flowable flow_5 = null;
			 Frame cframe_5 = PairFrame.nil;
			// The loop body always returns, so the loop runs at most once and works as an if-test.
			// The first case is always tried before the second.
			while(((flow_5 = matchFirst(varforflow_5,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				// The frame at the head of the match result is adjoined first, so its bindings are
				// visible to the lookup that follows.
				env = env.adjoin((Frame)flow_5.getHead());
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23828);
			}
			while(((flow_5 = matchSecond(varforflow_5,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_5.getHead());
				return Compound.nil;
			}
			// Reached only when both matchers produced KStream.theEmptyStream.
			return Globals.FALSE;
		}
		public Flowable matchSecond(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable matchFirst(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	} // End of class
} // End of namespace
