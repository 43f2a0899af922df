using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using TypeStrings = Zenletia.Evaluator.Types.Primitives;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	/// <summary>
	/// Atoms of this module that no other holder declares: the values the array type
	/// (PairTypeConstructor) gives its state instead of asking the symbol table, taken from the
	/// module's name list (Evaluator/Types' Primitives), whose atoms no other form of the module
	/// uses. Thin evidence, by kind only: a handle and a parent are numbers (st+inherits? turns a
	/// type's handle into a string with number->string; the front end answers a parent as a
	/// handle), a path and a complete name strings. The handle is -1, no entry of its own (the
	/// symbol-table rules ask an array's element type for its handle, JLCA/Closures5
	/// RelationClosure2.AddTypeForVar, and the table's "Array~" type for its members,
	/// JLCA/LogicRules ListOperatorAtom), the parent 0, the front end's answer for none, the
	/// complete name the list's "[]" and the path its empty string; nothing shows which is which.
	/// </summary>
	public partial class Primitives
	{
		public static StringAtom m24486 = TypeStrings.EMPTY_DASHString;
		public static StringAtom m25060 = TypeStrings.STRING_DASHarray_DASHbrakets;
		public static IntegerAtom z124485 = TypeStrings.INT_ZERO;
		public static IntegerAtom z125059 = TypeStrings.INT__DASH1;
	}
}
