/*
 * Registers the one-argument $invalid-number expression type. m18262 declares VjExpression, builds
 * the loader under the $invalid-number name and binds it under the given functor, while the
 * constructor also binds that instance under VjExpression. match binds the single argument as Val.
 */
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
	/// Type constructor of the one-argument $invalid-number form that SpecialFormClosure matches,
	/// binding Val. No closures of its own are known, so its body defines nothing.
	/// </summary>
	public class SequenceLoader : TypeConstructor
	{
		public static Flowable m18262(SymbolAtom functor, Environment env, Globals globals)
		{
			// The type is declared before construction, since the constructor binds VjExpression
			// to the new instance.
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new SequenceLoader(env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Example: (42) matches with Val bound to 42, while () or (1 2) give the empty stream,
			// meaning no match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.Val, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public SequenceLoader(Environment e, Globals g) : base(SymbolNames.DollarInvalidNumber)
		{
			env = e;
			globals = g;
			// The loader records VjExpression as its type and is bound under that name in e as
			// well.
			type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
