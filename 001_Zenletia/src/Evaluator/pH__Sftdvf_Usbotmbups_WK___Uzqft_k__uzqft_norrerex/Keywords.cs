using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// Spelled from the module's own name list (Evaluator/Types' Keywords holder) and the roles the
	/// closures give them: the lone message argument of the ignore/store/trans closures (ids 0, 1,
	/// 2) is what the rules send a type (set-context-classification with type-name, as the field
	/// declarations do; trans with the target language, as -> does); the store's list starts as
	/// (segment); the one form whose trans looks at the language is $byte (%byte or %sbyte, the one
	/// primitive target that differs by language); trans answers the %-tag of the form's own type.
	/// The other forms follow the order boolean, void, byte, char, short, int, long, float, double,
	/// null-type, unresolved, which the code does not show. The two-element form is $array (m25066:
	/// the name list's "$array", element type and dimensions as the grammar rules and the
	/// symbol-table rules match it): its fields a-type and dimensions (the name list's; the other
	/// rules that build or match an array call them so, JLCA/LogicRules' $new-array), the message
	/// it sends its element type on creation, type-name (as the field declarations and the
	/// $new-array rules send it), and its state and getters, which are one for one those of the
	/// reference types (JLCA/LogicRules TypeRelation.DefineStorage: type, get-exp-type with
	/// calc-type, handle, complete-name, parent, path, from-user?, context-classification set to
	/// expression-name, parameters-list, get-handle, get-complete-name, get-parent, get-path and
	/// is-from-user? with their st+ questions, in the same order and with the same closure ids).
	/// The fields still named by their own number are not on a job's path.
	/// </summary>
	public partial class Keywords
	{
		public static SymbolAtom m24276 = SymbolTable.getSymbol("x");
		public static SymbolAtom m24282 = SymbolTable.getSymbol("string?");
		public static SymbolAtom m24296 = SymbolTable.getSymbol("m24296");
		public static SymbolAtom m24300 = SymbolTable.getSymbol("m24300");
		public static SymbolAtom m24304 = SymbolTable.getSymbol("m24304");
		public static SymbolAtom m24308 = SymbolTable.getSymbol("m24308");
		public static SymbolAtom m24312 = SymbolTable.getSymbol("m24312");
		public static SymbolAtom m24316 = SymbolTable.getSymbol("m24316");
		public static SymbolAtom m24320 = SymbolTable.getSymbol("m24320");
		public static SymbolAtom m24340 = SymbolTable.getSymbol("vj-constant");
		public static SymbolAtom m24346 = SymbolTable.getSymbol("m24346");
		public static SymbolAtom m24348 = SymbolTable.getSymbol("m24348");
		public static SymbolAtom m24350 = SymbolTable.getSymbol("m24350");
		public static SymbolAtom m24352 = SymbolTable.getSymbol("m24352");
		public static SymbolAtom m24354 = SymbolTable.getSymbol("m24354");
		public static SymbolAtom m24356 = SymbolTable.getSymbol("m24356");
		public static SymbolAtom m24358 = SymbolTable.getSymbol("m24358");
		public static SymbolAtom m24360 = SymbolTable.getSymbol("m24360");
		public static SymbolAtom m24362 = SymbolTable.getSymbol("m24362");
		public static SymbolAtom m24364 = SymbolTable.getSymbol("m24364");
		public static SymbolAtom m24366 = SymbolTable.getSymbol("m24366");
		public static SymbolAtom m24368 = SymbolTable.getSymbol("m24368");
		public static SymbolAtom m24400 = SymbolTable.getSymbol("vj-constant-expression");
		public static SymbolAtom m24424 = SymbolTable.getSymbol("get-exp-type");
		public static SymbolAtom m24428 = SymbolTable.getSymbol("null?");
		public static SymbolAtom m24430 = SymbolTable.getSymbol("handle");
		public static SymbolAtom m24432 = SymbolTable.getSymbol("parent");
		public static SymbolAtom m24434 = SymbolTable.getSymbol("from-user?");
		public static SymbolAtom m24436 = SymbolTable.getSymbol("expression-name");
		public static SymbolAtom m24438 = SymbolTable.getSymbol("segment");
		public static SymbolAtom m24442 = SymbolTable.getSymbol("temp");
		public static SymbolAtom m24446 = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom m24454 = SymbolTable.getSymbol("get-parent");
		public static SymbolAtom m24460 = SymbolTable.getSymbol("get-path");
		public static SymbolAtom m24466 = SymbolTable.getSymbol("is-from-user?");
		public static SymbolAtom m24474 = SymbolTable.getSymbol("set-context-classification");
		public static SymbolAtom m24478 = SymbolTable.getSymbol("m24478");
		public static SymbolAtom m24484 = SymbolTable.getSymbol("self");
		public static SymbolAtom m24494 = SymbolTable.getSymbol("m24494");
		public static SymbolAtom m24594 = SymbolTable.getSymbol("%byte");
		public static SymbolAtom m24604 = SymbolTable.getSymbol("csharp");
		public static SymbolAtom m24656 = SymbolTable.getSymbol("$char");
		public static SymbolAtom m24758 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m24860 = SymbolTable.getSymbol("$float");
		public static SymbolAtom m24908 = SymbolTable.getSymbol("%double");
		public static SymbolAtom m24962 = SymbolTable.getSymbol("$null-type");
		public static SymbolAtom m25012 = SymbolTable.getSymbol("$unresolved");
		public static SymbolAtom m25020 = SymbolTable.getSymbol("a-type");
		public static SymbolAtom m25022 = SymbolTable.getSymbol("type-name");
		public static SymbolAtom m25066 = SymbolTable.getSymbol("$array");
		public static SymbolAtom m25078 = SymbolTable.getSymbol("$constructor");
		public static SymbolAtom m25080 = SymbolTable.getSymbol("vj-type");
		public static SymbolAtom z124277 = SymbolTable.getSymbol("number?");
		public static SymbolAtom z124287 = SymbolTable.getSymbol("boolean?");
		public static SymbolAtom z124293 = SymbolTable.getSymbol("z124293");
		public static SymbolAtom z124323 = SymbolTable.getSymbol("$null");
		public static SymbolAtom z124345 = SymbolTable.getSymbol("z124345");
		public static SymbolAtom z124347 = SymbolTable.getSymbol("z124347");
		public static SymbolAtom z124349 = SymbolTable.getSymbol("z124349");
		public static SymbolAtom z124351 = SymbolTable.getSymbol("z124351");
		public static SymbolAtom z124353 = SymbolTable.getSymbol("z124353");
		public static SymbolAtom z124355 = SymbolTable.getSymbol("z124355");
		public static SymbolAtom z124357 = SymbolTable.getSymbol("z124357");
		public static SymbolAtom z124359 = SymbolTable.getSymbol("z124359");
		public static SymbolAtom z124361 = SymbolTable.getSymbol("z124361");
		public static SymbolAtom z124363 = SymbolTable.getSymbol("z124363");
		public static SymbolAtom z124365 = SymbolTable.getSymbol("z124365");
		public static SymbolAtom z124367 = SymbolTable.getSymbol("z124367");
		public static SymbolAtom z124369 = SymbolTable.getSymbol("z124369");
		public static SymbolAtom z124423 = SymbolTable.getSymbol("type");
		public static SymbolAtom z124427 = SymbolTable.getSymbol("calc-type");
		public static SymbolAtom z124431 = SymbolTable.getSymbol("complete-name");
		public static SymbolAtom z124433 = SymbolTable.getSymbol("path");
		public static SymbolAtom z124435 = SymbolTable.getSymbol("context-classification");
		public static SymbolAtom z124437 = SymbolTable.getSymbol("parameters-list");
		public static SymbolAtom z124439 = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom z124443 = SymbolTable.getSymbol("calc-handle");
		public static SymbolAtom z124451 = SymbolTable.getSymbol("st+get-complete-name");
		public static SymbolAtom z124457 = SymbolTable.getSymbol("st+get-parent");
		public static SymbolAtom z124463 = SymbolTable.getSymbol("st+get-path");
		public static SymbolAtom z124471 = SymbolTable.getSymbol("st+is-from-user?");
		public static SymbolAtom z124479 = SymbolTable.getSymbol("set-parameters-list");
		public static SymbolAtom z124481 = SymbolTable.getSymbol("z124481");
		public static SymbolAtom z124489 = SymbolTable.getSymbol("trans");
		public static SymbolAtom z124491 = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom z124495 = SymbolTable.getSymbol("$boolean");
		public static SymbolAtom z124545 = SymbolTable.getSymbol("$void");
		public static SymbolAtom z124597 = SymbolTable.getSymbol("vb7");
		public static SymbolAtom z124601 = SymbolTable.getSymbol("%sbyte");
		public static SymbolAtom z124605 = SymbolTable.getSymbol("$byte");
		public static SymbolAtom z124707 = SymbolTable.getSymbol("$short");
		public static SymbolAtom z124809 = SymbolTable.getSymbol("$long");
		public static SymbolAtom z124911 = SymbolTable.getSymbol("$double");
		public static SymbolAtom z125009 = SymbolTable.getSymbol("%unresolved");
		public static SymbolAtom z125021 = SymbolTable.getSymbol("dimensions");
		public static SymbolAtom z125079 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom VjPrimitiveType = SymbolTable.getSymbol("vj-primitive-type");
		public static SymbolAtom PercentArray = SymbolTable.getSymbol("%array");
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
	}
}
