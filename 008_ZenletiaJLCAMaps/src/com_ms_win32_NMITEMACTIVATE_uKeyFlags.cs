/*
 * Works like the uChanged map, but with its own numbered members. apply binds pattern z118155, and
 * m19904 tests the head of that value against two clauses in order. The first clause needs functor
 * m18176 with two operands, bound to m18172 and z118173, and then runs body z119907. The second
 * clause yields Compound.nil, and Globals.FALSE is returned when neither matches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_NMITEMACTIVATE_uKeyFlags:ClosureAtom {
		public com_ms_win32_NMITEMACTIVATE_uKeyFlags (Environment env):base(env) {
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env0;
			// The environment extended by mmpat is the one m19904 reads z118155 from and later
			// extends with the matching frame.
			env0 = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m19904(env0, globals);

		}
		public Flowable m19904 (Environment env, Globals globals) {
			Sexp expr = ((Sexp)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead());
			Flowable solution = null;
			Frame cframe = ((Frame)PairFrame.nil);

			// An empty stream from m19906 means no match. Otherwise the frame at the head of the
			// solution is adjoined, so z119907 can look up m18172.
			if(((Flowable)(solution = ((Flowable)(m19906 (expr, cframe, env, globals))) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(solution.getHead())));
				return z119907(env, globals);
			} else if(((Flowable)(solution = ((Flowable)(z119909 (expr, cframe, env, globals))) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(solution.getHead())));
				return ((Flowable)Compound.nil);
			} else return ((Flowable)(Globals.FALSE));
		}

		public Flowable z119909 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Calls the function bound to m18160 three times, with one-element argument lists built
		/// from z119831, m19306 and m19832. Each call is forced with forceAllSolutions before the
		/// next, so its effects happen in this order.
		/// </summary>
		public Flowable z119907 (Environment env, Globals globals) {
			((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals).forceAllSolutions ();
			((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals).forceAllSolutions ();
			((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals).forceAllSolutions ();
			// Returns the function bound to m18162 applied to (m18178 applied to the value of
			// m18172) and the symbol xxxxx.m19908.
			return ((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162))).apply (((Flowable)((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals)).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19908).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))))), null, globals);

		}

		public Flowable m19906 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Only an expression whose functor is m18176 passes. Its cdr, the operand list, goes
			// to z119905, and any other expression gives the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression (((Sexp)exp), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null) return z119905 (((Compound)exp).cdr, cframe, env, globals);
			else return ((Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}

		public Flowable z119905 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// The arity must be exactly 2. For example, operands (x y) bind m18172 to x and
			// z118173 to y, while (x) gives the empty stream.
			if((((long)(exp.Length ()))) == 2) {
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			} else return ((Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}

}
