/*
 * Rewrites a call whose first argument passes the functor check against xxxx.m5258 and carries
 * exactly two arguments. apply binds the argument list under xxxx.m5224. ApplyRules matches the
 * list's head with MatchFunctor, falls back to MatchDefault, and returns Globals.FALSE only if
 * both yield the empty stream. A functor match binds the two arguments as z15255 and z15241 in a
 * frame, which is adjoined to the environment before Rewrite reads z15255 back. Rewrite makes two
 * forced closure calls for their effect, then returns z15231 applied to m5260(z15255) and a
 * constant.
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
	public class com_ms_win32_HELPINFO_cbSize : ClosureAtom
	{
		public com_ms_win32_HELPINFO_cbSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// exp is ignored and matching works on args alone. The environment returned by mmpat holds
		/// the whole argument list under xxxx.m5224.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_00E0 = null;
			env_00E0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return this.ApplyRules(env_00E0, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the argument list is matched against the rules. Any later
			// elements are not looked at.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr_01BF = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_0213 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0265 = PairFrame.nil;
			// The functor rule is tried first. On success, its frame supplies z15255 to Rewrite.
			if ((solution_0213 = this.MatchFunctor(expr_01BF, cframe_0265, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame is what makes the lookup of z15255 in Rewrite
				// resolve to the first argument.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution_0213.getHead());
				return this.Rewrite(env, globals);
			}
			else if ((solution_0213 = this.MatchDefault(expr_01BF, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution_0213.getHead());
				// When the functor rule fails, the default rule yields Compound.nil instead of
				// FALSE.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression by returning the frame it received, with no bindings added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Argument lists are formed by consing values onto Compound.nil with
		/// cross(Compound.consFunc, ...).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Two calls to z15229 are made, with m5664 and then z15665. Their results are
			// discarded, but forceAllSolutions runs them to completion, in this order, before the
			// returned expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5664).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15665).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Builds z15231(m5260(z15255), xxxxx.m1960). The value bound to z15255 becomes m5260's
			// single argument, and m5260's result is consed onto a one-element list holding the
			// constant. For a matched expression with arguments (P Q), this is z15231(m5260(P),
			// m1960).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m1960).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head must pass wfeFunctorCheckExpression against xxxx.m5258, or the empty stream
			// is returned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.MatchArguments(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length() == 2 demands exactly two arguments. One argument or three both fall through
			// to the empty stream.
			if (exp.Length() == 2)
			{
				// The first argument is bound to z15255. exp then advances one cell, so car on the
				// next line gives the second argument, which is bound to z15241.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, ((Flowable) exp.car)));
				exp = ((Compound) exp.cdr);
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
