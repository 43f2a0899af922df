/*
 * Runs one matcher closure. apply matches the call's arguments against xxxx.z116861 and passes the
 * new environment to z116885. z116885 tries m16886 and then z116887, each seeded with the empty
 * PairFrame.nil. It answers with the xxxx.z116865 binding, Compound.nil or Globals.FALSE,
 * depending on which helper yields a stream other than KStream.theEmptyStream.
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

	public class com_ms_wfc_ax_IAdviseSink : ClosureAtom {
		public com_ms_wfc_ax_IAdviseSink(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			return z116885(a_return,globals);
		}
		public Flowable z116885(Environment env, Globals globals) {
			// getHead takes the first element of the bound value as the host.
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			if((a_return = m16886(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// The head of the returned stream is cast to Frame and layered onto env. The
				// lookup that follows can then see the bindings in that frame.
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = z116887(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe unchanged, ignoring the expression, the environment and the globals.
		/// </summary>
		public Flowable z116887(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable m16886(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
