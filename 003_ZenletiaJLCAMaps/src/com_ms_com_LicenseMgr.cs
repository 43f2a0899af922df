/*
 * Maps a matched argument list to the value bound to m13272. apply binds the arguments against
 * pattern m13096, and m17094 tries z117095 and then m17096, each of which returns its frame
 * unchanged. The head frame of the first non-empty result is adjoined to the environment before
 * the branch value is read. The second branch gives Compound.nil, and Globals.FALSE is returned
 * only when both results are the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{

    public class com_ms_com_LicenseMgr: ClosureAtom
    {

		public com_ms_com_LicenseMgr (Environment env) : base(env) {}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment nenv;
			nenv = (MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env));
			return m17094 (nenv, globals);;
		}


		public Flowable m17094 (Environment env, Globals globals) {
		// Because both matchers ignore expr, the branch chosen depends only on whether
		// PairFrame.nil is the empty stream, not on the argument's content.
		Sexp expr = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096)).getHead ();
		Flowable res;
		Frame cframe = PairFrame.nil;

		if ((res = z117095(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			// The looked-up value is returned as it is, without being applied.
			return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272));
		} else
		if ((res = m17096(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			return Compound.nil;
		} else
		return Globals.FALSE;		}


		public Flowable m17096 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable z117095 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
}
