/*
 * Rewrites a call whose functor passes the m5258 check and that has exactly two arguments. apply
 * matches the arguments against m5224. MatchRule reads that binding's head, and MatchFunctor with
 * BindArguments binds the first argument to z15255 and the second to z15241. On success the frame
 * is adjoined and RewriteCall builds the result; otherwise MatchFallback is tried, and
 * Globals.FALSE is returned last.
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

	public class com_ms_win32_JOYCAPS_wUmin : ClosureAtom
	{
		public com_ms_win32_JOYCAPS_wUmin(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// MatchRule reads the m5224 binding back out of the environment built here.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return MatchRule(matchEnv, globals);
		}
		public Flowable MatchRule(Environment env, Globals globals)
		{
			Sexp sexpV = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Flowable nv;
			Frame cframe = PairFrame.nil;
			if ((nv = MatchFunctor(sexpV, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined; any later solutions are
				// not consulted.
				env = env.adjoin((Frame)nv.getHead());
				return RewriteCall(env, globals);
			}
			else if ((nv = MatchFallback(sexpV, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)nv.getHead());
				return Compound.nil;
			}
			// Reached only when neither matcher produced a stream other than the empty stream.
			return Globals.FALSE;
		}
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the given frame unchanged, so the fallback branch succeeds whenever that
			// frame differs from the empty stream.
			return cframe;
		}
		public Flowable RewriteCall(Environment env, Globals globals)
		{
			// Applies z15229 to a list holding the z16859 value and forces every solution before
			// the result is built; the value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16859).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z15231 applied to a list of m5260 applied to the z15255 argument, followed
			// by the constant z17029.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z17029).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other count, such as one or three arguments, yields the empty stream and sends
			// MatchRule on to MatchFallback.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}
	}
}
