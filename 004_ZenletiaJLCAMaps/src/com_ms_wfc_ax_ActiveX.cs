/*
 * Matches a call's arguments against the pattern xxxx.z116861 and then picks one of three results.
 * apply does the binding, and z116871 reads the bound value back. It tries two helpers in order: a
 * successful first helper gives the value of xxxx.z116865, a successful second helper gives
 * Compound.nil, and otherwise the result is Globals.FALSE.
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

	public class com_ms_wfc_ax_ActiveX : ClosureAtom {
		public com_ms_wfc_ax_ActiveX(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			// The match runs in the closure's captured env field, not in a fresh environment.
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			return z116871(a_return,globals);
		}
		public Flowable z116871(Environment env, Globals globals) {
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			// Both helpers return the PairFrame.nil they are given. A branch counts as taken when
			// that result is not the KStream.theEmptyStream object, compared by reference.
			if((a_return = m16872(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// The (Frame) cast throws InvalidCastException if the stream's head is not a
				// Frame.
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = z116873(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z116873(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable m16872(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
