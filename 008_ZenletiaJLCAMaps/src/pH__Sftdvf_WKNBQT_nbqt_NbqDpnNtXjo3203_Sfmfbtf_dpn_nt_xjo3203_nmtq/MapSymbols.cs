using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

// Holders for the MCI_SYSINFO_PARMS, LVITEM, MCI_SAVE_PARMS, MCI_SEEK_PARMS and MIDIOUTPROC rules that
// name their atoms through MapSymbols.
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.MapSymbols
{
	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Variables
	{
		public static SymbolAtom Arguments = SymbolTable.getSymbol("expression");
		public static SymbolAtom PreludeFunction = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom TargetVariable = SymbolTable.getSymbol("supp-mci-sysinfo-parms");
		public static SymbolAtom ResultFunction = SymbolTable.getSymbol("%dot");
		public static SymbolAtom TypeFunction = SymbolTable.getSymbol("%id");
		public static SymbolAtom DefaultTypeFunction = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom FieldAccessFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom MemberFunction = SymbolTable.getSymbol("->");
		public static SymbolAtom ObjectVariable = SymbolTable.getSymbol("a");
		public static SymbolAtom MemberVariable = SymbolTable.getSymbol("b");
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom Action = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom ActionArgument = SymbolTable.getSymbol("supp-lvitem");
		public static SymbolAtom Build = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Wrap = SymbolTable.getSymbol("%id");
		public static SymbolAtom Source = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom Access = SymbolTable.getSymbol("->");
		public static SymbolAtom FieldAccess = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom Member = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Constants
	{
		public static StringAtom SysInfoParmsType = new StringAtom("MCI_SYSINFO_PARMS");
		public static StringAtom CallbackField = new StringAtom("dwCallback");
		public static StringAtom NumberField = new StringAtom("dwNumber");
		public static StringAtom LvItem = new StringAtom("LVITEM");
		public static StringAtom CchTextMax = new StringAtom("cchTextMax");
		public static StringAtom IImage = new StringAtom("iImage");
	}

	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom Expr = SymbolTable.getSymbol("expression");
		public static SymbolAtom ReportIssue = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom SaveParmsIssue = SymbolTable.getSymbol("supp-mci-save-parms");
		public static SymbolAtom SeekParmsIssue = SymbolTable.getSymbol("supp-mci-seek-parms");
		public static SymbolAtom FieldAccess = SymbolTable.getSymbol("%dot");
		public static SymbolAtom TypeReference = SymbolTable.getSymbol("%id");
		public static SymbolAtom NativeClass = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom Enclose = SymbolTable.getSymbol("%new");
		public static SymbolAtom Invoke = SymbolTable.getSymbol("%call");
		public static SymbolAtom NoArguments = SymbolTable.getSymbol("%param");
		public static SymbolAtom SaveParmsFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom LpFilenameFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Convert = SymbolTable.getSymbol("->");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom Argument = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Literals
	{
		public static StringAtom SaveParmsCreate = new StringAtom("MCI_SAVE_PARMS");
		public static StringAtom LpFilenameField = new StringAtom("lpfilename");
		public static StringAtom SeekParmsMember = new StringAtom("MCI_SEEK_PARMS");
		public static StringAtom Marker = new StringAtom("callback");
	}

	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Atoms
	{
		public static SymbolAtom Target = SymbolTable.getSymbol("expression");
		public static SymbolAtom Require = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom RequiredItem = SymbolTable.getSymbol("supp-midioutproc");
		public static SymbolAtom Translate = SymbolTable.getSymbol("->");
		public static SymbolAtom Member = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Build = SymbolTable.getSymbol("%call");
		public static SymbolAtom ArgumentList = SymbolTable.getSymbol("%param");
		public static SymbolAtom CallFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom CalleeFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom CalleeOwner = SymbolTable.getSymbol("a");
		public static SymbolAtom CalleeName = SymbolTable.getSymbol("b");
		public static SymbolAtom Param1 = SymbolTable.getSymbol("p1");
		public static SymbolAtom Param2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom Param3 = SymbolTable.getSymbol("p3");
		public static SymbolAtom Param4 = SymbolTable.getSymbol("p4");
		public static SymbolAtom Param5 = SymbolTable.getSymbol("p5");
	}
}
