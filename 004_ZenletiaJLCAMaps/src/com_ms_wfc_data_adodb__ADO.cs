/*
 * Implements a callable closure that binds its argument list through the pattern m35574, takes the
 * head of the bound value and returns the result of the first of three clauses that matches it.
 * The first clause's matcher returns the frame it is given for any input, so it is taken whenever
 * that frame is not the empty stream, and its result is m35578 applied to the single constant
 * z135579. The empty-list and FALSE returns are reached only when the matchers before them yield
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
	public class com_ms_wfc_data_adodb__ADO : ClosureAtom {
		public com_ms_wfc_data_adodb__ADO (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment matchClosureEnv = null;
			// mmpat matches the incoming argument list against the pattern m35574, and m35576
			// reads that argument back by looking m35574 up in the environment it returns.
			matchClosureEnv = MUtils.mmpat (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35574, args, env);
			return m35576 (matchClosureEnv, globals);
		}
		public Flowable m35576 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp hObject = env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35574).getHead();
			Flowable result = null;
			Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clauses are tried in order, and the first matcher whose result is not the empty
			// stream wins; the first frame of that result is adjoined to env before the clause
			// body runs.
			if ((result = z135577 (hObject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				// Consing z135579 onto Compound.nil with consFunc wraps it as a one-element
				// argument list for m35578.
				return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxx.m35578).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_bepec00_nmtq.xxxxx.z135579).cross (Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((result = m35580 (hObject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin (((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()));
				return Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression without adding bindings by returning the frame passed in, here
		/// PairFrame.nil.
		/// </summary>
		public Flowable m35580 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Same catch-all shape as m35580, which means this first clause is tried before any other.
		/// </summary>
		public Flowable z135577 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
}
