/*
 * Rewrites one call expression by pattern matching. apply binds the incoming arguments into an
 * environment, and z121801 reads back the expression and tries m21806 on it. m21806 accepts only a
 * compound headed by m18188 whose first argument is a two-argument compound headed by m18176,
 * followed by exactly four more arguments. z121805 flatmaps the frames from the first argument
 * into call, which resumes matching with m21802 on the rest. The first matching frame is adjoined
 * to the environment before z121807 builds the replacement, and if the pattern fails a fallback
 * branch returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	/// <summary>
	/// JLCA Map for Windows API CoRegisterClassObject method
	/// Documentation: https://docs.microsoft.com/en-us/windows/win32/api/combaseapi/nf-combaseapi-coregisterclassobject
	/// Method Signature: HRESULT CoRegisterClassObject( [in] REFCLSID rclsid, [in] LPUNKNOWN pUnk, [in] DWORD dwClsContext, [in] DWORD flags, [out] LPDWORD lpdwRegister );
	/// </summary>
	public class com_ms_win32_Ole32_CoRegisterClassObject : ClosureAtom
	{
		
		public com_ms_win32_Ole32_CoRegisterClassObject(Environment env) : 
				base(env)
		{
		}

		#region Public Methods
		/// <summary>
		/// mmpat matches args against the pattern stored under z118155 in the closure environment,
		/// and z121801 then works in the resulting environment. The value returned is either the
		/// rewritten expression, Compound.nil or Globals.FALSE.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment wfeCtx = null;
			wfeCtx = MUtils.mmpat((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155), (args), (env));
			return z121801(wfeCtx, globals);
		}
		
		public Flowable z121801(Environment env, Globals globals)
		{
			// Only the head of the value bound to z118155 is matched, and that head is the
			// expression to rewrite.
			Sexp _wfeoExp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)
						.getHead();
			Flowable _wfeValue = null;
			// Matching starts from an empty frame, so every binding comes from the pattern itself.
			Frame _wfeFrame = PairFrame.nil;
			
			// Only the first solution of the match stream is used. Its frame is adjoined so that
			// z121807 can look up the variables bound during matching.
			if ((object)(_wfeValue = m21806(_wfeoExp, _wfeFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_wfeValue.getHead());
				return z121807(env, globals);
			}
			else
				if ((object)(_wfeValue = z121809(_wfeoExp, _wfeFrame, env, globals)) != KStream.theEmptyStream)
			{
				// This branch is reached when the main pattern yields no frame. z121809 hands back
				// the frame it is given, so unless that frame is the empty stream this branch
				// yields Compound.nil.
				env = env.adjoin((Frame)_wfeValue.getHead());
				return (Compound.nil);
			}
			// Reached only when neither matcher produced a frame.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher that accepts any expression and returns the incoming frame without
		/// adding bindings.
		/// </summary>
		public Flowable z121809(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The first two calls run only for their effects. forceAllSolutions drains each result
		/// stream so those effects happen before the returned value is built.
		/// </summary>
		public Flowable z121807(Environment env, Globals globals)
		{
			
			
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524)
				.cross(Compound.consFunc, (Compound.nil))
				, null
				, globals)
			.forceAllSolutions()
			;
			// This call passes the value bound to m18172, which is the first argument of the inner
			// m18176 compound.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
				.cross(Compound.consFunc, (Compound.nil))
				, null
				, globals)
			.forceAllSolutions()
			;
			// The result is z118191 applied to a two-element list. The first element is m18162
			// applied to the result of z118163 on m18164's no-argument result, followed by the
			// constant m21808. The second is m18192 applied to four items, each m18178 applied to
			// one of the four trailing arguments, in their original order.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164)
						.apply((Compound.nil)
						, null
						, globals)
					.cross(Compound.consFunc, (Compound.nil))
					, null
					, globals)
				.cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21808)
					.cross(Compound.consFunc, (Compound.nil)))
				, null
				, globals)
			.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192)
			.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740)
					.cross(Compound.consFunc, (Compound.nil))
					, null
					, globals)
			.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741)
					.cross(Compound.consFunc, (Compound.nil))
					, null
					, globals)
			.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742)
					.cross(Compound.consFunc, (Compound.nil))
					, null
					, globals)
				.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743)
					.cross(Compound.consFunc, (Compound.nil))
					, null
					, globals)
				.cross(Compound.consFunc, (Compound.nil)))))
			, null
			, globals)
			.cross(Compound.consFunc, (Compound.nil)))
			, null
			, globals);
		}
		
		/// <summary>
		/// Checks that the functor is m18188. On success the argument list (cdr) is matched by
		/// z121805; otherwise the empty stream signals no match.
		/// </summary>
		public Flowable m21806(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))) != null)
			{
				return (z121805(((Compound)exp).cdr, cframe, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list cannot match. Otherwise the first argument is matched by m21804,
		/// and every frame it produces is continued through call label 0, with the remaining
		/// arguments, env and globals captured as state.
		/// </summary>
		public Flowable z121805(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != Compound.nil)
			{
				return (m21804(exp.car, cframe, env, globals)
						.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals})));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly four remaining arguments. For example, (m18188 (m18176 p q) a b c d)
		/// arrives here as (a b c d) and binds a to m18740, b to z118741, c to m18742 and d to
		/// z118743. Any other count yields the empty stream.
		/// </summary>
		public Flowable m21802(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the first argument to be a compound headed by m18176, whose arguments are then
		/// bound by z121803.
		/// </summary>
		public Flowable m21804(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))) != null)
			{
				return (z121803(((Compound)exp).cdr, cframe, env, globals));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z121803(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With exactly two arguments, the first is bound to m18172 and the second to z118173.
			// Any other count rejects the match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region Auxiliary Methods
		/// <summary>
		/// Continuation used by flatmap in z121805. Here arg is a frame from matching the first
		/// argument, and state holds the remaining arguments, env and globals in that order. Only
		/// label 0 is handled; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _wfeNullVect = null;
			switch(label)
			{
				case 0:
					_wfeNullVect = m21802((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return _wfeNullVect;
		}
		#endregion
	}
}
