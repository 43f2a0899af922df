using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex {
	/// <summary>
	/// Closures 0 to 3 bound under GeneratedCastCs between RuleClosure5 and JoinStream. Their
	/// patterns are not known, so each id answers like a sibling rule whose pattern did not
	/// match: no solution under CallXOperator, so the next GeneratedCastCs clause is tried.
	/// </summary>
	public class ChoiceStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		private int closureid = 0;
		public ChoiceStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			if ((object) exp == (object) SymbolCatalog.CallXOperator) return KStream.theEmptyStream;
			else if ((object) exp is SymbolAtom) return exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((object) exp) == null ? "Out of the language" : ((object) exp).ToString());
		}
	}
}
