/*
 * Rewrites a call expression into a new one. apply binds the incoming args into an environment,
 * and Evaluate tests the head of the value bound to z118155 with MatchPattern. MatchPattern
 * accepts the functor m18176 with exactly two arguments, and BindArguments records them under
 * m18172 and z118173. On a match the frame is adjoined and Rewrite runs m18160 to completion, then
 * returns m18162 applied to the converted first argument and the constant xxxxx.z17227.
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

	public class com_ms_win32_MOUSEKEYS_dwReserved1 : ClosureAtom
	{
		#region Constructors
		public com_ms_win32_MOUSEKEYS_dwReserved1(Environment env) : base(env)
		{
			return ;

		}

		#endregion

		#region Methods
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment closedEnv = null;
			closedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(closedEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp act = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable existFrm = null;
			Frame cf = PairFrame.nil;
			// Anything but KStream.theEmptyStream counts as a match; its head is the binding frame
			// that Rewrite later reads m18172 from.
			if ((existFrm = MatchPattern(act, cf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)existFrm.getHead());
				return Rewrite(env, globals);
			}
			else if ((existFrm = MatchAny(act, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only when MatchPattern fails. MatchAny returns the nil frame it is
				// given, so this yields Compound.nil unless that frame is the empty stream, which
				// gives Globals.FALSE.
				env = env.adjoin((Frame)existFrm.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Forced with forceAllSolutions and discarded, so the m18160 call finishes before the
			// returned expression below is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z17227.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other count, for example one or three arguments, yields the empty stream and
			// sends Evaluate on to MatchAny.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		#endregion
	}
}
