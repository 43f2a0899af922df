/*
 * Implements a closure that matches its first argument against a two-argument functor form and, on
 * a match, calls runtime functions held in its environment. apply binds the argument list to
 * m12756. z117933 then tries the functor clause (z117935 followed by m17934) and falls back to
 * m17938. A matching frame is adjoined to the environment before m17936 reads z112773 from it.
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

	public class com_ms_win32_MINMAXINFO_X_ptReserved_x:ClosureAtom
	{
		public com_ms_win32_MINMAXINFO_X_ptReserved_x(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the incoming argument list to the pattern variable m12756 in a new environment
		/// built from the closure's own env, then dispatches on it.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z117933(newenv, globals);
		}
		public Flowable z117933(Environment env, Globals globals)
		{
			// Both clauses examine only the head of the bound argument list; any further arguments
			// are ignored.
			Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and each returns either a frame or
			// KStream.theEmptyStream. The first result that is not empty is used, and
			// Globals.FALSE is returned only when both clauses fail.
			if ((solution = z117935(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The bindings for z112773 and m12774 must be adjoined before m17936 runs, because
				// it looks them up in env.
				env = env.adjoin((Frame) solution.getHead());
				return m17936(env, globals);
			}
			else if ((solution = m17938(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The fallback frame adds no bindings, and the result is the empty list
				// Compound.nil.
				env = env.adjoin((Frame) solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause: it returns the frame it was given unchanged, so it succeeds whenever
		/// that frame is not the empty stream. z117933 passes PairFrame.nil.
		/// </summary>
		public Flowable m17938(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable m17936(Environment env, Globals globals)
		{
			// Applies z112761 to a one-element list holding z117837's value, consed onto
			// Compound.nil. forceAllSolutions runs the result to completion and the value is
			// discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117837).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// Returns z112763 applied to a two-element list: z112779 applied to the bound z112773,
			// followed by the constant z117937.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117937).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		public Flowable z117935(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by the functor z112777.
			// Otherwise the cdr, which holds the functor's arguments, goes to m17934.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m17934(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m17934(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For example, (f a b) binds z112773 to a and
			// m12774 to b, while (f a) or (f a b c) yields the empty stream.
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
