/*
 * Registers a rule type and recognises its input form. DefineRuleType declares VjComDirective and
 * binds the given functor to a new RuleConstructor, whose constructor also binds VjComDirective to
 * that instance. match accepts exactly one expression of the form (ComOptionSymbol x) and returns
 * a frame that binds Option to x, the name that RuleClosure2 reads in RunQuery. execbody binds
 * Trans to a RuleClosure2 with closure id 0.
 */
using Zenletia.JLCA.ComInteropRules;
namespace Zenletia.JLCA.ComInteropRules
{
	public class RuleConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.declareType(ComSymbols.VjComDirective);
			return (env.defineVariable(functor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.JLCA.ComInteropRules.RuleConstructor(env, globals))));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(ComSymbols.Trans, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.JLCA.ComInteropRules.RuleClosure2(0, env, globals)));
		}

		/// <summary>
		/// A list of any length other than one returns theEmptyStream, and so does a head that is
		/// not a ComOptionSymbol form.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				return MatchRuleHead(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComSymbols.ComOptionSymbol)), null)))
			{
				return BindRuleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument after ComOptionSymbol. For example, (ComOptionSymbol k)
		/// yields a frame with Option bound to k.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.Option, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Defining VjComDirective on e during construction makes the instance reachable by that
		/// name as soon as it is created.
		/// </summary>
		public RuleConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ComSymbols.ComTransactionSymbol)
		{
			this.env = e;
			this.globals = g;
			this.type = ComSymbols.VjComDirective;
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
	}
}
