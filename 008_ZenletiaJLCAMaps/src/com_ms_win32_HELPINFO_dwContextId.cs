/*
 * Rewrites a call whose first argument passes the functor check against xxxx.m5258 with exactly
 * two arguments. apply binds the argument list under xxxx.m5224, and ApplyRules tries MatchFunctor
 * before MatchDefault, returning Globals.FALSE only if both yield the empty stream. A match binds
 * the arguments as z15255 and z15241 and adjoins that frame to the environment for Rewrite. It
 * uses the same functor symbol and argument shape as com_ms_win32_HELPINFO_cbSize and differs only
 * in the constant xxxxx.z15685 that Rewrite passes to z15231.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using global::Zenletia.Kablok.Runtime.evaluator;
	using global::Zenletia.Kablok.Runtime.evaluator.environments;
	using global::Zenletia.Kablok.Runtime.evaluator.streams;
	using global::Zenletia.Kablok.Runtime.matcher;
	using global::Zenletia.Kablok.Runtime.parser;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public class com_ms_win32_HELPINFO_dwContextId : ClosureAtom
	{
		public com_ms_win32_HELPINFO_dwContextId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// The exp parameter is unused. mmpat places args under xxxx.m5224 in the environment that
		/// ApplyRules reads.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_00E0 = null;
			env_00E0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return this.ApplyRules(env_00E0, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the head of the bound argument list; only this element is tested by the rules.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr_01BF = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_022E = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0280 = PairFrame.nil;
			// The rules are checked in order. A functor match leads to Rewrite, with the match
			// frame providing z15255 and z15241.
			if ((solution_022E = this.MatchFunctor(expr_01BF, cframe_0280, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution_022E.getHead());
				return this.Rewrite(env, globals);
			}
			else if ((solution_022E = this.MatchDefault(expr_01BF, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution_022E.getHead());
				// The fallback result when the functor rule fails is the empty compound rather
				// than FALSE.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression and returns its frame argument unchanged, so no bindings are
		/// introduced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z15229 is called on one-element lists holding m5664 and then z15665.
			// forceAllSolutions evaluates both calls eagerly, in this order, and their results are
			// dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5664).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15665).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Computes z15231(m5260(z15255), xxxxx.z15685). The first matched argument is looked
			// up through z15255 and wrapped in a one-element list for m5260. For arguments (P Q),
			// this becomes z15231(m5260(P), z15685).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15685).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression against xxxx.m5258 means no match. A
			// non-null result's cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.MatchArguments(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a two-element argument list matches. Any other length returns the empty stream.
			if (exp.Length() == 2)
			{
				// Binds the first argument to z15255. exp then steps to the rest of the list so
				// that the next car is the second argument.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				// The second argument is bound to z15241 in the frame that is returned.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
