/*
 * Provides a type constructor whose match accepts exactly one argument and binds it as the value.
 * Install declares the VjExpression type and binds a new instance to the given functor. The
 * constructor also registers the instance under VjExpression. execbody defines Type as nil, then
 * sets it to the result of applying the DollarInteger variable to an empty list.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

	namespace Zenletia.JLCA.Closures4
	{
		
		public class UnaryTypeConstructor : TypeConstructor
		{
			public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
			{
				env.declareType(SymbolNames.VjExpression);
				return env.defineVariable(functor, new UnaryTypeConstructor(env, globals));
			}
			
			public override void execbody(Environment env, Globals globals)
			{
				// DeclareSentinel defines Type as nil before the next line replaces that value
				// with the DollarInteger result.
				DeclareSentinel(env, globals).forceAllSolutions();
				env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.DollarInteger).apply(Compound.nil, null, globals)).forceAllSolutions();
				env.defineVariable(SymbolNames.Trans, new SpecialFormAtom(1, env, globals));
				env.defineVariable(SymbolNames.Trans, new SpecialFormAtom(2, env, globals));
			}
			
			public Flowable DeclareSentinel(Environment env, Globals globals)
			{
				((Sexp) (env.defineVariable(SymbolNames.Type, Compound.nil))).forceAllSolutions();
				return (env.defineVariable(SymbolNames.GetExpType, new SpecialFormAtom(0, env, globals)));
			}
			override public Flowable match(Compound exp, Environment env, Globals globals)
			{
				Frame result = PairFrame.nil;
				// Only a one-element list matches: for (x), Value binds to x, while nil or (x y)
				// yields the empty stream.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					result = result.addBinding(new Binding(SymbolNames.Value, exp.car));
					return result;
				}
				else
					return KStream.theEmptyStream;
			}
			
			/// <summary>
			/// The instance is bound under VjExpression here, besides any functor name Install
			/// binds it to.
			/// </summary>
			public UnaryTypeConstructor(Environment e, Globals g):base(SymbolNames.DollarHexValue)
			{
					env = e;
					globals = g;
					type = SymbolNames.VjExpression;
					e.defineVariable(SymbolNames.VjExpression, this);
			}
		}
	}
