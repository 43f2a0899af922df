/*
 * Matches the functor xxxx.z112777 with exactly two arguments, the same pattern
 * com_ms_win32_MCI_OVLY_WINDOW_PARMS_lpstrText checks, and rewrites it through closures from the
 * environment. The two classes differ only in the constant Rewrite passes. apply binds the
 * arguments under xxxx.m12756, and Dispatch matches the head of that binding. On a match, the
 * frame holding xxxx.z112773 and xxxx.m12774 is adjoined before Rewrite runs; otherwise MatchAny's
 * fallback gives Compound.nil, and Globals.FALSE comes back only when both matchers give
 * KStream.theEmptyStream.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	
	
	public class com_ms_win32_MCI_OVLY_WINDOW_PARMS_nCmdShow:ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_WINDOW_PARMS_nCmdShow(Environment env):base(env)
		{
		}
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Environment env_Renamed = null;
			// MUtils.mmpat builds, from args and the base class's env, the environment in which
			// Dispatch finds xxxx.m12756.
			env_Renamed = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Dispatch(env_Renamed, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp e = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			
			Flowable e7;
			Frame initFrame;
			// Order matters here: MatchAny binds nothing and returns its given frame, so it serves
			// only as a fallback after the functor check fails.
			if ((e7 = MatchFunctor(e, initFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) e7.getHead());
				return Rewrite(env, globals);
			}
			else if ((e7 = MatchAny(e, initFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) e7.getHead());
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
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15582).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Read inner to outer: xxxx.z112779 gets the first matched argument (xxxx.z112773).
			// Its result and the constant xxxxx.m15088 become the arguments of xxxx.z112763, whose
			// result is returned. The xxxx.z112761 call above runs only for its effects.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15088.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The cdr after the checked functor is the argument list. A null result from
			// WfeHelper.wfeFunctorCheckExpression means no match, and the empty stream is
			// returned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Two arguments are required: for (a b), xxxx.z112773 = a and xxxx.m12774 = b, while
			// () or (a b c) yield KStream.theEmptyStream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
