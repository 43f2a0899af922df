/*
 * Translates a form that takes no pattern arguments. apply binds the incoming arguments under m8,
 * and ReduceArguments passes the head of that binding to MatchPattern, which hands back its
 * starting frame unchanged. On success that frame is adjoined and EmitTranslation runs.
 * MatchDefault and FALSE are reached only when an earlier matcher returns the empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public   class com_ms_win32_RGBQUAD:ClosureAtom
	{
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="void")]
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env00011220113 = null;
			//distribuitor
			env00011220113 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);	//exregl
			return ReduceArguments(env00011220113,globals);
		}
		
		public com_ms_win32_RGBQUAD(Environment env):base(env)
		{
		}
		/// <summary>
		/// Accepts any expression and returns the given frame, so no bindings are added before
		/// EmitTranslation.
		/// </summary>
		public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Flowable ReduceArguments(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty PairFrame.nil and looks only at the head of the m8
			// binding.
			Sexp expr00011910113 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();					Flowable cnq_5493_00011730129=null;					Frame cframe00011740137 = PairFrame.nil;
			//reduce inline
			if ((cnq_5493_00011730129 = MatchPattern(expr00011910113, cframe00011740137, env, globals)) != KStream.theEmptyStream)
			{
				//reduce inline
				env = env.adjoin((Frame)cnq_5493_00011730129.getHead());
				return EmitTranslation(env,globals);
			}
			else if ((cnq_5493_00011730129 = MatchDefault(expr00011910113, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				//reduce inline
				env = env.adjoin((Frame)cnq_5493_00011730129.getHead());
				// Reached only if MatchPattern gave the empty stream; the result is then the empty
				// list.
				return Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;		}
		
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Flowable EmitTranslation(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced for its effects before the result is built: the value of m4220 goes to z113
			// as a one-element list, and the solutions are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18 is applied to nil, and its result, as a one-element list, goes to z117. That
			// value followed by xxxxx.z14221 forms the two-item argument list of m16.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14221.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
