/*
 * Defines a two-clause function for the Kablok evaluator. apply binds pattern z118155 from the
 * arguments, and m19894 takes the head of that value and tries each clause in order. The first
 * clause needs functor m18176 with exactly two operands, which it binds in a new frame before
 * running body z119897. If that fails, the second clause yields Compound.nil. If both fail, the
 * result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_NMITEMACTIVATE_uChanged:ClosureAtom {
		public com_ms_win32_NMITEMACTIVATE_uChanged (Environment env):base(env) {
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment env0;
			// mmpat binds pattern z118155 from args on top of the closure's captured env. The head
			// read in m19894 comes from this extended environment.
			env0 = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m19894(env0, globals);

		}
		public Flowable m19894 (Environment env, Globals globals) {
			Sexp expr = ((Sexp)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead());
			Flowable solution = null;
			Frame cframe = ((Frame)PairFrame.nil);

			// A clause fails by returning KStream.theEmptyStream. On success, the head of the
			// solution is adjoined as a new frame, so the body sees m18172 and z118173.
			if(((Flowable)(solution = ((Flowable)(m19896 (expr, cframe, env, globals))) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(solution.getHead())));
				return z119897(env, globals);
			} else if(((Flowable)(solution = ((Flowable)(z119899 (expr, cframe, env, globals))) )) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Frame)(solution.getHead())));
				return ((Flowable)Compound.nil);
			} else return ((Flowable)(Globals.FALSE));
		}

		public Flowable z119899 (Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Makes three calls to the function bound to m18160, with the values of z119831, m19306
		/// and m19832 in turn. Each argument is crossed with Compound.consFunc and nil, and
		/// forceAllSolutions runs each call fully, in this order, before the result is built.
		/// </summary>
		public Flowable z119897 (Environment env, Globals globals) {
			((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119831))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals).forceAllSolutions ();
			((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals).forceAllSolutions ();
			((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals).forceAllSolutions ();
			// Applies the function bound to m18162 to two arguments: the result of m18178 applied
			// to the value of m18172, then the symbol xxxxx.m19898.
			return ((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162))).apply (((Flowable)((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178))).apply (((Flowable)((Environment)env).lookupVariable(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172))).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))), null, globals)).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19898).cross(((InternalFunction)Compound.consFunc), ((Flowable)((Compound)Compound.nil))))), null, globals);

		}

		public Flowable m19896 (Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeFunctorCheckExpression means the head is not functor m18176.
			// Otherwise the cdr of the head, its operands, goes to the arity check.
			if((exp = WfeHelper.wfeFunctorCheckExpression (((Sexp)exp), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null) return z119895 (((Compound)exp).cdr, cframe, env, globals);
			else return ((Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}

		public Flowable z119895 (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only exactly two operands match. For operands (a b), m18172 is bound to a and
			// z118173 to b. One or three operands give the empty stream, so the caller falls back
			// to its second clause.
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
