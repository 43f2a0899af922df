using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {
	/// <summary>
	/// Type constructor for DotnetNewExpression, which the DotnetAddNames and SolveNewAsStat rules
	/// test the first operand of a Dot or Call form against. It accepts an object creation, a
	/// form whose functor is NewOperator, whatever its operands.
	/// </summary>
	public class ConditionalSequence : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public Flowable MatchNewForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NewOperator) != null) return cframe;
			else return KStream.theEmptyStream;
		}
		public ConditionalSequence(Environment e, Globals g) {
			env = e;
			globals = g;
			type = SymbolCatalog.DotnetNewExpression;
			env.defineVariable(SymbolCatalog.DotnetNewExpression, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			return MatchNewForm(exp, PairFrame.nil, env, globals);
		}
	}
}
