/*
 * Closure atom built like the other mapping atoms: apply matches args into m8, and z14293 tries
 * m4294 and then z14295 on the head of that value. Both matchers hand back the frame they receive.
 * The answer is therefore the value of z11815 after adjoining PairFrame.nil, unless that frame is
 * itself theEmptyStream, in which case both fail and the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps {
	public class com_ms_fx_OutlineCurve : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_fx_OutlineCurve (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { 
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment lenv = null;
			// mmpat binds args to m8 in the constructor's environment and returns the extended
			// environment that z14293 works from.
			lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env); 
			return z14293(lenv, globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14293 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// m4294 accepts any argument; the head of its result is cast to Frame and adjoined
			// before z11815 is looked up.
			if ((result=m4294(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			} else if ((result=z14295(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			} else {
				// The answer when PairFrame.nil equals theEmptyStream.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Both matchers ignore expr, env and globals and return cframe as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14295(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4294(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	return cframe;}
	}
}
