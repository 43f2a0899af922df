/*
 * Holds 89 public static SymbolAtom fields, each set by passing a fixed string literal to
 * SymbolTable.getSymbol, so other code can reach these symbols through a field rather than
 * repeating the lookup by name. No methods are declared, and the only work is done by the field
 * initializers. C# runs these in textual order during type initialization, before any field is
 * first read. With no static constructor, the runtime may run that initialization at any point up
 * to that first read. The fields are not readonly, so any code can replace an atom later, and
 * every reader after that sees the replacement.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq
{

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
/// <summary>
/// The class has no instance members, so creating an instance gives access to nothing beyond the
/// static fields.
/// </summary>
public class xxxx
{
	/// <summary>
	/// Worked case: on first use of the type, getSymbol receives the text
	/// supp-randomaccessfilesupport and the atom it returns is stored here, and every other field
	/// repeats this pattern with its own literal.
	/// </summary>
	public static SymbolAtom z127643 = SymbolTable.getSymbol("supp-randomaccessfilesupport");
	public static SymbolAtom m27942 = SymbolTable.getSymbol("temp_binarywriter");
	public static SymbolAtom m27496 = SymbolTable.getSymbol("logm-params-throw-exception-1101");
	/// <summary>
	/// The leading percent sign is part of the literal passed to getSymbol, so %this is looked up
	/// as one name that includes that character.
	/// </summary>
	public static SymbolAtom m27146 = SymbolTable.getSymbol("%this");
	public static SymbolAtom m26730 = SymbolTable.getSymbol("get-handle");
	/// <summary>
	/// The asterisks at both ends stay inside the looked-up name, and nothing in this class strips
	/// or interprets them.
	/// </summary>
	public static SymbolAtom z126731 = SymbolTable.getSymbol("*current-class-ref*");
	public static SymbolAtom m27306 = SymbolTable.getSymbol("supp-backinputstream");
	public static SymbolAtom z127671 = SymbolTable.getSymbol("%ref-param");
	public static SymbolAtom m26838 = SymbolTable.getSymbol("%char");
	/// <summary>
	/// $byte and the %byte field further down pass different literals, so they are two separate
	/// lookups.
	/// </summary>
	public static SymbolAtom m27422 = SymbolTable.getSymbol("$byte");
	public static SymbolAtom m27498 = SymbolTable.getSymbol("string-append");
	public static SymbolAtom z127115 = SymbolTable.getSymbol("p2");
	public static SymbolAtom m26802 = SymbolTable.getSymbol("p");
	public static SymbolAtom z126765 = SymbolTable.getSymbol("maps-add-pre-stats");
	public static SymbolAtom m26766 = SymbolTable.getSymbol("print-warning");
	public static SymbolAtom m28158 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
	public static SymbolAtom z126923 = SymbolTable.getSymbol("%array");
	public static SymbolAtom m26872 = SymbolTable.getSymbol("%long");
	public static SymbolAtom m27670 = SymbolTable.getSymbol("supp-readinput");
	public static SymbolAtom z128225 = SymbolTable.getSymbol("temp_int64");
	public static SymbolAtom z127135 = SymbolTable.getSymbol("add-pre-stats");
	public static SymbolAtom m28224 = SymbolTable.getSymbol("temp_streamreader");
	public static SymbolAtom z127141 = SymbolTable.getSymbol("%=");
	public static SymbolAtom m26906 = SymbolTable.getSymbol("%double");
	public static SymbolAtom z127149 = SymbolTable.getSymbol("$super");
	public static SymbolAtom z127699 = SymbolTable.getSymbol("temp_binaryreader");
	public static SymbolAtom z126803 = SymbolTable.getSymbol("-type-of?");
	public static SymbolAtom z126927 = SymbolTable.getSymbol("$id");
	public static SymbolAtom m26804 = SymbolTable.getSymbol("$boolean");
	public static SymbolAtom z127193 = SymbolTable.getSymbol("p3");
	public static SymbolAtom z126777 = SymbolTable.getSymbol("%public");
	public static SymbolAtom z127305 = SymbolTable.getSymbol("add-support");
	/// <summary>
	/// Names beginning with &gt;&gt; are passed unchanged, the same as every other literal in this
	/// class.
	/// </summary>
	public static SymbolAtom z126775 = SymbolTable.getSymbol(">>new-decl");
	public static SymbolAtom z127307 = SymbolTable.getSymbol("get-support-classname");
	public static SymbolAtom z126771 = SymbolTable.getSymbol("->");
	public static SymbolAtom z127235 = SymbolTable.getSymbol("map-cast");
	public static SymbolAtom z126741 = SymbolTable.getSymbol("a");
	public static SymbolAtom z126745 = SymbolTable.getSymbol("$dot");
	public static SymbolAtom m27136 = SymbolTable.getSymbol("*statements-control*");
	public static SymbolAtom m26772 = SymbolTable.getSymbol("%param");
	public static SymbolAtom z127147 = SymbolTable.getSymbol("current-class");
	public static SymbolAtom z126769 = SymbolTable.getSymbol("%call");
	public static SymbolAtom m27142 = SymbolTable.getSymbol("%new");
	public static SymbolAtom z126821 = SymbolTable.getSymbol("%boolean");
	public static SymbolAtom m26748 = SymbolTable.getSymbol("$call");
	public static SymbolAtom z128973 = SymbolTable.getSymbol("remove-source-expression");
	public static SymbolAtom z126725 = SymbolTable.getSymbol("%id");
	public static SymbolAtom z126721 = SymbolTable.getSymbol("expression");
	public static SymbolAtom z127139 = SymbolTable.getSymbol("declare-temp-var");
	public static SymbolAtom z127137 = SymbolTable.getSymbol("logm-optimized-future-1068");
	public static SymbolAtom z126753 = SymbolTable.getSymbol(">>not-map");
	public static SymbolAtom z126855 = SymbolTable.getSymbol("%integer");
	/// <summary>
	/// The text after the percent sign is an exclamation mark followed by an equals sign, so this
	/// literal differs from the %= literal declared earlier.
	/// </summary>
	public static SymbolAtom z128197 = SymbolTable.getSymbol("%!=");
	public static SymbolAtom m26842 = SymbolTable.getSymbol("$integer");
	public static SymbolAtom m27122 = SymbolTable.getSymbol("not-map");
	public static SymbolAtom m26876 = SymbolTable.getSymbol("$float");
	public static SymbolAtom z126767 = SymbolTable.getSymbol("logm-different-exceptions-thrown");
	public static SymbolAtom m26778 = SymbolTable.getSymbol("%override");
	public static SymbolAtom z128117 = SymbolTable.getSymbol("c");
	public static SymbolAtom z126817 = SymbolTable.getSymbol("%variable");
	public static SymbolAtom m26818 = SymbolTable.getSymbol("%byval");
	public static SymbolAtom z126819 = SymbolTable.getSymbol("%var");
	public static SymbolAtom m26820 = SymbolTable.getSymbol("name");
	public static SymbolAtom m27920 = SymbolTable.getSymbol("%byte");
	public static SymbolAtom m28120 = SymbolTable.getSymbol("$=");
	public static SymbolAtom m27624 = SymbolTable.getSymbol(">>prop-decl");
	public static SymbolAtom z126749 = SymbolTable.getSymbol("%false");
	public static SymbolAtom m26742 = SymbolTable.getSymbol("b");
	public static SymbolAtom m26752 = SymbolTable.getSymbol(">>old-params");
	public static SymbolAtom m27148 = SymbolTable.getSymbol("equal?");
	public static SymbolAtom m26770 = SymbolTable.getSymbol("%dot");
	public static SymbolAtom z127109 = SymbolTable.getSymbol("p1");
	public static SymbolAtom m26792 = SymbolTable.getSymbol("%overloads");
	public static SymbolAtom m28236 = SymbolTable.getSymbol("internal-not-map");
	public static SymbolAtom m26776 = SymbolTable.getSymbol(">>new-mods");
	public static SymbolAtom z126779 = SymbolTable.getSymbol(">>new-params");
	/// <summary>
	/// The doubled backslash in the source is a C# escape for one backslash character, so getSymbol
	/// receives temp, a backslash, then _writer, a different text from the backslash-free temp_
	/// names such as temp_binarywriter.
	/// </summary>
	public static SymbolAtom m27138 = SymbolTable.getSymbol("temp\\_writer");
	public static SymbolAtom z127889 = SymbolTable.getSymbol("supp-skip");
	public static SymbolAtom m27644 = SymbolTable.getSymbol("supp-tobytearray");
	public static SymbolAtom z126859 = SymbolTable.getSymbol("$long");
	public static SymbolAtom z126893 = SymbolTable.getSymbol("$double");
	public static SymbolAtom z126729 = SymbolTable.getSymbol("st+inherits?");
	public static SymbolAtom z126889 = SymbolTable.getSymbol("%float");
	public static SymbolAtom z126825 = SymbolTable.getSymbol("$char");
	public static SymbolAtom m26732 = SymbolTable.getSymbol("st+get-type-handle-complete");
	public static SymbolAtom z127143 = SymbolTable.getSymbol("$generated-cast");
	public static SymbolAtom m28226 = SymbolTable.getSymbol("%-");
	public static SymbolAtom m27444 = SymbolTable.getSymbol("supp-backreader");
	/// <summary>
	/// This is the last initializer to run, since static field initializers execute in the order
	/// they appear.
	/// </summary>
	public static SymbolAtom m26910 = SymbolTable.getSymbol("$array");
}

}
