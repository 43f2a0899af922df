using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

// Holders for the NMDAYSTATE, NMHDR, OFNOTIFY, NONCLIENTMETRICS, NMTVKEYDOWN, NMDATETIMEFORMAT and
// NMDATETIMECHANGE rules that name their atoms through MapSymbols.
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.MapSymbols
{
	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Variables
	{
		public static SymbolAtom parametro_jgettint_pname_3309 = SymbolTable.getSymbol("expression");
		public static SymbolAtom valor_jgettint_value = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom pconverttoscreen_vdayStateIndex = SymbolTable.getSymbol("supp-nmdaystate");
		public static SymbolAtom sGETDAYSTATE_0 = SymbolTable.getSymbol("supp-nmhdr");
		public static SymbolAtom cDAYSTATE_0 = SymbolTable.getSymbol("supp-systemtime");
		public static SymbolAtom resultado = SymbolTable.getSymbol("%dot");
		public static SymbolAtom nDAYSTATE = SymbolTable.getSymbol("->");
		public static SymbolAtom parametro_jgetint_list = SymbolTable.getSymbol("$dot");
		public static SymbolAtom bolddaystate = SymbolTable.getSymbol("a");
		public static SymbolAtom resto = SymbolTable.getSymbol("b");
		public static SymbolAtom s_DUPDOWN_0 = SymbolTable.getSymbol("%id");
		public static SymbolAtom _indexOf = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom Input = SymbolTable.getSymbol("expression");
		public static SymbolAtom Declare = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom Declaration = SymbolTable.getSymbol("supp-ofnotify");
		public static SymbolAtom BuildAccess = SymbolTable.getSymbol("%dot");
		public static SymbolAtom BuildType = SymbolTable.getSymbol("%id");
		public static SymbolAtom TypeContext = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom Wrap = SymbolTable.getSymbol("%new");
		public static SymbolAtom BuildCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom CallArgument = SymbolTable.getSymbol("%param");
		public static SymbolAtom NewInstance = SymbolTable.getSymbol("$call");
		public static SymbolAtom BuildReceiver = SymbolTable.getSymbol("->");
		public static SymbolAtom MemberAccess = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Receiver = SymbolTable.getSymbol("a");
		public static SymbolAtom Operand = SymbolTable.getSymbol("b");
		public static SymbolAtom ArgumentsPattern = SymbolTable.getSymbol("expression");
		public static SymbolAtom Emit = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom FormatPrologue = SymbolTable.getSymbol("supp-nmdatetimeformat");
		public static SymbolAtom ChangePrologue = SymbolTable.getSymbol("supp-nmdatetimechange");
		public static SymbolAtom CommonPrologue = SymbolTable.getSymbol("supp-nmhdr");
		public static SymbolAtom CommonAttributes = SymbolTable.getSymbol("supp-systemtime");
		public static SymbolAtom Output = SymbolTable.getSymbol("%dot");
		public static SymbolAtom ConvertValue = SymbolTable.getSymbol("%id");
		public static SymbolAtom CurrentHeader = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom ConvertHeader = SymbolTable.getSymbol("->");
		public static SymbolAtom TagNmhdrFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom NmhdrValue = SymbolTable.getSymbol("a");
		public static SymbolAtom NmhdrType = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Literals
	{
		public static StringAtom prgDayStateLiteral = new StringAtom("prgDayState");
		public static StringAtom stStartLiteral = new StringAtom("stStart");
		public static StringAtom nmhdrLiteral = new StringAtom("NMHDR");
		public static StringAtom OFNOTIFYName = new StringAtom("OFNOTIFY");
		public static StringAtom IdFromName = new StringAtom("hdr_idFrom");
		public static StringAtom LpOFNName = new StringAtom("lpOFN");
	}

	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom ArgsVariable = SymbolTable.getSymbol("expression");
		public static SymbolAtom ImportFunction = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom FirstImport = SymbolTable.getSymbol("supp-nonclientmetrics");
		public static SymbolAtom SecondImport = SymbolTable.getSymbol("supp-logfont");
		public static SymbolAtom ResultFunction = SymbolTable.getSymbol("%dot");
		public static SymbolAtom FieldAccessFunction = SymbolTable.getSymbol("->");
		public static SymbolAtom DataFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom TargetVariable = SymbolTable.getSymbol("a");
		public static SymbolAtom TypeVariable = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Constants
	{
		public static StringAtom CbSizeField = new StringAtom("cbSize");
		public static StringAtom IBorderWidthField = new StringAtom("iBorderWidth");
		public static StringAtom ICaptionHeightField = new StringAtom("iCaptionHeight");
		public static StringAtom NmDateTimeFormat = new StringAtom("NMDATETIMEFORMAT");
		public static StringAtom NmDateTimeChange = new StringAtom("st");
	}

	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Vars
	{
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom Perform = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom FirstStep = SymbolTable.getSymbol("supp-nmtvkeydown");
		public static SymbolAtom SecondStep = SymbolTable.getSymbol("supp-nmhdr");
		public static SymbolAtom MemberAccess = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Convert = SymbolTable.getSymbol("->");
		public static SymbolAtom AccessFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom Argument = SymbolTable.getSymbol("b");
		public static SymbolAtom Combine = SymbolTable.getSymbol("%new");
		public static SymbolAtom Invoke = SymbolTable.getSymbol("%call");
		public static SymbolAtom Wrap = SymbolTable.getSymbol("%id");
		public static SymbolAtom CurrentType = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom CurrentArgument = SymbolTable.getSymbol("%param");
		public static SymbolAtom ConstructorFunctor = SymbolTable.getSymbol("$call");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Atoms
	{
		public static StringAtom HdrName = new StringAtom("hdr");
		public static StringAtom TypeName = new StringAtom("NMTVKEYDOWN");
		public static StringAtom VKeyName = new StringAtom("wVKey");
	}
}
