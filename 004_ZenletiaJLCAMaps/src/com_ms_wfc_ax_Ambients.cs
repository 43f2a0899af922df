/*
 * Binds the arguments to xxxx.z116861 and takes the head of that binding as the host. It tests the
 * host through z116879 and then m16880. The first success returns the value bound to xxxx.z116865,
 * the second returns Compound.nil, and a double failure returns Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{  
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_by00_nmtq;

	public class com_ms_wfc_ax_Ambients : ClosureAtom {
		public com_ms_wfc_ax_Ambients(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			return m16878(a_return,globals);
		}
		/// <summary>
		/// The env parameter hides the closure's own env field. Every lookup below sees the
		/// environment made by the match in apply.
		/// </summary>
		public Flowable m16878(Environment env, Globals globals) {
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			// z116879 returns its cframe argument, so its result is PairFrame.nil. Success means
			// that value is not the same object as KStream.theEmptyStream.
			if((a_return = z116879(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = m16880(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				// The adjoined environment is not used after this point. Only Compound.nil reaches
				// the caller.
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable m16880(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable z116879(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
