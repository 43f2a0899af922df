using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// Rule set of the empty statement ($empty), a vj-statement with no arguments; its Trans
	/// gives no statements.
	/// </summary>
	public class EmptyRules : TypeConstructor
	{
		public EmptyRules(Environment e, Globals g) : base(StatementSymbols.EmptyDeclSymbol)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatementSymbol;
			e.defineVariable(StatementSymbols.VjStatementSymbol, this);
		}

		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.VjStatementSymbol);
			return env.defineVariable(functor, new EmptyRules(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(StatementSymbols.TransSymbol, new MarkerClosure(1, env, globals));
		}

		/// <summary>
		/// Matches only the empty argument list.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}
	}
}
