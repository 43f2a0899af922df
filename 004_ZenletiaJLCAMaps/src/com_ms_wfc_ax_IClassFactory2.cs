/*
 * Matches the arguments against xxxx.z116861 and then chooses a return value from two ordered
 * helper checks. m16906 reads the bound host and calls z116907 first. If z116907's result is not
 * KStream.theEmptyStream, the xxxx.z116865 binding is returned. Otherwise m16908 is tried and
 * yields Compound.nil, and Globals.FALSE covers both failing.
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

	public class com_ms_wfc_ax_IClassFactory2 : ClosureAtom {
		public com_ms_wfc_ax_IClassFactory2(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment a_return = null;
			a_return = MUtils.mmpat(xxxx.z116861,args,env);
			return m16906(a_return,globals);
		}
		public Flowable m16906(Environment env, Globals globals) {
			// The host is the head of the value that apply's match bound to xxxx.z116861.
			Sexp host = env.lookupVariable(xxxx.z116861).getHead();
			Flowable a_return = null;
			// Each helper is seeded with PairFrame.nil and returns it unchanged. The test is a
			// reference comparison with KStream.theEmptyStream.
			if((a_return = z116907(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)a_return.getHead());
				return env.lookupVariable(xxxx.z116865);
			}
			else if((a_return = m16908(host,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// The extended environment is dropped, because this branch returns only
				// Compound.nil.
				env = env.adjoin((Frame)a_return.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable m16908(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
		public Flowable z116907(Sexp expr,Frame cframe,Environment env,Globals globals) {
			{ return cframe; }
		}
	}
}
