/*
 * Turns a captured environment and an id in 0 to 3 into a closure with two behaviors. When the
 * arguments are Compound.nil, apply adjoins the head of PairFrame.nil to the environment and hands
 * off to one of four ApplyChain methods. Each of those methods applies the value found under
 * EmptyRecord.m1970 to z12249 followed by its own placeholder. With other arguments, the
 * expression alone decides the result: the empty stream for the m5848 marker, the symbol itself,
 * or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures2
{
	public class AccessorClosureC : ClosureAtom
	{
		/// <summary>
		/// Only apply reads this id; for example, 2 selects ApplyChainTwo and its list (z12249
		/// z12513).
		/// </summary>
		private int closureid = 0;

		public AccessorClosureC(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Builds the list (z12249 z12519) by consing onto Compound.nil, then applies it with no
		/// expression.
		/// </summary>
		public Flowable ApplyChainOne(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(Compound.consFunc, Placeholder.z12519.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable ApplyChainTwo(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(Compound.consFunc, Placeholder.z12513.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable ApplyChainThree(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(Compound.consFunc, Placeholder.z12509.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable ApplyChainFour(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(Placeholder.z12249.cross(Compound.consFunc, Placeholder.z12505.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// This check runs first, so an out-of-range id returns null even when args is nil.
			if (closureid < 0 || closureid > 3)
			{
				return null;
			}
			if (object.ReferenceEquals(args, Compound.nil))
			{
				Flowable frames = PairFrame.nil;
				Environment extended = env.adjoin((Frame)frames.getHead());
				switch (closureid)
				{
					case 3:
						return ApplyChainOne(extended, globals);
					case 2:
						return ApplyChainTwo(extended, globals);
					case 1:
						return ApplyChainThree(extended, globals);
					default:
						return ApplyChainFour(extended, globals);
				}
			}
			if (object.ReferenceEquals(exp, EmptyRecord.m5848))
			{
				return KStream.theEmptyStream;
			}
			// Symbols pass through unevaluated, and this test comes after the marker test, so the
			// marker maps to the empty stream even if it is a symbol.
			if (exp is SymbolAtom)
			{
				return exp;
			}
			throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		}
	}
}
