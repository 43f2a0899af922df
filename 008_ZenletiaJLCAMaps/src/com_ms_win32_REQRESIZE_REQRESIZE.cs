/*
 * Translates a one-argument call form. apply binds the incoming arguments under m8, and
 * ReduceArguments matches the head of that binding first with MatchPattern, then with
 * MatchDefault. MatchPattern needs WfeHelper's functor check against m232 to pass and exactly one
 * argument, which it binds under z127. On a match, the frame is adjoined and EmitTranslation
 * builds the result. The fallback gives Compound.nil, and FALSE comes back only when both matchers
 * yield the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public   class com_ms_win32_REQRESIZE_REQRESIZE:ClosureAtom
	{
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="void")]
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts null and is replaced by the environment MUtils.mmpat builds from args and the
			// closure's env, so ReduceArguments finds the arguments under m8.
			Environment env00011220113 = null;
			//distribuitor
			env00011220113 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);	//exregl
			return ReduceArguments(env00011220113,globals);
		}
		
		public com_ms_win32_REQRESIZE_REQRESIZE(Environment env):base(env)
		{
		}
		public Flowable ReduceArguments(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m8 binding is matched, and matching starts from the empty
			// PairFrame.nil.
			Sexp expr00011910113 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();					Flowable cnq_5493_00011730124=null;					Frame cframe00011740112 = PairFrame.nil;
			//reduce inline
			if ((cnq_5493_00011730124 = MatchPattern(expr00011910113, cframe00011740112, env, globals)) != KStream.theEmptyStream)
			{
				//reduce inline
				env = env.adjoin((Frame)cnq_5493_00011730124.getHead());
				return EmitTranslation(env,globals);
			}
			else if ((cnq_5493_00011730124 = MatchDefault(expr00011910113, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				//reduce inline
				env = env.adjoin((Frame)cnq_5493_00011730124.getHead());
				// The fallback frame is still adjoined, but the result is the empty list, not a
				// translation.
				return Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;		}
		
		/// <summary>
		/// The functor check returns null on a mismatch, which ends matching with the empty stream;
		/// otherwise the remaining items (cdr) go to MatchArguments.
		/// </summary>
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Conditional syntax
			//pre
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a list of exactly one item: for (X) it binds z127 to X, while () or (A B) fail
		/// with the empty stream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//Conditional syntax
			//pre
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				//pbody
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, ((Flowable)exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any expression and returns the frame unchanged, adding no bindings.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Flowable EmitTranslation(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each of these three calls passes a one-element list to z113 and forces every
			// solution. The results are dropped, so only their effects count, and they happen
			// before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4180).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14181).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14011).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Built inside out: m18 applied to nil goes, wrapped, to z117. That result followed by
			// xxxxx.m4182 is m16's argument list. The m16 result followed by m236 applied to nil
			// goes to z1235, whose result in a one-element list goes to m234.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4182.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
	}
}
