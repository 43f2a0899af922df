/*
 * Selects between two clauses based on the first argument. If it passes the functor check against
 * Vars.m18176 with exactly two operands, the operands are bound and m19316 runs; otherwise the
 * catch-all m19318 makes the call return Compound.nil. apply binds the raw arguments with
 * MUtils.mmpat, and z119313 tries the matchers in order from the empty PairFrame.nil, adjoining
 * the first frame that is not KStream.theEmptyStream. The body makes three discarded calls through
 * Vars.m18160, then returns Vars.m18162 applied to Vars.m18178 of the first operand and
 * Consts.z119317.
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
	public class com_ms_win32_NMCUSTOMDRAW_dwDrawStage : ClosureAtom {
		public com_ms_win32_NMCUSTOMDRAW_dwDrawStage( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ) {
		}
		/// <summary>
		/// z119313 reads Vars.z118155 back from the environment that mmpat returns, so mmpat must
		/// bind it there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment res = null;
			res = MUtils.mmpat(Vars.z118155, args, env);
			return z119313(res, globals);
		}
		/// <summary>
		/// env here is the per-call environment and shadows the closure's field, so adjoin extends
		/// only it. The operand clause has to be tried first, since m19318 accepts any argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119313( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable( Vars.z118155 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initframe = PairFrame.nil;
			// Success is signalled by a frame rather than the empty stream. Its head is layered
			// onto env so m19316 can look up Vars.m18172.
			if ((res = z119315(arg, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).getHead()));
				return m19316(env, globals);
			} else {
				if ((res = m19318(arg, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).getHead()));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} else {
					// Reachable only when both matchers return theEmptyStream.
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Catch-all: expr is ignored and the incoming frame is returned without new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19318( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19316( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// Each call's result is forced with forceAllSolutions and then dropped. These calls
			// run in this order, before the return expression is evaluated.
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.z119305 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.m19306 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.m19156 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			// Vars.m18172 holds the first operand bound in m19314. It is passed alone to
			// Vars.m18178, and that value with Consts.z119317 forms the two-element argument list
			// for Vars.m18162.
			return env.lookupVariable( Vars.m18162 ).apply( env.lookupVariable( Vars.m18178 ).apply( env.lookupVariable( Vars.m18172 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Consts.z119317.cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}
		/// <summary>
		/// The expression returned by WfeHelper.wfeFunctorCheckExpression replaces exp and is cast
		/// to Compound, so its cdr, the operand list, goes to m19314. A null check result means no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119315( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Vars.m18176)) != null) {
				return m19314(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Example: operands (x y) pass the length test, giving a frame with x under Vars.m18172
		/// and y under Vars.z118173. A list of one or three operands returns theEmptyStream, and
		/// z119313 falls back to m19318.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19314( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Vars.m18172, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Vars.z118173, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
