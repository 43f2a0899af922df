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
	/// Type constructor of the $type-char form ($type-char expr char), the form RuleAtom and
	/// SpecialFormClosure take apart: it binds Expr and Char. No closures of its own are known, so
	/// its body defines nothing.
	/// </summary>
	public class ApplyLoader : TypeConstructor
	{
		public static Flowable z118239(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new ApplyLoader(env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolNames.Expr, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolNames.Char, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public ApplyLoader(Environment e, Globals g) : base(SymbolNames.DollarTypeChar)
		{
			env = e;
			globals = g;
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
