/*
 * Defines a closure that the runtime calls with an argument list and that rewrites a one-argument
 * call form. apply binds the arguments under a pattern variable, and MatchClauses takes the head
 * of that binding as the subject and tries its clauses in order. The functor clause accepts a
 * compound only when WfeHelper's functor check passes and exactly one argument follows. The frame
 * binding that argument is adjoined to the environment, and Rewrite then evaluates a chain of
 * closure calls looked up there. Otherwise the result is Compound.nil or Globals.FALSE, depending
 * on what MatchDefault returns.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	
	/// <summary>
	/// Holds no state of its own: every lookup goes through the environment handed to the base
	/// ClosureAtom or through frames adjoined during matching.
	/// </summary>
	public class com_ms_win32_NMTREEVIEW_T_NMTREEVIEW_T : ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_T_NMTREEVIEW_T(Environment env) : base(env)
		{
		}		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// mmpat matches args against the pattern variable and returns the environment in which
			// MatchClauses looks that same key up, so both places must use the same constant.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return MatchClauses(matchEnv, globals);
		}

		public Flowable MatchClauses(Environment env, Globals globals)
		{
			// Only the head of the bound value is taken as the subject to match.
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match = null;
			// Matching starts from the empty frame, so the only extra binding Rewrite can see is
			// the one BindArgument adds.
			Frame frame = PairFrame.nil;

			/* fail thunk, to try other clauses in the FLET */
			if ((match = MatchFunctor(subject, frame, env, globals)) != KStream.theEmptyStream)
			{
				// A successful match returns the frame itself; adjoining its head lets Rewrite's
				// lookups see the bound argument.
				env = env.adjoin((Frame) match.getHead());
				return Rewrite(env, globals);
			}
			else if ((match = MatchDefault(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				// MatchDefault returns the frame it was given, so this branch is taken whenever
				// that frame differs from the empty stream, and it yields Compound.nil without
				// rewriting.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		
		/// <summary>
		/// Ignores the subject and returns the frame unchanged, acting as the catch-all clause.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// The first four statements pass four environment values, one per call, to the same
		/// closure and force every solution while discarding the results; they run in this order
		/// before the returned expression is built. The return nests calls from the inside out:
		/// m18164 with no arguments, its result alone to z118163, that result paired with a
		/// constant and passed to m18162, that result paired with m18192's result and passed to
		/// z118191, and finally that result alone to m18190.
		/// </summary>
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Crossing with consFunc onto Compound.nil wraps one value as a one-element argument
			// list, and forceAllSolutions evaluates the call eagerly.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120763).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20764).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120765).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}

		/// <summary>
		/// WfeHelper returns null when the subject's functor does not match the constant, which
		/// becomes the empty stream; otherwise the argument list (the cdr) goes to BindArgument.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return BindArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: for (f a) it binds a under z118173 and returns the frame,
		/// while (f) or (f a b) return the empty stream so MatchClauses falls through.
		/// </summary>
		public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
	}
}
