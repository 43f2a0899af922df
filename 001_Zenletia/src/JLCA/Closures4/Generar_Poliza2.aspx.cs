/*
 * Defines a type constructor form for a Kablok environment and how it matches arguments. Install
 * declares the VjExpression type, then binds the functor to a new form, whose constructor binds
 * VjExpression to that form; execbody runs EnsureStream before reassigning Type and defining
 * Trans.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures4
{
	public class TypeConstructorForm : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new TypeConstructorForm(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			this.EnsureStream(env, globals).forceAllSolutions();
			// Type already exists from EnsureStream and is replaced here by the result of applying
			// the DollarInteger value to an empty argument list.
			env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.DollarInteger).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.Trans, new QueryClosure2(1, env, globals));
			env.defineVariable(SymbolNames.Trans, new QueryClosure2(2, env, globals));
		}
		
		public Flowable EnsureStream(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			return env.defineVariable(SymbolNames.GetExpType, new QueryClosure2(0, env, globals));
		}
		
		/// <summary>
		/// Succeeds only for a one-element argument list, binding Value to that element: (x) binds
		/// Value to x, while () or (x y) give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.Value, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public TypeConstructorForm(Environment e, Globals g) : base(SymbolNames.DollarOctValue)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
