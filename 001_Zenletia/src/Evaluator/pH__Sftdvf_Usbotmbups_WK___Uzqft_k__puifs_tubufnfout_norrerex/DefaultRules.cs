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
	/// Rule set of the switch label ($default), a vj-switch-label with no arguments; its Trans
	/// gives (%default).
	/// </summary>
	public class DefaultRules : TypeConstructor
	{
		public DefaultRules(Environment e, Globals g) : base(StatementSymbols.DefaultDeclSymbol)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjSwitchLabelSymbol;
			e.defineVariable(StatementSymbols.VjSwitchLabelSymbol, this);
		}

		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.VjSwitchLabelSymbol);
			return env.defineVariable(functor, new DefaultRules(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(StatementSymbols.TransSymbol, new MarkerClosure(0, env, globals));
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

	/// <summary>
	/// Trans closures of the argument-less statements: id 0 ($default) gives (%default), id 1
	/// ($empty) gives the empty list of statements.
	/// </summary>
	public class MarkerClosure : ClosureAtom
	{
		private int closureid = 0;
		public MarkerClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmpstr = null;
			switch (closureid)
			{
				case 0:
					tmpstr = MatchSingleArgument(args, env, globals);
					if (tmpstr != KStream.theEmptyStream)
						result = env.lookupVariable(StatementSymbols.DefaultMarkerSymbol).apply(Compound.nil, null, globals);
					break;
				case 1:
					tmpstr = MatchSingleArgument(args, env, globals);
					if (tmpstr != KStream.theEmptyStream)
						result = Compound.nil;
					break;
			}
			if (tmpstr == KStream.theEmptyStream)
				if (exp == StatementSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			return result;
		}

		/// <summary>
		/// Trans takes the statement itself as its one argument.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}
	}
}
