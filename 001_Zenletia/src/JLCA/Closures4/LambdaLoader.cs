using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	/// <summary>
	/// Type constructor of $null (no arguments). Its getters are PairListClosure's: 0 the lazy
	/// GetExpType, 2 the lazy GetHandle, 1 the forwarder bound as GetCompleteName (as
	/// SequenceClosure's forwarder is for $parenthesis) and 3 the CalcType that asks
	/// DollarNullType; Trans is SymbolMatchClosure, 0 for Vb7 and 1 for Csharp.
	/// </summary>
	public class LambdaLoader : TypeConstructor
	{
		public static Flowable m18276(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new LambdaLoader(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.Handle, Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.GetExpType, new PairListClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetHandle, new PairListClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.GetCompleteName, new PairListClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.CalcType, new PairListClosure(3, env, globals));
			env.defineVariable(SymbolNames.Trans, new SymbolMatchClosure(0, env, globals));
			env.defineVariable(SymbolNames.Trans, new SymbolMatchClosure(1, env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return PairFrame.nil;
			return KStream.theEmptyStream;
		}

		public LambdaLoader(Environment e, Globals g) : base(SymbolNames.DollarNull)
		{
			env = e;
			globals = g;
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
