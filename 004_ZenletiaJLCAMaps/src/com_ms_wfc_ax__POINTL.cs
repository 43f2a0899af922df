/*
 * Matches call arguments against xxxx.z116861 and turns the match into one of three results.
 * z116863 takes the head of the bound value and asks m16864, then m16866, for a frame. The first
 * result that is not the KStream.theEmptyStream object selects xxxx.z116865's value or
 * Compound.nil. Otherwise the result is Globals.FALSE.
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

	public class com_ms_wfc_ax__POINTL : ClosureAtom {
		public com_ms_wfc_ax__POINTL(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			// The matched environment, not the closure's field, becomes z116863's env parameter.
			return z116863(a_return,globals);
		}
		public Flowable z116863(Environment env, Globals globals) {
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			if((a_return = m16864(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// Extending env with the returned Frame lets the next lookup see the new bindings.
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = m16866(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe. From z116863 that is always PairFrame.nil.
		/// </summary>
		public Flowable m16866(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable m16864(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
