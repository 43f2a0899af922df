/*
 * Binds the arguments under m23824 and tries two match cases, each of which returns the frame it
 * is given without checking it. If the first case yields a frame, the value bound to m23856 is
 * applied to a list derived from the constant z123857 of class xxxxx. If only the second case
 * yields one, the result is Compound.nil. Otherwise the result is Globals.FALSE.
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
	/// com_ms_wfc_core_ShortEditor class definition
	/// </summary>
	public class com_ms_wfc_core_ShortEditor :ClosureAtom
	{
		/* constructors */
		public com_ms_wfc_core_ShortEditor(Environment env):base(env)
		{
		}
		/// <summary>
		/// MUtils.mmpat places the arguments under the name m23824 in a fresh local environment,
		/// which eval then reads.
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
			 Sexp varforflow_13 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23824 ).getHead();
			 Flowable flow_13 = null;
			 Frame cframe_13 = PairFrame.nil;
			while(((flow_13 = matchFirst(varforflow_13,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_13.getHead());
				// The argument list is built by calling cross on z123857 with Compound.consFunc
				// and Compound.nil. z123857 comes from xxxxx, not from xxxx like the other names
				// here. The expression passed to apply is null.
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23856).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxxx.z123857).cross(Compound.consFunc,Compound.nil), null, globals);
			}
			while(((flow_13 = matchSecond(varforflow_13,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_13.getHead());
				return Compound.nil;
			}
			// Returned when neither matcher yields anything but KStream.theEmptyStream.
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
