/*
 * Implements a closure whose behavior is chosen by the integer id given at construction: id 2
 * takes exactly one argument, and ids 1 and 0 take none. apply binds any argument in a new frame
 * and adjoins it to the captured environment. It then evaluates the body for that id through
 * procedures looked up by symbol there. When the argument count is wrong, apply falls back on its
 * exp parameter instead. ifmethod holds the two branch bodies, labels 3401 and 3402, which
 * FlatMapSymbols reaches through an ifinternalfunction; they read and update the TypeToken
 * variable.
 */
namespace Zenletia.JLCA.Evaluation
{

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;

	public class ProcedureClosure : ClosureAtom
	{
		/// <summary>Computacion imperativa </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Label 3401 returns the current value of TypeToken. Label 3402 replaces that value
			// with the result of calling CalcType with no arguments and returns what setVariable
			// yields. Any other label returns null.
			switch (label)
			{

				case 3401:
					result = env.lookupVariable(Symbols.TypeToken);
					break;

				case 3402:
					result = env.setVariable(Symbols.TypeToken, env.lookupVariable(Symbols.CalcType).apply(Compound.nil, null, globals));
					break;
			}
			return result;
		}

		public virtual Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{

			Frame framegen = PairFrame.nil;

			// Only a one-element list binds, with its element bound to Tl; nil, or two or more
			// elements, gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				framegen = framegen.addBinding(new Binding(Symbols.Tl, (Flowable) exp.car));
				return framegen;
			}
			return KStream.theEmptyStream;
		}

		public virtual Flowable CrossConsPairs(Environment env, Globals globals)
		{

			return env.lookupVariable(Symbols.JokerOperator).apply(env.lookupVariable(Symbols.ArrowToken).apply(env.lookupVariable(Symbols.Expression).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
		}

		public virtual Flowable CrossWithNil(Environment env, Globals globals)
		{

			return env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Expression).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
		}

		public virtual Flowable FlatMapSymbols(Environment env, Globals globals)
		{

			// Applies IsNull to a one-element list holding TypeToken's value, then feeds each
			// result into ifmethod through labels 3402 and 3401.
			return env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.TypeToken).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).flatmap(new ifinternalfunction(3402, 3401, this, env, globals));
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable gen = null;

			// An id other than 0, 1 or 2 leaves both gen and result null, so apply returns null
			// without reaching the fallback below.
			switch (closureid)
			{

				case 2:
					gen = BindSingleArgument(args, env, globals);
					if (gen != KStream.theEmptyStream)
					{
						Frame arg = (Frame) gen.getHead();
						result = CrossConsPairs(env.adjoin(arg), globals);
					}
					break;

				case 1:
					if (args == Compound.nil)
					{
						gen = PairFrame.nil;
						result = CrossWithNil(env.adjoin((Frame) gen.getHead()), globals);
					}
					else
					{
						gen = KStream.theEmptyStream;
					}
					break;

				case 0:
					if (args == Compound.nil)
					{
						gen = PairFrame.nil;
						result = FlatMapSymbols(env.adjoin((Frame) gen.getHead()), globals);
					}
					else
					{
						gen = KStream.theEmptyStream;
					}
					break;
			}

			// On arity failure, CallXOperator yields the empty stream, any other symbol is
			// returned as is, and anything else, null included, raises UnknownErrorException.
			if (gen == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
				}
			}

			return result;
		}

		private int closureid = 0;

		public ProcedureClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
	} // class
}
