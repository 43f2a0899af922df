/*
 * Runs a fixed body for any argument. apply binds the arguments through MUtils.mmpat, and m19302
 * tries z119303 and then m19308, neither of which looks at the argument; both return the empty
 * starting frame untouched. The first clause is therefore taken whenever PairFrame.nil differs
 * from KStream.theEmptyStream. The body m19304 makes three discarded calls through Vars.m18160 and
 * then returns the value of Vars.m18162.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Vars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Consts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_NMCUSTOMDRAW : ClosureAtom {
		public com_ms_win32_NMCUSTOMDRAW( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ) {
		}
		/// <summary>
		/// The environment from mmpat must bind Vars.z118155, and it is handed to m19302 in place
		/// of the closure's own env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment res = null;
			res = MUtils.mmpat(Vars.z118155, args, env);
			return m19302(res, globals);
		}
		/// <summary>
		/// arg is read, but neither matcher inspects it or adds a binding to the frame that gets
		/// adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19302( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable( Vars.z118155 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initframe = PairFrame.nil;
			if ((res = z119303(arg, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).getHead()));
				return m19304(env, globals);
			} else {
				if ((res = m19308(arg, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).getHead()));
					// The second clause yields Compound.nil without running any body.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} else {
					// Reached only if both matchers return theEmptyStream.
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Catch-all clause: returns the frame it was given and ignores expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19308( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19304( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// Each of the three results is forced with forceAllSolutions and then discarded. They
			// run in this order, before the return expression.
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.z119305 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.m19306 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.m19156 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			// Vars.m18164 is applied to the empty list Compound.nil, and its value is passed alone
			// to Vars.z118163. That result plus Consts.z119307 form the two arguments of
			// Vars.m18162.
			return env.lookupVariable( Vars.m18162 ).apply( env.lookupVariable( Vars.z118163 ).apply( env.lookupVariable( Vars.m18164 ).apply( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Compound.nil, null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Consts.z119307.cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}
		/// <summary>
		/// First clause: returns cframe unchanged, so the match succeeds with no condition on expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119303( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return cframe;
		}
	}
}
