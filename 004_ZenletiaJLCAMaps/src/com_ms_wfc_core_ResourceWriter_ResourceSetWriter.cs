/*
 * Runs the same two-case dispatch over the arguments bound to m23824. When the first case yields a
 * frame, the value bound to m23836 is invoked with no arguments and its result is returned. When
 * only the second case yields one, the result is Compound.nil; if neither does, it is
 * Globals.FALSE. Each matcher returns the frame passed in, so neither one inspects the argument.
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
	/// com_ms_wfc_core_ResourceWriter_ResourceSetWriter class definition
	/// </summary>
	public class com_ms_wfc_core_ResourceWriter_ResourceSetWriter :ClosureAtom
	{
		/* constructors */
		public com_ms_wfc_core_ResourceWriter_ResourceSetWriter(Environment env):base(env)
		{
		}
		/// <summary>
		/// Matches the incoming argument compound against the name m23824 through MUtils.mmpat
		/// before evaluation. eval depends on that binding being present.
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
			 Sexp varforflow_7 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23824 ).getHead();
			 Flowable flow_7 = null;
			 Frame cframe_7 = PairFrame.nil;
			// A match result is any value other than KStream.theEmptyStream. Because the body
			// returns, the loop runs at most once.
			while(((flow_7 = matchFirst(varforflow_7,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_7.getHead());
				// The bound value is called through apply with Compound.nil as an empty argument
				// list and null as the expression. Whatever that call yields becomes this
				// closure's result.
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23836).apply(Compound.nil, null, globals);
			}
			while(((flow_7 = matchSecond(varforflow_7,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_7.getHead());
				return Compound.nil;
			}
			// Globals.FALSE is the fallback when neither matcher produced a frame.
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
