using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class Keywords
	{
		/// <summary>
		/// The separator between the class name and the constructor's name in the name SolveRules
		/// hands rename-if-needed (ConditionalClosure.cs): ".", as the other branch of the same if
		/// spells it (m7694, ConditionalClosure 262) and the instance initializer's call does
		/// (ClassNameSeparator, QueryClosure 104).
		/// </summary>
		public static StringAtom NameSeparator = new StringAtom(".");
	}
}
