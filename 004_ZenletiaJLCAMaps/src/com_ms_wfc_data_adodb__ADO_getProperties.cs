/*
 * Maps an input term, taken as the head of the argument bound to m35574, to a new expression by
 * trying three clauses in order. The first accepts a term with functor z135593 holding exactly one
 * argument, itself a term with functor m35590 and exactly two arguments; its first argument is
 * passed through z135595 before m35594 combines that result with m29034. The second accepts a term
 * with functor m35598 and no arguments, and builds a three-argument call to z135599. The third
 * accepts anything and yields the empty list, so FALSE is returned only if every matcher returns
 * the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
	public class com_ms_wfc_data_adodb__ADO_getProperties : ClosureAtom {
		public com_ms_wfc_data_adodb__ADO_getProperties (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment matchClosureEnv = null;
			matchClosureEnv = MUtils.mmpat (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35574, args, env);
			return z135585 (matchClosureEnv, globals);
		}
		public Flowable z135585 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp hObject = env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35574).getHead();
			Flowable result = null;
			Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// m35592 and its helpers add bindings to cframe; on success the first frame of the
			// result is adjoined to env so the lookups below see m35586 and z135587.
			if ((result = m35592 (hObject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				// Evaluates inside out: z135595 is applied to a one-element list holding the value
				// bound to m35586, then m35594 is applied to the two-element list of that result
				// and the constant m29034. For input z135593(m35590(a, b)) the call is
				// m35594(z135595(a), m29034).
				return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35594).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135595).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35586).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxxx.m29034).cross (Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((result = z135597 (hObject, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				// Builds z135599(m35600(z135601(), m35602()), m29034, m35578(m28320)), where the
				// two zero-argument calls are applied to Compound.nil; this clause depends only on
				// the functor having matched.
				return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135599).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35600).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135601).apply (Compound.nil, null, globals).cross (Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35602).apply (Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil)), null, globals).cross (Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxxx.m29034).cross (Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35578).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxxx.m28320).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((result = z135603 (hObject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher that returns the frame it was given, so any term the first two clauses
		/// reject maps to Compound.nil.
		/// </summary>
		public Flowable z135603 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z135597 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeFunctorCheckExpression means the functor differs; otherwise the cdr
			// of the returned compound is the argument list that m35596 checks.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35598)) != null)
				return m35596 (((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable m35596 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires the argument list to be empty, so m35598 with any arguments falls through
			// to the catch-all clause.
			if (exp == Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable m35592 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Checks for the outer functor z135593, then hands its argument list to z135591.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.z135593)) != null)
				return z135591 (((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z135591 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts exactly one argument: a nil list or a list with a second element fails, and
			// the single argument goes to z135589, which checks for functor m35590.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z135589 (exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z135589 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35590)) != null)
				return m35588 (((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable m35588 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only a two-element list matches; for (a b), m35586 is bound to a and z135587 to b,
			// while (a) or (a b c) yields the empty stream.
			if (exp.Length () == 2) {
				// Each addBinding result is reassigned to cframe, and that frame is what the
				// caller receives.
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
