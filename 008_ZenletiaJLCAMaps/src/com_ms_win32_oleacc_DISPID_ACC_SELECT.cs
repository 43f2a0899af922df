/*
 * Evaluates a call by binding its arguments under z118155 and testing the first of them against
 * one rule. When that expression passes the m18176 functor check and holds exactly two arguments,
 * they become m18172 and z118173 in a new frame. That frame is adjoined to the environment, and
 * m22498 runs three looked-up procedures, returning the result of the last. Failing that, the
 * fallback clause returns Compound.nil, or Globals.FALSE if that clause yields the empty stream.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_oleacc_DISPID_ACC_SELECT : ClosureAtom {

		public com_ms_win32_oleacc_DISPID_ACC_SELECT(Environment env) : base(env) { }
		
	  	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z122495(env, globals);
		}
		
		/// <summary>
		/// Matchers run in order, and the first result that is not KStream.theEmptyStream decides
		/// the branch; only its head is taken as the frame to adjoin.
		/// </summary>
		public Flowable z122495(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame emptyFrame = PairFrame.nil;
			if ((result = z122497(expr, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return m22498(env, globals);
			} else if ((result = m22500(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: expr is not inspected, and the given frame comes back unchanged, so
		/// Compound.nil is returned without new bindings.
		/// </summary>
		public Flowable m22500(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Both leading calls are forced completely and their results thrown away, so they run
		/// before the final call is built; the second one receives m18172, the first argument bound
		/// by m22496.
		/// </summary>
		public Flowable m22498(Environment env, Globals globals) {
			env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
				.apply(
					env
						.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328)
						.cross(
							Compound.consFunc,
							Compound.nil),
					null,
					globals)
				.forceAllSolutions();
			env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538)
				.apply(
					env
						.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
						.cross(
							Compound.consFunc,
							Compound.nil),
					null,
					globals)
				.forceAllSolutions();
			// The result is m18162 applied to two items: z118163 applied to what m18164 returns
			// when called with no arguments, and then the constant z122499.
			return env
				.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
				.apply(
					env
						.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163)
						.apply(
							env
								.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164)
								.apply(
									Compound.nil,
									null,
									globals)
								.cross(
									Compound.consFunc,
									Compound.nil),
							null,
							globals)
						.cross(
							Compound.consFunc,
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122499
								.cross(
									Compound.consFunc,
									Compound.nil)),
					null,
					globals);
		}
		
		public Flowable z122497(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m22496(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only two arguments: given (a b), it adds m18172 bound to a and z118173 bound to
		/// b onto cframe. One or three arguments give the empty stream, so z122495 goes on to its
		/// next clause.
		/// </summary>
		public Flowable m22496(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
