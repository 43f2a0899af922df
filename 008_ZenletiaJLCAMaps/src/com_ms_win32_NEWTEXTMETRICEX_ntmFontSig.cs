/*
 * Dispatches a call on the shape of its first argument. If that argument passes the functor check
 * against Vars.m18176 and carries exactly two operands, the operands are bound and the body
 * z119295 runs; otherwise the catch-all clause makes the call return Compound.nil. apply binds the
 * raw arguments through MUtils.mmpat, and m19292 tries the two matchers in order, each starting
 * from the empty PairFrame.nil, then adjoins the frame of the first one that does not yield
 * KStream.theEmptyStream.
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
	public class com_ms_win32_NEWTEXTMETRICEX_ntmFontSig : ClosureAtom {
		public com_ms_win32_NEWTEXTMETRICEX_ntmFontSig( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ) {
		}
		/// <summary>
		/// The clauses run in the environment that mmpat returns, not in the closure's own env.
		/// m19292 reads Vars.z118155 back from it, so mmpat must leave that binding there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment res = null;
			res = MUtils.mmpat(Vars.z118155, args, env);
			return m19292(res, globals);
		}
		/// <summary>
		/// The parameter env shadows the closure's field, so each adjoin extends only the per-call
		/// environment. Clause order matters: the operand clause is tried first because z119297
		/// accepts any argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19292( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable( Vars.z118155 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initframe = PairFrame.nil;
			// A result other than the empty stream means the match succeeded. Its head is layered
			// onto env so the body can look up the operands by name.
			if ((res = m19294(arg, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).getHead()));
				return z119295(env, globals);
			} else {
				if ((res = z119297(arg, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)res).getHead()));
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				} else {
					// Reached only when both matchers return the empty stream.
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Fallback clause: ignores expr and returns the frame it was given, adding no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119297( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119295( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			// Each result of these four calls is forced with forceAllSolutions and then dropped,
			// so only their effects matter. They run in this order, before the return expression.
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.z119275 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.m19276 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.z119215 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			env.lookupVariable( Vars.m18160 ).apply( env.lookupVariable( Vars.m19216 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			// Vars.m18178 is applied to the first operand bound by z119293. Its value together
			// with Consts.m19296 forms the two-element argument list passed to Vars.m18162.
			return env.lookupVariable( Vars.m18162 ).apply( env.lookupVariable( Vars.m18178 ).apply( env.lookupVariable( Vars.m18172 ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Consts.m19296.cross( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}
		/// <summary>
		/// Returns theEmptyStream unless WfeHelper.wfeFunctorCheckExpression gives a non-null
		/// expression for Vars.m18176. The checked expression, not the original, is cast to
		/// Compound, and its cdr is matched as the operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m19294( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Vars.m18176)) != null) {
				return z119293(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Example: operands (a b) have Length 2, so a is bound to Vars.m18172 and b to
		/// Vars.z118173 in a new frame. Operands (a) or (a b c) return theEmptyStream, which sends
		/// m19292 to the fallback clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z119293( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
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
