/*
 * Evaluates a call by binding its arguments under z118155 and matching the first of them against
 * one rule. If that expression passes the m18176 functor check with exactly two arguments, the two
 * are bound to m18172 and z118173. The frame is adjoined to the environment, and m22508 invokes
 * three looked-up procedures and returns the last one's result. Otherwise the fallback clause
 * yields Compound.nil, or Globals.FALSE if that clause gives the empty stream.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_oleacc_DISPID_ACC_SELECTION : ClosureAtom {

		public com_ms_win32_oleacc_DISPID_ACC_SELECTION(Environment env) : base(env) { }
		
	  	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z122505(env, globals);
		}
		
		/// <summary>
		/// Each clause's matcher is tried in turn; the first one not returning
		/// KStream.theEmptyStream is chosen, and the head of its result is the frame that gets
		/// adjoined.
		/// </summary>
		public Flowable z122505(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame emptyFrame = PairFrame.nil;
			if ((result = z122507(expr, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return m22508(env, globals);
			} else if ((result = m22510(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: it never looks at expr and just returns the frame passed in, so
		/// nothing is bound before Compound.nil is returned.
		/// </summary>
		public Flowable m22510(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// The first two calls are forced to all solutions and their results discarded, so both
		/// complete before the returned call is built; the second one uses m18172, the first
		/// argument bound by m22506.
		/// </summary>
		public Flowable m22508(Environment env, Globals globals) {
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
			// with no arguments, then the constant z122509.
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
							pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122509
								.cross(
									Compound.consFunc,
									Compound.nil)),
					null,
					globals);
		}
		
		public Flowable z122507(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m22506(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments are needed: for (a b), m18172 is bound to a and z118173 to b on
		/// top of cframe. A length of 1 or 3 returns the empty stream, making z122505 try its next
		/// clause.
		/// </summary>
		public Flowable m22506(Compound exp, Frame cframe, Environment env, Globals globals) {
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
