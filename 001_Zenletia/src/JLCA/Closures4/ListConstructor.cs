/*
 * Type constructor that binds itself under a functor and under VjExpression. When its body runs,
 * it sets up a Type variable and FloatReviewClosure instances with ids 0, 1 and 2, and match
 * accepts one argument and binds it as Value.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures4
{
    public class ListConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjExpression);
			return env.defineVariable(functor, new ListConstructor(env, globals));
		}
		
		/// <summary>
		/// Order matters here: InitializeRoot defines Type before setVariable assigns it the result
		/// of calling DollarDouble with no arguments. Each forceAllSolutions drives its stream
		/// through before the next step.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			InitializeRoot(env, globals).forceAllSolutions();
			env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.DollarDouble).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.ReviewFloatCs, new FloatReviewClosure(1, env, globals));
			env.defineVariable(SymbolNames.Trans, new FloatReviewClosure(2, env, globals));
		}
		
		public Flowable InitializeRoot(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Type, Compound.nil).forceAllSolutions();
			return env.defineVariable(SymbolNames.GetExpType, new FloatReviewClosure(0, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			// A single argument, such as (x), yields a frame binding Value to x; no arguments, or
			// more than one, yield the empty stream.
			if(!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				res = res.addBinding(new Binding(SymbolNames.Value, exp.car));
				return res;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds itself under VjExpression in the given environment, separately from the functor
		/// binding that Install makes.
		/// </summary>
		public ListConstructor(Environment e, Globals g) : base(SymbolNames.DollarFloatValue)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolNames.VjExpression;
			e.defineVariable(SymbolNames.VjExpression, this);
		}
	}
}
