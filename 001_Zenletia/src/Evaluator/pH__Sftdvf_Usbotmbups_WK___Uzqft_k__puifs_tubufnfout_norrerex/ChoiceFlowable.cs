using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// The closures of the finally clause ($finally block), which PatternTypeConstructor binds
	/// (0 set-embedded-comments, 1 get-embedded-comments, 2 trans) and no file held. Written
	/// for this project from its callers and its neighbours: 0 and 1 are the setter and getter
	/// every statement rule of this module has (ScopedBindingClosure, PhaseStream, RuleClosure);
	/// 2 is built as the catch rule beside it (RuleClosure.ExecuteRuleBody): the clause's tag
	/// (%finally, the one tag of the holder named for it), its translated block and its embedded
	/// comments. The holder names *inside-finally-clause* and old-inside-finally-clause, and the
	/// loader starts the second as #f: the translation of the block runs with the first set to #t,
	/// its old value kept in the second and given back afterwards, as the switch rule keeps
	/// *current-switch-type* (the flow-control module's IndexedStream.TranslateSwitch). The trans
	/// takes the language alone, either one: nothing shows a form of its own for either.
	/// </summary>
	public class ChoiceFlowable : ClosureAtom
	{
		private int closureid = 0;

		public ChoiceFlowable(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable reval = null;
			Flowable cf = null;
			switch (closureid)
			{
				case 2: cf = BindSingleArgument(args, StatementSymbols.TlSymbol, env, globals);
					if (cf != KStream.theEmptyStream)
						reval = TranslateFinally(env.adjoin((Frame)cf.getHead()), globals);
					break;
				case 1: if (args == Compound.nil)
					{
						cf = PairFrame.nil;
						reval = env.adjoin((Frame)cf.getHead()).lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
					}
					else
						cf = KStream.theEmptyStream;
					break;
				case 0: cf = BindSingleArgument(args, StatementSymbols.CommentsSymbol, env, globals);
					if (cf != KStream.theEmptyStream)
					{
						Environment nenv = env.adjoin((Frame)cf.getHead());
						nenv.setVariable(StatementSymbols.EmbeddedCommentsSymbol, nenv.lookupVariable(StatementSymbols.CommentsSymbol)).forceAllSolutions();
						reval = nenv.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
					}
					break;
			}
			if (cf == KStream.theEmptyStream)
			{
				if (exp == StatementSymbols.CallXOperatorSymbol)
					reval = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					reval = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return reval;
		}

		/// <summary>
		/// Exactly one argument, bound to the given name.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, SymbolAtom name, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return PairFrame.nil.addBinding(new Binding(name, exp.car));
			return KStream.theEmptyStream;
		}

		public Flowable TranslateFinally(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.OldInsideFinallyClauseSymbol, env.lookupVariable(StatementSymbols.InsideFinallyClauseSymbol)).forceAllSolutions();
			env.setVariable(StatementSymbols.InsideFinallyClauseSymbol, Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.ResultSymbol, env.lookupVariable(StatementSymbols.FinallyMarkerSymbol).apply(env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.BlockSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.GetEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			env.setVariable(StatementSymbols.InsideFinallyClauseSymbol, env.lookupVariable(StatementSymbols.OldInsideFinallyClauseSymbol)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.ResultSymbol);
		}
	}
}
