/*
 * Maps a matched argument list to the value bound to m13272. apply binds the arguments against
 * pattern m13096, and z117101 tries two matchers in order, each of which returns the frame it is
 * given. Before the branch value is read, the head frame of the first non-empty result is adjoined
 * to the environment. The second branch yields Compound.nil, and Globals.FALSE is returned only if
 * both matchers give the empty stream.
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

    public class com_ms_com_LICINFO: ClosureAtom
    {

		public com_ms_com_LICINFO (Environment env) : base(env) {}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment nenv;
			nenv = (MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env));
			return z117101 (nenv, globals);;
		}


		public Flowable z117101 (Environment env, Globals globals) {
		// expr is passed to the matchers but neither one inspects it, so which branch is taken
		// does not depend on the argument's content.
		Sexp expr = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096)).getHead ();
		Flowable res;
		Frame cframe = PairFrame.nil;

		if ((res = m17102(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			// The bound value is returned as it is, without being applied or evaluated further.
			return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272));
		} else
		if ((res = z117103(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			return Compound.nil;
		} else
		return Globals.FALSE;		}


		public Flowable z117103 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable m17102 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;		}
	}
}
