/*
 * Binds a call's arguments to xxxx.z116861 using MUtils.mmpat and then decides on a result. m16892
 * gets the host from that binding and tries z116893 before m16894. The order matters: the first
 * helper that returns something other than KStream.theEmptyStream decides the result. If neither
 * does, the answer is Globals.FALSE.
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

	public class com_ms_wfc_ax_ICategorizeProperties : ClosureAtom {
		public com_ms_wfc_ax_ICategorizeProperties(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			// Matching uses the closure's captured environment. The resulting Environment is
			// passed on rather than stored.
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			return m16892(a_return,globals);
		}
		public Flowable m16892(Environment env, Globals globals) {
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			if((a_return = z116893(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// This cast to Frame would throw InvalidCastException if the helper's stream head
				// were any other type.
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = m16894(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Hands back the incoming frame, here always PairFrame.nil from m16892.
		/// </summary>
		public Flowable m16894(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable z116893(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
