/*
 * Turns a matched argument list into the result of calling the function bound to z114435 with no
 * arguments. apply binds the arguments against pattern m13096, and m17108 tries z117109 and then
 * m17110, each of which returns the frame it is given. The head frame of the first non-empty
 * result is adjoined to the environment before the branch runs. The fallback branch gives
 * Compound.nil, and Globals.FALSE is returned only if both results are the empty stream.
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

    public class com_ms_com_MethodMarshaler: ClosureAtom
    {

		public com_ms_com_MethodMarshaler (Environment env): base(env){}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment nenv;
			nenv = (MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env));
			return m17108 (nenv, globals);;
		}


		public Flowable m17108 (Environment env, Globals globals) {
		// expr is ignored by both matchers, so the matched arguments do not affect the call below.
		Sexp expr = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096)).getHead ();
		Flowable res;
		Frame cframe = PairFrame.nil;

		if ((res = z117109(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			// The function is applied to Compound.nil as an empty argument list with a null
			// expression stream, so it receives nothing from the caller's arguments.
			return ((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114435)).apply(((Compound)(Compound.nil)), null, globals));
		} else
		if ((res = m17110(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			return Compound.nil;
		} else
		return Globals.FALSE;		}


		public Flowable m17110 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable z117109 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
}
