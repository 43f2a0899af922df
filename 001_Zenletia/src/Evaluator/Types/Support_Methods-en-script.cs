/*
 * Holds two tables of shared constant atoms for the evaluator's type code. Keywords fills each
 * field by calling SymbolTable.getSymbol with the symbol's text, while Primitives builds
 * StringAtom and IntegerAtom values directly with new. Neither class has methods or instance
 * state, so callers read a static field instead of looking a name up or building an atom at each
 * use. Each class's initializers run once, in the order written, when the runtime initializes that
 * class before its first use.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.Types {
	/// <summary>
	/// Field names spell the symbol text by substitution: a leading $ becomes DOLLAR, a leading %
	/// becomes PERCENT, - becomes _DASH, a trailing ? becomes _Q and + becomes _PLUS. Several
	/// fields break this pattern, so check the string argument rather than the field name before
	/// using one.
	/// </summary>
	public class Keywords 
	{
		/// <summary>
		/// Each field is assigned by getSymbol when Keywords is initialized. The fields are not
		/// readonly, so an assignment anywhere else would replace the atom for every later reader.
		/// </summary>
		public static SymbolAtom PARAMS = SymbolTable.getSymbol("params");
		public static SymbolAtom TYPE_NAME = SymbolTable.getSymbol("type-name");
		public static SymbolAtom NULL_Q = SymbolTable.getSymbol("null?");
		public static SymbolAtom REST = SymbolTable.getSymbol("rest");
		/// <summary>
		/// Traced through the spelling rule, PERCENT gives %, null stays as is, _DASH gives - and
		/// type stays as is, so the text is "%null-type".
		/// </summary>
		public static SymbolAtom PERCENTnull_DASHtype = SymbolTable.getSymbol("%null-type");
		public static SymbolAtom VB7_DASHcast_DASHfunction = SymbolTable.getSymbol("vb7-cast-function");
		public static SymbolAtom PERCENTbyte = SymbolTable.getSymbol("%byte");
		public static SymbolAtom PARAMETERS_DASHlist = SymbolTable.getSymbol("parameters-list");
		public static SymbolAtom PERCENTshort = SymbolTable.getSymbol("%short");
		public static SymbolAtom GET_DASHpath = SymbolTable.getSymbol("get-path");
		/// <summary>
		/// ST_PLUS spells "st+", so this field holds "st+get-path", while GET_DASHpath holds
		/// "get-path"; they are two different symbols.
		/// </summary>
		public static SymbolAtom ST_PLUSget_DASHpath = SymbolTable.getSymbol("st+get-path");
		public static SymbolAtom IS_DASHFROM_DASHUSER_Q = SymbolTable.getSymbol("is-from-user?");
		public static SymbolAtom SET_DASHparameters_DASHlist = SymbolTable.getSymbol("set-parameters-list");
		public static SymbolAtom PERCENTboolean = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom PERCENTunresolved = SymbolTable.getSymbol("%unresolved");
		public static SymbolAtom DOLLARunresolved = SymbolTable.getSymbol("$unresolved");
		public static SymbolAtom VJ_DASHtype = SymbolTable.getSymbol("vj-type");
		/// <summary>
		/// Follows the same rule as the other ST_PLUS fields: ST_PLUS gives "st+" and the trailing
		/// _Q gives "?", giving "st+is-from-user?".
		/// </summary>
		public static SymbolAtom ST_PLUSis_DASHfrom_DASHuser_Q = SymbolTable.getSymbol("st+is-from-user?");
		public static SymbolAtom EXPRESSION_DASHname = SymbolTable.getSymbol("expression-name");
		public static SymbolAtom ST_PLUSget_DASHparent = SymbolTable.getSymbol("st+get-parent");
		public static SymbolAtom PERCENTinteger = SymbolTable.getSymbol("%integer");
		public static SymbolAtom PERCENTarray = SymbolTable.getSymbol("%array");
		/// <summary>
		/// Operator symbols spell the operator as a word: "$+" is DOLLARPLUS, "$*" is DOLLARMULT,
		/// "$/" is DOLLARDIV and "$%" is DOLLARPERCENT. Here the PERCENT suffix stands for the %
		/// operator, not for a leading %.
		/// </summary>
		public static SymbolAtom DOLLARPLUS = SymbolTable.getSymbol("$+");
		/// <summary>
		/// The text is "$&lt;&lt;" and DOLLARright_DASHshift holds "$&gt;&gt;"; these names spell
		/// out the operator instead of encoding its characters.
		/// </summary>
		public static SymbolAtom DOLLARleft_DASHshift = SymbolTable.getSymbol("$<<");
		public static SymbolAtom GET_DASHparent = SymbolTable.getSymbol("get-parent");
		public static SymbolAtom DOLLARMULT = SymbolTable.getSymbol("$*");
		public static SymbolAtom DOLLARDIV = SymbolTable.getSymbol("$/");
		public static SymbolAtom DOLLARboolean = SymbolTable.getSymbol("$boolean");
		public static SymbolAtom DOLLARPERCENT = SymbolTable.getSymbol("$%");
		public static SymbolAtom DOLLARright_DASHshift = SymbolTable.getSymbol("$>>");
		public static SymbolAtom DOLLARand = SymbolTable.getSymbol("$and");
		public static SymbolAtom DOLLARor = SymbolTable.getSymbol("$or");
		/// <summary>
		/// DOLLARNOT holds "$!" and DOLLARDIFF holds "$!=", so the two texts differ only by the
		/// trailing =.
		/// </summary>
		public static SymbolAtom DOLLARNOT = SymbolTable.getSymbol("$!");
		public static SymbolAtom PARENT = SymbolTable.getSymbol("parent");
		public static SymbolAtom DOLLARchar_DASHvalue = SymbolTable.getSymbol("$char-value");
		public static SymbolAtom DOLLARequal_DASHbit_DASHand = SymbolTable.getSymbol("$equal-bit-and");
		public static SymbolAtom DOLLARbit_DASHor = SymbolTable.getSymbol("$bit-or");
		public static SymbolAtom DOLLARequal_DASHbit_DASHor = SymbolTable.getSymbol("$equal-bit-or");
		public static SymbolAtom DOLLARbit_DASHxor = SymbolTable.getSymbol("$bit-xor");
		public static SymbolAtom DOLLARequal_DASHbit_DASHxor = SymbolTable.getSymbol("$equal-bit-xor");
		public static SymbolAtom DOLLARbit_DASHnot = SymbolTable.getSymbol("$bit-not");
		/// <summary>
		/// The comparison symbols are scattered through the class: DOLLARleq is "$&lt;=", DOLLARGT
		/// is "$&gt;", DOLLARgeq is "$&gt;=" and DOLLARLT is "$&lt;". Search by text rather than by
		/// position.
		/// </summary>
		public static SymbolAtom DOLLARleq = SymbolTable.getSymbol("$<=");
		public static SymbolAtom DOLLARGT = SymbolTable.getSymbol("$>");
		public static SymbolAtom DOLLARgeq = SymbolTable.getSymbol("$>=");
		public static SymbolAtom DOLLARhex_DASHvalue = SymbolTable.getSymbol("$hex-value");
		public static SymbolAtom DOLLARDIFF = SymbolTable.getSymbol("$!=");
		/// <summary>
		/// DOLLAREQ holds "$==", with two equals signs, and is distinct from every "$equal-bit-..."
		/// symbol.
		/// </summary>
		public static SymbolAtom DOLLAREQ = SymbolTable.getSymbol("$==");
		public static SymbolAtom TL = SymbolTable.getSymbol("tl");
		public static SymbolAtom PERCENTlong = SymbolTable.getSymbol("%long");
		public static SymbolAtom DOLLARLT = SymbolTable.getSymbol("$<");
		public static SymbolAtom DOLLARdouble = SymbolTable.getSymbol("$double");
		public static SymbolAtom CALC_DASHhandle = SymbolTable.getSymbol("calc-handle");
		/// <summary>
		/// The bare type words are separate symbols from their prefixed forms. For example
		/// "integer", "$integer" and "%integer" are held by INTEGER, DOLLARinteger and
		/// PERCENTinteger respectively.
		/// </summary>
		public static SymbolAtom INTEGER = SymbolTable.getSymbol("integer");
		public static SymbolAtom LONG = SymbolTable.getSymbol("long");
		public static SymbolAtom SELF = SymbolTable.getSymbol("self");
		public static SymbolAtom TYPE = SymbolTable.getSymbol("type");
		public static SymbolAtom BOOLEAN = SymbolTable.getSymbol("boolean");
		public static SymbolAtom DOLLARconstructor = SymbolTable.getSymbol("$constructor");
		public static SymbolAtom NULL_DASHtype = SymbolTable.getSymbol("null-type");
		public static SymbolAtom DOLLARchar = SymbolTable.getSymbol("$char");
		public static SymbolAtom VJ_DASHconstant = SymbolTable.getSymbol("vj-constant");
		public static SymbolAtom SET_DASHcontext_DASHclassification = SymbolTable.getSymbol("set-context-classification");
		public static SymbolAtom VALUE = SymbolTable.getSymbol("value");
		public static SymbolAtom SEGMENT = SymbolTable.getSymbol("segment");
		public static SymbolAtom NUMBER_Q = SymbolTable.getSymbol("number?");
		public static SymbolAtom GET_DASHhandle = SymbolTable.getSymbol("get-handle");
		public static SymbolAtom DIMENSIONS = SymbolTable.getSymbol("dimensions");
		public static SymbolAtom VJ_DASHreference = SymbolTable.getSymbol("vj-reference");
		public static SymbolAtom COMPLETE_DASHname = SymbolTable.getSymbol("complete-name");
		public static SymbolAtom DOLLARMINUS = SymbolTable.getSymbol("$-");
		public static SymbolAtom TEMP = SymbolTable.getSymbol("temp");
		public static SymbolAtom DOLLARtype_DASHchar = SymbolTable.getSymbol("$type-char");
		public static SymbolAtom DOLLARparenthesis = SymbolTable.getSymbol("$parenthesis");
		public static SymbolAtom VB7 = SymbolTable.getSymbol("vb7");
		public static SymbolAtom ARROW = SymbolTable.getSymbol("->");
		public static SymbolAtom DOLLARoct_DASHvalue = SymbolTable.getSymbol("$oct-value");
		public static SymbolAtom DOLLARfloat_DASHvalue = SymbolTable.getSymbol("$float-value");
		public static SymbolAtom VOID = SymbolTable.getSymbol("void");
		public static SymbolAtom GET_DASHexp_DASHtype = SymbolTable.getSymbol("get-exp-type");
		public static SymbolAtom VJ_DASHprimitive_DASHtype = SymbolTable.getSymbol("vj-primitive-type");
		public static SymbolAtom CSHARP = SymbolTable.getSymbol("csharp");
		public static SymbolAtom DOLLARfloat = SymbolTable.getSymbol("$float");
		public static SymbolAtom HANDLE = SymbolTable.getSymbol("handle");
		public static SymbolAtom PATH = SymbolTable.getSymbol("path");
		public static SymbolAtom FROM_DASHuser_Q = SymbolTable.getSymbol("from-user?");
		public static SymbolAtom CONTEXT_DASHclassification = SymbolTable.getSymbol("context-classification");
		public static SymbolAtom PERCENTvoid = SymbolTable.getSymbol("%void");
		public static SymbolAtom GET_DASHcomplete_DASHname = SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom UNRESOLVED = SymbolTable.getSymbol("unresolved");
		public static SymbolAtom BYTE = SymbolTable.getSymbol("byte");
		public static SymbolAtom SHORT = SymbolTable.getSymbol("short");
		public static SymbolAtom STRING_Q = SymbolTable.getSymbol("string?");
		public static SymbolAtom CALLXOPERATOR = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom FLOAT = SymbolTable.getSymbol("float");
		public static SymbolAtom DOUBLE = SymbolTable.getSymbol("double");
		/// <summary>
		/// The name puts TYPE first, but the text is "a-type", with the words in the opposite order
		/// from what the spelling rule gives.
		/// </summary>
		public static SymbolAtom TYPE_DASHa = SymbolTable.getSymbol("a-type");
		public static SymbolAtom CHAR = SymbolTable.getSymbol("char");
		/// <summary>
		/// The text is the single letter "x"; the VARIABLE part of the name does not appear in it.
		/// </summary>
		public static SymbolAtom VARIABLE_DASHx = SymbolTable.getSymbol("x");
		public static SymbolAtom ST_PLUSget_DASHcomplete_DASHname = SymbolTable.getSymbol("st+get-complete-name");
		public static SymbolAtom PERCENTsbyte = SymbolTable.getSymbol("%sbyte");
		/// <summary>
		/// DOLLARbracket holds "$array", not a bracket character. It is also a different symbol
		/// from PERCENTarray, which holds "%array".
		/// </summary>
		public static SymbolAtom DOLLARbracket = SymbolTable.getSymbol("$array");
		public static SymbolAtom PERCENTfloat = SymbolTable.getSymbol("%float");
		public static SymbolAtom PERCENTdouble = SymbolTable.getSymbol("%double");
		public static SymbolAtom PERCENTchar = SymbolTable.getSymbol("%char");
		public static SymbolAtom DOLLARNull = SymbolTable.getSymbol("$null");
		public static SymbolAtom DOLLARnull_DASHtype = SymbolTable.getSymbol("$null-type");
		/// <summary>
		/// DOLLARbraces holds "${}", the only text in this class that contains brace characters.
		/// </summary>
		public static SymbolAtom DOLLARbraces = SymbolTable.getSymbol("${}");
		public static SymbolAtom BOOLEAN_Q = SymbolTable.getSymbol("boolean?");
		public static SymbolAtom DOLLARvoid = SymbolTable.getSymbol("$void");
		public static SymbolAtom DOLLARbyte = SymbolTable.getSymbol("$byte");
		public static SymbolAtom DOLLARshort = SymbolTable.getSymbol("$short");
		public static SymbolAtom DOLLARinteger = SymbolTable.getSymbol("$integer");
		public static SymbolAtom DOLLARlong = SymbolTable.getSymbol("$long");
		public static SymbolAtom CALC_DASHtype = SymbolTable.getSymbol("calc-type");
		public static SymbolAtom DOLLARbit_DASHand = SymbolTable.getSymbol("$bit-and");
		public static SymbolAtom VJ_DASHconstant_DASHexpression = SymbolTable.getSymbol("vj-constant-expression");
		public static SymbolAtom DOLLARchar_DASHoct = SymbolTable.getSymbol("$char-oct");
		public static SymbolAtom DOLLARchar_DASHhex = SymbolTable.getSymbol("$char-hex");
		public static SymbolAtom TRANS = SymbolTable.getSymbol("trans");
	}
	/// <summary>
	/// Unlike Keywords, Primitives does not go through SymbolTable. Each field is a StringAtom or
	/// IntegerAtom built by its constructor when Primitives is initialized, and every reader then
	/// shares that one instance.
	/// </summary>
	public class Primitives 
	{
		/// <summary>
		/// The texts of the C-prefixed fields match the Visual Basic conversion function names. The
		/// field name does not always match its text, so read the string argument.
		/// </summary>
		public static StringAtom CBool_DASHfunction = new StringAtom("CBool");
		public static StringAtom CDbl_DASHfunction = new StringAtom("CDbl");
		/// <summary>
		/// INT_ZERO holds 0 and INT__DASH1 holds -1. The double underscore in that name comes from
		/// the _DASH spelling of the minus sign placed after INT_.
		/// </summary>
		public static IntegerAtom INT_ZERO = new IntegerAtom(0);
		public static StringAtom charString_DASHtype = new StringAtom("char");
		/// <summary>
		/// Holds "~unresolved" as a StringAtom. It differs in both text and atom type from
		/// Keywords.UNRESOLVED, PERCENTunresolved and DOLLARunresolved, which hold "unresolved",
		/// "%unresolved" and "$unresolved".
		/// </summary>
		public static StringAtom VAR_DASHunresolved = new StringAtom("~unresolved");
		public static StringAtom CByte_DASHfunction = new StringAtom("CByte");
		public static IntegerAtom INT__DASH1 = new IntegerAtom(-1);
		public static StringAtom byteString_DASHtype = new StringAtom("byte");
		public static StringAtom STRING_DASHarray_DASHbrakets = new StringAtom("[]");
		public static StringAtom EMPTY_DASHString = new StringAtom("");
		public static StringAtom CInt_DASHfunction = new StringAtom("CInt");
		public static StringAtom CChar_DASHfunction = new StringAtom("CChar");
		/// <summary>
		/// The name says Single, but the text is "CSng"; CLong_DASHfunction likewise holds "CLng".
		/// </summary>
		public static StringAtom CSingle_DASHfunction = new StringAtom("CSng");
		public static StringAtom shortString_DASHtype = new StringAtom("short");
		/// <summary>
		/// Holds "null-type", the same text as Keywords.NULL_DASHtype, but as a StringAtom rather
		/// than a SymbolAtom.
		/// </summary>
		public static StringAtom nullString_DASHtype__DASHid = new StringAtom("null-type");
		/// <summary>
		/// The type-word strings use the short spelling "int", while Keywords.INTEGER holds
		/// "integer". The two spellings therefore cannot be swapped for each other by text.
		/// </summary>
		public static StringAtom intString_DASHtype = new StringAtom("int");
		public static StringAtom CLong_DASHfunction = new StringAtom("CLng");
		public static StringAtom longString_DASHtype = new StringAtom("long");
		public static StringAtom floatString_DASHtype = new StringAtom("float");
		/// <summary>
		/// Holds "boolean", the same word Keywords.BOOLEAN holds, but as a StringAtom rather than a
		/// symbol.
		/// </summary>
		public static StringAtom booleanString_DASHtype = new StringAtom("boolean");
		public static StringAtom CShort_DASHfunction = new StringAtom("CShort");
		public static StringAtom voidString_DASHtype = new StringAtom("void");
		public static StringAtom doubleString_DASHtype = new StringAtom("double");
	}
}
