/*
 * Implements a closure that calls runtime functions found in its environment and returns their
 * result. apply binds the arguments to m12756. z117953 then runs clause m17954 and, if it yields a
 * frame, adjoins it and evaluates z117955. m17958 is a fallback with the same shape that yields
 * Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Debug = System.Diagnostics.Debug;
	using Console = System.Console;

	public class com_ms_win32_MIXERCAPS:ClosureAtom
	{
		public com_ms_win32_MIXERCAPS(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the argument list to m12756 in a new environment built from the closure's env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z117953(newenv, globals);
		}
		public Flowable z117953(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// m17954 performs no pattern test and returns PairFrame.nil unchanged, so this branch
			// is taken whenever that frame differs from the empty stream. Globals.FALSE is
			// returned only if both clauses yield the empty stream.
			if ((solution = m17954(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return z117955(env, globals);
			}
			else if ((solution = m17958(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it receives, adding no bindings.
		/// </summary>
		public Flowable m17958(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z117955(Environment env, Globals globals)
		{
			// Calls z112761 with m17956's value as its only argument and forces every solution.
			// The value is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// z112765 is called with an empty argument list, and its result is passed alone to
			// m12764. z112763 then receives that value followed by the constant z117957.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117957).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns the given frame unchanged, so the first clause never adds bindings before
		/// z117955 runs.
		/// </summary>
		public Flowable m17954(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
