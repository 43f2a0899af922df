/*
 * Turns a matching call expression into a rewritten one. apply folds args into the captured
 * environment under z118155, and Evaluate matches the head of that value. The match needs functor
 * m18176 and exactly two arguments, and it binds the first under m18172 and the second under
 * z118173. A successful match runs m18160 for its full result, then returns m18162 applied to
 * m18178 of the first argument plus the constant xxxxx.z17237.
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

	public class com_ms_win32_MOUSEKEYS_dwReserved2 : ClosureAtom
	{
		#region Constructors
		public com_ms_win32_MOUSEKEYS_dwReserved2(Environment env) : base(env)
		{
			return ;

		}

		#endregion

		#region Methods
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment closedEnv = null;
			// Evaluate looks up z118155 in this returned environment, so both must use the same
			// key.
			closedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Evaluate(closedEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp act = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable existFrm = null;
			Frame cf = PairFrame.nil;
			// The frame returned on success becomes the head adjoined to env, making the bound
			// arguments visible to Rewrite.
			if ((existFrm = MatchPattern(act, cf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)existFrm.getHead());
				return Rewrite(env, globals);
			}
			else if ((existFrm = MatchAny(act, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback after a failed pattern: MatchAny passes back PairFrame.nil unchanged,
				// and the result is Compound.nil rather than a rewrite.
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
			// All solutions are forced here and the result is dropped, so this call completes
			// before the returned one starts.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18870).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z17237.cross(Compound.consFunc, Compound.nil)), null, globals);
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
			// Exactly two arguments are required. The first is bound to m18172 and the second to
			// z118173, in that order.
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
