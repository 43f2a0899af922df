/*
 * Binds a call's arguments to xxxx.z116861, looks up their head and tests it with two helpers in
 * sequence. z116913 does the testing. The first helper to return a stream other than
 * KStream.theEmptyStream decides the result: the xxxx.z116865 binding, or Compound.nil. When both
 * return that object, the result is Globals.FALSE.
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

	public class com_ms_wfc_ax_IDDispatch : ClosureAtom {
		public com_ms_wfc_ax_IDDispatch(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			// MUtils.mmpat works in the closure's own captured environment. The Environment it
			// returns is what z116913 receives.
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			return z116913(a_return,globals);
		}
		public Flowable z116913(Environment env, Globals globals) {
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			if((a_return = m16914(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// The cast to Frame fails with InvalidCastException when the head is of another
				// type.
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = z116915(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Both helpers in this class return cframe unchanged.
		/// </summary>
		public Flowable z116915(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable m16914(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
