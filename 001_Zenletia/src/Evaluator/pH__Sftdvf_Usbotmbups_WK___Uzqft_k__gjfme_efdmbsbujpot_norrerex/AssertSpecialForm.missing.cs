using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
public partial class AssertSpecialForm : ClosureAtom {
	/// <summary>
	/// The operands after the new-array functor form the trailing segment of the pattern that
	/// CheckResult tests; any operand list, empty included, matches. CheckResult answers TRUE
	/// without reading a binding, so none is made.
	/// </summary>
	public Flowable BindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
		return cframe;
	}
}
}
