/*
 * Rewrites a call whose first argument passes the functor check against xxxx.m5244 and carries
 * exactly one argument. apply binds the incoming argument list under xxxx.m5224. ApplyRules takes
 * the head of that list and tries MatchFunctor first, then MatchDefault. On a functor match, the
 * single argument is bound as z15241 in a frame, the frame is adjoined to the environment, and
 * Rewrite builds the result from closures looked up there. MatchFunctor and MatchArguments share
 * one convention: they return a Frame on success and KStream.theEmptyStream on failure.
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
	public class com_ms_win32_HELPINFO_HELPINFO : ClosureAtom
	{
		public com_ms_win32_HELPINFO_HELPINFO(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Only args drives the match; exp is not read. MUtils.mmpat is given the symbol
		/// xxxx.m5224, args and the closure's own env, and ApplyRules reads m5224 back from the
		/// environment it returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env_00E0 = null;
			env_00E0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return this.ApplyRules(env_00E0, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the bound argument list, so only that element is
			// matched. For args (E X), expr is E and X is never inspected.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr_01BF = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution_022E = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_0280 = PairFrame.nil;
			// The rules are tried in a fixed order, and the first one that does not yield the
			// empty stream wins. Globals.FALSE is returned only when both MatchFunctor and
			// MatchDefault fail.
			if ((solution_022E = this.MatchFunctor(expr_01BF, cframe_0280, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the solution is the Frame built by MatchArguments. Adjoining it lets
				// lookups made in Rewrite see the binding for z15241.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution_022E.getHead());
				return this.Rewrite(env, globals);
			}
			else if ((solution_022E = this.MatchDefault(expr_01BF, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution_022E.getHead());
				// When the functor rule fails and the default rule matches, the result is the
				// empty compound Compound.nil, not FALSE.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by handing back the frame it was given, with no bindings added.
		/// ApplyRules passes PairFrame.nil here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Argument lists are built with cross(Compound.consFunc, tail), which conses a value onto
		/// the tail. A value consed onto Compound.nil gives a one-element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z15229 is applied to m5664 here and to z15665 on the next line, and both results are
			// discarded. forceAllSolutions evaluates each call fully at this point, so both run,
			// in this order, before the return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5664).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15665).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Reading from the innermost call outward gives m5246(z15247(z15231(m5232(z15233()),
			// xxxxx.m5666), m5248())). z15233 and m5248 take no arguments. xxxxx.m5666 is a
			// constant rather than a lookup.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5666).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the check against xxxx.m5244 fails.
			// Otherwise the cdr of the compound it returns is the argument list handed to
			// MatchArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null) return this.MatchArguments(((Compound) ((Compound) exp)).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one argument: the list must be non-empty and its cdr must be
			// Compound.nil, compared by reference. For example, (A) matches, while () and (A B)
			// both give the empty stream.
			if ((object) exp != (object) Compound.nil && ((object) exp.cdr) == ((object) Compound.nil))
			{
				// addBinding's result is reassigned to cframe, and that value is the frame
				// returned to ApplyRules.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, ((Flowable) exp.car)));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
