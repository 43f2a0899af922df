/*
 * Closure atom that matches its arguments into m8 and then, in m4300, offers the head of that
 * binding to z14301 and then to m4302. Both matchers return the frame passed in without examining
 * anything. The normal outcome is the value of z11815 in the environment extended by
 * PairFrame.nil, with Compound.nil and Globals.FALSE left for the case where that frame is
 * theEmptyStream.
 */
namespace Zenletia.JLCA.Maps {
	public class com_ms_fx_OutlinePolygon : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_fx_OutlinePolygon (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { 
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment lenv = null;
			// Matching happens in the environment captured by the constructor; its result replaces
			// nothing there and is only passed on to m4300.
			lenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env); 
			return m4300(lenv, globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4300 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// z14301 succeeds unconditionally unless PairFrame.nil is the empty stream.
			if ((result=z14301(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			} else if ((result=m4302(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			} else {
				// Result when neither matcher produced a frame.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Pass-through matchers: each returns cframe and reads none of its other parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14301(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4302(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	return cframe;}
	}
}
