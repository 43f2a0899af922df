/*
 * Evaluates a call by binding its arguments under z118155 and matching the first of them against
 * one rule. If that expression passes the m18176 functor check with exactly two arguments, they
 * are bound to m18172 and z118173. The frame is then adjoined to the environment, and m22488 calls
 * three looked-up procedures and returns the last result. Otherwise the fallback clause yields
 * Compound.nil, or Globals.FALSE if that clause gives the empty stream.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_oleacc_DISPID_ACC_ROLE : ClosureAtom {

		public com_ms_win32_oleacc_DISPID_ACC_ROLE(Environment env) : base(env) { }
		
	  	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z122485(env, globals);
		}
		
		/// <summary>
		/// Clauses are tried in order: the first matcher whose result is not KStream.theEmptyStream
		/// wins, and only the head of that result is adjoined as the frame.
		/// </summary>
		public Flowable z122485(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame emptyFrame = PairFrame.nil;
			if ((result = z122487(expr, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return m22488(env, globals);
			} else if ((result = m22490(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: it ignores expr and returns the frame it is given, so no bindings are
		/// added before Compound.nil is returned.
		/// </summary>
		public Flowable m22490(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// The first two calls are forced in full and their results dropped, so both finish before
		/// the returned call is built; the second one passes m18172, the first argument bound by
		/// m22486.
		/// </summary>
		public Flowable m22488(Environment env, Globals globals) {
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
			// Returns m18162 applied to two items: z118163 applied to the result of calling m18164
			// with no arguments, followed by the constant z122489.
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
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122489
								.cross(
									Compound.consFunc,
									Compound.nil)),
					null,
					globals);
		}
		
		public Flowable z122487(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m22486(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: for (a b) it binds m18172 to a and z118173 to b on top
		/// of cframe. A list of length 1 or 3 returns the empty stream, and z122485 then falls
		/// through to its next clause.
		/// </summary>
		public Flowable m22486(Compound exp, Frame cframe, Environment env, Globals globals) {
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
