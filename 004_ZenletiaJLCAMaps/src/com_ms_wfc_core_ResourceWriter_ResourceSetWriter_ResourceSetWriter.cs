/*
 * Checks whether the argument bound to m23824 is a compound whose functor matches m23848 and which
 * carries exactly three arguments. If so, those three arguments are bound in order to z123843,
 * m23844 and z123845, and the value bound to m23836 is invoked with no arguments. If the shape
 * differs, the second case returns Compound.nil whenever its unchanged frame is not
 * KStream.theEmptyStream. Globals.FALSE is returned only if that test fails too.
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
	/// com_ms_wfc_core_ResourceWriter_ResourceSetWriter_ResourceSetWriter class definition
	/// </summary>
	public class com_ms_wfc_core_ResourceWriter_ResourceSetWriter_ResourceSetWriter :ClosureAtom
	{
		/* constructors */
		public com_ms_wfc_core_ResourceWriter_ResourceSetWriter_ResourceSetWriter(Environment env):base(env)
		{
		}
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
			 Sexp varforflow_8 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23824 ).getHead();
			 Flowable flow_8 = null;
			 Frame cframe_8 = PairFrame.nil;
			// Unlike the sibling closures, the first case really checks the argument's shape, so a
			// mismatch falls through to matchSecond.
			while(((flow_8 = matchFirst(varforflow_8,cframe_8,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_8.getHead());
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23836).apply(Compound.nil, null, globals);
			}
			// matchSecond returns PairFrame.nil unchanged, so this case succeeds whenever that
			// frame differs from KStream.theEmptyStream.
			while(((flow_8 = matchSecond(varforflow_8,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
			 {
				env = env.adjoin((Frame)flow_8.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable matchSecond(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null when the functor test against m23848
		/// fails. In that case the result is KStream.theEmptyStream.
		/// </summary>
		public Flowable matchFirst(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23848)) != null)
			{

			// Only the cdr, the arguments after the functor, is passed on for binding.
			return this.bindArguments(((Compound)exp).cdr,cframe, env, globals);			}
else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Adds one binding per argument to the incoming frame and returns the extended frame. On
		/// an argument count other than three it returns KStream.theEmptyStream.
		/// </summary>
		public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Example: for an expression with functor F and arguments a, b and c, the length is 3,
			// so a, b and c are bound to z123843, m23844 and z123845. With only a and b, nothing
			// is bound.
			if( exp.Length() == 3)
			{
				// Each binding takes the current car and then steps exp to its cdr, so the binding
				// order follows the argument order.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.z123843,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.m23844,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq.xxxx.z123845,exp.car));
				exp = exp.cdr;
				return cframe;
			} // End of compound check and declaration.
else return KStream.theEmptyStream;
		}
	} // End of class
} // End of namespace
