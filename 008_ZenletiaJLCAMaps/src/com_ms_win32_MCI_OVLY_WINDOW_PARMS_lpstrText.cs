/*
 * Matches one expression against the functor xxxx.z112777 with exactly two arguments and rewrites
 * it through closures found in the environment. apply binds the incoming arguments under
 * xxxx.m12756, and Dispatch matches the head of that binding. On a match, a frame binding the
 * first argument as xxxx.z112773 and the second as xxxx.m12774 is adjoined before Rewrite runs. If
 * the functor does not match, MatchAny's fallback yields Compound.nil, and Globals.FALSE is
 * returned only when both give KStream.theEmptyStream.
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
	
	
	public class com_ms_win32_MCI_OVLY_WINDOW_PARMS_lpstrText:ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_WINDOW_PARMS_lpstrText(Environment env):base(env)
		{
		}
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Environment env_Renamed = null;
			env_Renamed = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return Dispatch(env_Renamed, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp e = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			
			Flowable e7;
			Frame initFrame;
			// Trying MatchAny first would bypass Rewrite whenever the frame differs from the empty
			// stream, because MatchAny binds nothing and returns the PairFrame.nil it is given.
			if ((e7 = MatchFunctor(e, initFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame at the head of the match stream is what makes xxxx.z112773
				// visible to Rewrite's lookups.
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
		/// <summary>
		/// The xxxx.z112761 call on xxxx.m15582 runs only for its effects, since its result is
		/// discarded after forceAllSolutions. The returned value comes from calling xxxx.z112763
		/// with two arguments. The first is the result of xxxx.z112779 applied to the first matched
		/// argument, bound as xxxx.z112773. The second is the constant xxxxx.z115069, which is used
		/// directly rather than looked up.
		/// </summary>
		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15582).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115069.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Length() must be exactly 2. For (a b) the frame gains xxxx.z112773 = a and then
		/// xxxx.m12774 = b, each taken from car before stepping to cdr. Any other count returns
		/// KStream.theEmptyStream with no bindings.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
