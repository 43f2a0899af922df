/*
 * Implements a closure that matches its first argument against a two-argument functor form and, on
 * a match, calls runtime functions from its environment. apply binds the argument list to m12756.
 * z117943 tries z117945 and m17944 first, then falls back to m17948. A matching frame is adjoined
 * before m17946 reads z112773.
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

	public class com_ms_win32_MINMAXINFO_X_ptReserved_y:ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_X_ptReserved_y(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the argument list to m12756 in a new environment built from the closure's env,
		/// then dispatches on it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z117943(newenv, globals);
		}
		public Flowable z117943(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is inspected by either clause.
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// The first clause to return something other than KStream.theEmptyStream decides the
			// result. Globals.FALSE is returned only when neither clause matches.
			if ((solution = z117945(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining must happen first, because m17946 looks up z112773 in the resulting
				// environment.
				env = env.adjoin((Frame) solution.getHead());
				return m17946(env, globals);
			}
			else if ((solution = m17948(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback adds no bindings, and the closure returns Compound.nil.
				env = env.adjoin((Frame) solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged, so this clause succeeds whenever that frame is not
		/// the empty stream. Its caller passes PairFrame.nil.
		/// </summary>
		public Flowable m17948(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m17946(Environment env, Globals globals)
		{
			// Calls z112761 with z117837's value as its only argument, forcing every solution. The
			// result is dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117837).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to two items: z112779 applied to the bound z112773,
			// followed by the constant z117947.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117947).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable z117945(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check yields null unless exp is headed by z112777. On success, the
			// functor's argument list (the cdr) is matched by m17944.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m17944(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m17944(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (f a b) binds z112773 to a and m12774 to b. Any other argument count
			// returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
