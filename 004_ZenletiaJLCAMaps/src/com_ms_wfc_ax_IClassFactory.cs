/*
 * Resolves a call in two stages. apply matches the arguments against xxxx.z116861, and z116899
 * inspects the head of that binding. It tries m16900, then z116901, each starting from
 * PairFrame.nil. Success is any result other than KStream.theEmptyStream, checked by reference.
 * Results are the xxxx.z116865 value, Compound.nil, or Globals.FALSE.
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

	public class com_ms_wfc_ax_IClassFactory : ClosureAtom {
		public com_ms_wfc_ax_IClassFactory(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			// The environment from the match replaces the closure's env as z116899's env
			// parameter.
			return z116899(a_return,globals);
		}
		public Flowable z116899(Environment env, Globals globals) {
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			if((a_return = m16900(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// Adjoining the returned Frame makes its bindings visible when xxxx.z116865 is
				// looked up.
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = z116901(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Echoes back the frame it is given. The host expression is not inspected.
		/// </summary>
		public Flowable z116901(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable m16900(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
