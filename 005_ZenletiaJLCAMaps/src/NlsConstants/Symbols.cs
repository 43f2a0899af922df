/*
 * Creates one SymbolAtom per name by passing each string to SymbolTable.getSymbol. It exposes them
 * as static fields so that map closures such as the TIME_NOTIMEMARKER rewrite can use them as
 * environment keys, pattern functors and binding names instead of repeating string literals.
 * Static field initializers run in declaration order before any field is first read, so every
 * field is set by the time a closure reads it. The class has no methods; the behaviour lies in the
 * code that looks these atoms up.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.NlsConstants
{
	using Zenletia.Kablok.Runtime.parser;
	/// <summary>
	/// Field names do not always match the symbol text: TypeOf holds "-type-of?", NotMapMarker
	/// holds "&gt;&gt;not-map", and the Pattern fields hold names that start with "$". Search by
	/// the string when tracing where a symbol is used.
	/// </summary>
	public class Symbols
	{
		/// <summary>
		/// The TIME_NOTIMEMARKER rewrite looks this up in the environment and hands it to
		/// add-win32api, so renaming the string changes which binding that lookup reaches.
		/// </summary>
		public static SymbolAtom SuppLang = SymbolTable.getSymbol("supp-lang");
		public static SymbolAtom P7 = SymbolTable.getSymbol("p7");
		public static SymbolAtom P6 = SymbolTable.getSymbol("p6");
		public static SymbolAtom SuppWinw = SymbolTable.getSymbol("supp-winw");
		public static SymbolAtom SuppWinh = SymbolTable.getSymbol("supp-winh");
		public static SymbolAtom SuppWinp = SymbolTable.getSymbol("supp-winp");
		public static SymbolAtom SuppWinr = SymbolTable.getSymbol("supp-winr");
		public static SymbolAtom SuppWins = SymbolTable.getSymbol("supp-wins");
		public static SymbolAtom SuppWint = SymbolTable.getSymbol("supp-wint");
		public static SymbolAtom SuppWin32Lib = SymbolTable.getSymbol("supp-win32lib");
		public static SymbolAtom SuppWinf = SymbolTable.getSymbol("supp-winf");
		public static SymbolAtom SuppWing = SymbolTable.getSymbol("supp-wing");
		public static SymbolAtom SuppWini = SymbolTable.getSymbol("supp-wini");
		public static SymbolAtom SuppWinj = SymbolTable.getSymbol("supp-winj");
		public static SymbolAtom SuppWink = SymbolTable.getSymbol("supp-wink");
		public static SymbolAtom SuppWinm = SymbolTable.getSymbol("supp-winm");
		public static SymbolAtom SuppWinn = SymbolTable.getSymbol("supp-winn");
		public static SymbolAtom SuppWino = SymbolTable.getSymbol("supp-wino");
		public static SymbolAtom SuppWinq = SymbolTable.getSymbol("supp-winq");
		public static SymbolAtom SuppWinu = SymbolTable.getSymbol("supp-winu");
		public static SymbolAtom SuppWinv = SymbolTable.getSymbol("supp-winv");
		public static SymbolAtom SuppWinx = SymbolTable.getSymbol("supp-winx");
		public static SymbolAtom SuppWiny = SymbolTable.getSymbol("supp-winy");
		public static SymbolAtom SuppWinz = SymbolTable.getSymbol("supp-winz");
		public static SymbolAtom SuppWinMisc = SymbolTable.getSymbol("supp-winmisc");
		public static SymbolAtom SuppWinDynamic = SymbolTable.getSymbol("supp-windynamic");
		public static SymbolAtom SuppWinStrings = SymbolTable.getSymbol("supp-winstrings");
		public static SymbolAtom SuppOleAcc = SymbolTable.getSymbol("supp-oleacc");
		/// <summary>
		/// Dot and Arrow are looked up as callable values: the rewrite applies Arrow to the matched
		/// A, then applies Dot to that result followed by a constant.
		/// </summary>
		public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Id = SymbolTable.getSymbol("%id");
		public static SymbolAtom GetWin32ApiClassName = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom Call = SymbolTable.getSymbol("%call");
		public static SymbolAtom Param = SymbolTable.getSymbol("%param");
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
		public static SymbolAtom New = SymbolTable.getSymbol("%new");
		public static SymbolAtom P5 = SymbolTable.getSymbol("p5");
		public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
		public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
		public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
		public static SymbolAtom SuppDibSection = SymbolTable.getSymbol("supp-dibsection");
		public static SymbolAtom SuppBitmap = SymbolTable.getSymbol("supp-bitmap");
		public static SymbolAtom SuppBitmapInfoHeader = SymbolTable.getSymbol("supp-bitmapinfoheader");
		public static SymbolAtom SuppHdHitTestInfo = SymbolTable.getSymbol("supp-hdhittestinfo");
		public static SymbolAtom SuppImageListDrawParams = SymbolTable.getSymbol("supp-imagelistdrawparams");
		/// <summary>
		/// The TIME_NOTIMEMARKER rewrite passes this to add-win32api as its second support symbol,
		/// right after SuppLang.
		/// </summary>
		public static SymbolAtom SuppLocaleSignature = SymbolTable.getSymbol("supp-localesignature");
		public static SymbolAtom TypeOf = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom IntegerPattern = SymbolTable.getSymbol("$integer");
		public static SymbolAtom IdPattern = SymbolTable.getSymbol("$id");
		public static SymbolAtom SuppInitCommonControlsEx = SymbolTable.getSymbol("supp-initcommoncontrolsex");
		/// <summary>
		/// Resolved from the environment and applied rather than used as data; the rewrite calls it
		/// once for each support symbol it needs.
		/// </summary>
		public static SymbolAtom AddWin32Api = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom NotMapMarker = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom OldParams = SymbolTable.getSymbol(">>old-params");
		/// <summary>
		/// A and B name the two operands that MatchDotArguments binds; only A is read back when the
		/// rewrite is built.
		/// </summary>
		public static SymbolAtom B = SymbolTable.getSymbol("b");
		public static SymbolAtom A = SymbolTable.getSymbol("a");
		public static SymbolAtom CallPattern = SymbolTable.getSymbol("$call");
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression tests for this functor, and an expression headed by
		/// anything else is not treated as a dot form.
		/// </summary>
		public static SymbolAtom DotPattern = SymbolTable.getSymbol("$dot");
		public static SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
		/// <summary>
		/// apply binds the closure's arguments under this name through MUtils.mmpat, and Evaluate
		/// reads them back under it, so both sides must use this same field.
		/// </summary>
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
		public static SymbolAtom P = SymbolTable.getSymbol("p");
		public static SymbolAtom SuppWin = SymbolTable.getSymbol("supp-win");
		public static SymbolAtom SuppComctl32Wfc = SymbolTable.getSymbol("supp-comctl32wfc");
		public static SymbolAtom SuppImageInfo = SymbolTable.getSymbol("supp-imageinfo");
		public static SymbolAtom P10 = SymbolTable.getSymbol("p10");
		public static SymbolAtom SuppWinc = SymbolTable.getSymbol("supp-winc");
		public static SymbolAtom SuppTrackMouseEvent = SymbolTable.getSymbol("supp-trackmouseevent");
		public static SymbolAtom SuppWind = SymbolTable.getSymbol("supp-wind");
		public static SymbolAtom SuppWina = SymbolTable.getSymbol("supp-wina");
		public static SymbolAtom P9 = SymbolTable.getSymbol("p9");
		public static SymbolAtom P8 = SymbolTable.getSymbol("p8");
		public static SymbolAtom SuppWinb = SymbolTable.getSymbol("supp-winb");
		public static SymbolAtom SuppWine = SymbolTable.getSymbol("supp-wine");
		public static SymbolAtom SuppWinl = SymbolTable.getSymbol("supp-winl");
	}
}
