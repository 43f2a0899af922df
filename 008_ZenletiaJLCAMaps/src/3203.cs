/*
 * Defines three closure atoms for the Kablok evaluator that work the same way and differ only in
 * the constant passed in their last step: m2316, m2326 or m2336. Each apply builds a call
 * environment from its arguments under m8, then matches the m8 value against the functor m30 with
 * exactly two operands. On a match, the operands are bound to m26 and z127 and the body runs. The
 * body first forces every solution of z113 applied to z12245. It then applies m16 to the result of
 * m32 on m26, paired with the class constant. When the subject does not match, the fallback clause
 * returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Pattern-matching closure whose body ends by calling m16 with the constant m2316.
	/// </summary>
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cAlphaBits : ClosureAtom {
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cAlphaBits(Environment env):  base(env){
		}
		/// <summary>
		/// Gets the call environment from MUtils.mmpat using the m8 key, the incoming args and the
		/// closure's own env, then passes it to the dispatcher m2312.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2312(callEnv, globals);
		}
		/// <summary>
		/// Tries the clauses in order: the m30 pattern first, then the fallback. The first clause
		/// whose result is not KStream.theEmptyStream wins. Globals.FALSE is returned only when
		/// both clauses yield the empty stream.
		/// </summary>
		public Flowable m2312(Environment env, Globals globals) {
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable zw = null;
			Frame cframe = PairFrame.nil;
			// A match extends env with the frame holding the m26 and z127 bindings, so the body
			// can look them up by key.
			if((zw = m2314(subject, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)zw.getHead());
				return z12315(env, globals);
			}
			// The fallback is handed a fresh PairFrame.nil and adds no bindings, so adjoining its
			// result gives the body nothing new before Compound.nil is returned.
			if((zw = z12317(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)zw.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause that accepts any subject and returns the frame it was given.
		/// </summary>
		public Flowable z12317(Sexp expr, Frame cframe, Environment env, Globals globals)
			=> cframe;
		/// <summary>
		/// Runs only after m2314 has matched, because it reads m26 from the adjoined frame.
		/// </summary>
		public Flowable z12315(Environment env, Globals globals) {
			// Wraps z12245 as a one-element argument list and applies z113 to it.
			// forceAllSolutions drains the whole stream, so the lookup and the apply run here and
			// the result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m32 to a one-element list of the m26 value. It then forms a two-element list
			// of that result and m2316 and applies m16 to it; that value is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2316.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when the subject does not have functor m30.
		/// Otherwise the operands after the functor, taken as the cdr, go to z12313.
		/// </summary>
		public Flowable m2314(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z12313(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable z12313(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly two operands. For example, an m30 form with operands a and b binds
			// m26 to a and z127 to b, while one or three operands give the empty stream.
			if((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Works like the class above, but its body passes m2326 to m16.
	/// </summary>
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cAlphaShift : ClosureAtom {
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cAlphaShift(Environment env):  base(env){
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2322(callEnv, globals);
		}
		/// <summary>
		/// Tries the m30 pattern first and then the catch-all. It returns Globals.FALSE only if
		/// both clauses yield the empty stream.
		/// </summary>
		public Flowable m2322(Environment env, Globals globals) {
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable zw = null;
			Frame cframe = PairFrame.nil;
			if((zw = m2324(subject, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)zw.getHead());
				return z12325(env, globals);
			}
			// Reached when the subject lacks functor m30 or does not have exactly two operands.
			if((zw = z12327(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)zw.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z12327(Sexp expr, Frame cframe, Environment env, Globals globals)
			=> cframe;
		/// <summary>
		/// Needs m26 bound by z12323 through the adjoined frame.
		/// </summary>
		public Flowable z12325(Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// As in the first class: z113 is forced first, then m16 receives the m32 result on m26
			// paired with m2326.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2326.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m2324(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z12323(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first operand to m26 and the second to z127. Any count other than two gives
		/// the empty stream.
		/// </summary>
		public Flowable z12323(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Third variant of the same matcher, whose body passes m2336 to m16.
	/// </summary>
	public class com_ms_win32_PIXELFORMATDESCRIPTOR_cAuxBuffers : ClosureAtom {
		public com_ms_win32_PIXELFORMATDESCRIPTOR_cAuxBuffers(Environment env):  base(env){
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment callEnv = null;
			callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return m2332(callEnv, globals);
		}
		public Flowable m2332(Environment env, Globals globals) {
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable zw = null;
			Frame cframe = PairFrame.nil;
			if((zw = m2334(subject, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)zw.getHead());
				return z12335(env, globals);
			}
			// Fallback when the m30 match fails. It adjoins an empty frame and yields
			// Compound.nil.
			if((zw = z12337(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)zw.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z12337(Sexp expr, Frame cframe, Environment env, Globals globals)
			=> cframe;
		public Flowable z12335(Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same two-step body as the first class, ending with m16 applied to the m32 result on
			// m26 and m2336.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2336.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m2334(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return z12333(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects the operand list after the m30 functor and accepts only length two, binding the
		/// operands to m26 and then z127.
		/// </summary>
		public Flowable z12333(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp.Length() == 2)) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
