/*
 * Same shape as ListConstructor but built on DollarChar and ListClosure. Its body defines Type,
 * binds GetExpType to ListClosure id 0, then binds Trans twice, to ids 1 and 2.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures4
{
    public class PairConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new PairConstructor(env, globals));
		}
		
		/// <summary>
		/// InitializeStream defines Type as nil, and only after that is Type reassigned from a
		/// no-argument call of DollarChar. Each forceAllSolutions runs its stream through before
		/// the next step.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			InitializeStream(env, globals).forceAllSolutions();
			env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.DollarChar).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.Trans, new ListClosure(1, env, globals));
			// Binds Trans a second time in the same environment, now to the closure matching
			// Csharp; the first binding matched Vb7.
			env.defineVariable(SymbolNames.Trans, new ListClosure(2, env, globals));
		}
		
		public Flowable InitializeStream(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			return env.defineVariable(SymbolNames.GetExpType, new ListClosure(0, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			// Accepts exactly one argument and binds it as Value, the name the ListClosure bodies
			// look up.
			if(!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Value, exp.car));
				return res;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public PairConstructor(Environment e, Globals g) : base(SymbolNames.DollarCharValue)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
