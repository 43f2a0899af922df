/*
 * Matches one expression against the functor xxxx.z112789 and rewrites it by calling closures
 * found in the environment. apply binds the incoming arguments under xxxx.m12756, and Dispatch
 * matches the head of that binding. If there is exactly one argument, it is bound as xxxx.m12774
 * in a frame that is adjoined to the environment before Rewrite runs. If the functor does not
 * match, the MatchAny fallback yields Compound.nil, and Globals.FALSE is returned only when both
 * matchers give KStream.theEmptyStream.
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
	
	
	public class com_ms_win32_MCI_OVLY_WINDOW_PARMS_MCI_OVLY_WINDOW_PARMS:ClosureAtom
	{
		public com_ms_win32_MCI_OVLY_WINDOW_PARMS_MCI_OVLY_WINDOW_PARMS(Environment env):base(env)
		{
		}
		/// <summary>
		/// Dispatch looks up xxxx.m12756 in the environment that MUtils.mmpat returns here, which
		/// is built from args and the base class's env.
		/// </summary>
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
			// The functor match must come first: MatchAny binds nothing and returns the frame it
			// is given, so trying it first would bypass Rewrite whenever PairFrame.nil differs
			// from the empty stream.
			if ((e7 = MatchFunctor(e, initFrame = PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the match stream is the frame from BindArguments, and adjoining it
				// is what lets Rewrite see those bindings.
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
		/// The first call runs only for its effects, since its result is discarded after
		/// forceAllSolutions; the second call's result is what is returned.
		/// </summary>
		public Flowable Rewrite(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m15582).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Read innermost first: xxxx.z112765 is called with no arguments and feeds
			// xxxx.m12764. That result and the constant xxxxx.z115583 (used directly, not looked
			// up) are the arguments of xxxx.z112763, which feeds xxxx.m12792. Finally xxxx.z112791
			// gets that value together with the no-argument result of xxxx.z112793.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115583.cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument, meaning a non-empty list whose cdr is Compound.nil. For
		/// (a) the frame gains xxxx.m12774 = a and is returned as the success value, while () or (a
		/// b) give KStream.theEmptyStream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && ((Compound) exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
