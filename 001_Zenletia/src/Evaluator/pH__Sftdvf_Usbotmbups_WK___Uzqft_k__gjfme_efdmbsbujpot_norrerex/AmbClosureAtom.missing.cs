using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
/// <summary>
/// Continuation targets named by call for the modifier pattern of MatchModifierHead: a Head
/// segment, one modifier, then Rest.
/// </summary>
public partial class AmbClosureAtom : ClosureAtom {
	/// <summary>Label 9: the next split of MatchModifierHead.</summary>
	public Flowable z111203(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return MatchModifierHead(exp, iseg, cframe, env, globals);
}
	/// <summary>Label 8: after the modifier of MatchModifierElement, Rest takes the remaining list.</summary>
	public Flowable m11204(Compound exp, Frame cframe, Environment env, Globals globals)
{return MatchRestSegment(exp, cframe, env, globals);
}
	/// <summary>
	/// Labels 7, 6 and 5: the modifiers MatchModifier defers after the public form, in the order
	/// they are declared (protected, array modifier, private).
	/// </summary>
	public Flowable m11220(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchProtected(exp, cframe, env, globals);
}
	public Flowable z111221(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchArrayModifier(exp, cframe, env, globals);
}
	public Flowable m11222(Sexp exp, Frame cframe, Environment env, Globals globals)
{return MatchPrivate(exp, cframe, env, globals);
}
}
}
