/*
 * Maps an input term, the head of the argument bound to m35574, through two clauses. A term with
 * functor m35590 and exactly two arguments binds them to m35586 and z135587, runs two calls for
 * their effect and returns m35614 applied to a call built from m35578(z132141) and
 * m35616(z135617). Any other term yields the empty list. The functor check and the two bindings
 * follow the same shape as the inner match in the getProperties closure.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
	public class com_ms_wfc_data_adodb__ADO_iid : ClosureAtom {
		public com_ms_wfc_data_adodb__ADO_iid (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment matchClosureEnv = null;
			matchClosureEnv = MUtils.mmpat (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35574, args, env);
			return m35608 (matchClosureEnv, globals);
		}
		public Flowable m35608 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp hObject = env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35574).getHead();
			Flowable result = null;
			Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On a match, the first frame of the result is adjoined to env so that z135611 can
			// read m35586.
			if ((result = m35610 (hObject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return z135611 (env, globals);
			}
			else if ((result = m35618 (hObject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable m35618 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z135611 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// m35612 is applied to the value bound to m35586, and forceAllSolutions is called on
			// the result, which is then dropped; this statement and the next run before the return
			// expression is built.
			env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35612).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35586).cross (Compound.consFunc, Compound.nil), null, globals).forceAllSolutions ();
			// z135613 takes no arguments, and its result is forced in the same way and discarded.
			env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135613).apply (Compound.nil, null, globals).forceAllSolutions ();
			// Returns m35614(z135615(m35578(z132141), m35616(z135617))): the inner pair is built
			// first and then wrapped as the single argument of m35614. Of the matched bindings,
			// only m35586 is read in this method.
			return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35614).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135615).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35578).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxxx.z132141).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35616).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxxx.z135617).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals).cross (Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable m35610 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Rejects any term whose functor is not m35590, returning the empty stream so that the
			// next clause is tried.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35590)) != null)
				return z135609 (((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z135609 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// For arguments (x y), m35586 is bound to x and z135587 to y; any other argument count
			// fails the clause.
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35586, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135587, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
