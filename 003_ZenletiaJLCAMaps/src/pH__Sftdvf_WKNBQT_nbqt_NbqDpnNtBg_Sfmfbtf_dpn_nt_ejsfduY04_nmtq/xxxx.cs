/*
 * Holds a fixed set of symbol atoms as public static fields, each fetched from SymbolTable by its
 * text, so other code can reach a symbol through a field instead of looking the text up again.
 * There is no logic here. C# runs these initializers once, in the order written, before any field
 * of the class is first read, so each getSymbol call happens exactly once per type load.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq {
public class xxxx
{
/// <summary>
/// Field names give no hint of the symbol they hold. For example, z151313 holds the atom for "p5"
/// and m52724 holds "equal?", so find a field by its string, not by its name.
/// </summary>
public static SymbolAtom z151313 = SymbolTable.getSymbol("p5");
public static SymbolAtom z149993 = SymbolTable.getSymbol("%id");
/// <summary>
/// The strings take several shapes: plain words such as "equal?" and "name", names with a "%", "$"
/// or "&gt;&gt;" prefix, and "p" followed by a number. Each is passed to getSymbol as written,
/// prefix included.
/// </summary>
public static SymbolAtom m52724 = SymbolTable.getSymbol("equal?");
public static SymbolAtom z151321 = SymbolTable.getSymbol("%byref");
public static SymbolAtom m52778 = SymbolTable.getSymbol("p11");
public static SymbolAtom z151979 = SymbolTable.getSymbol("%short");
public static SymbolAtom z152779 = SymbolTable.getSymbol("p12");
public static SymbolAtom m52780 = SymbolTable.getSymbol("p13");
public static SymbolAtom z152781 = SymbolTable.getSymbol("p14");
public static SymbolAtom m52782 = SymbolTable.getSymbol("p15");
public static SymbolAtom m50004 = SymbolTable.getSymbol("%new");
public static SymbolAtom m50006 = SymbolTable.getSymbol("current-class");
public static SymbolAtom m50018 = SymbolTable.getSymbol("map-cast");
public static SymbolAtom m51364 = SymbolTable.getSymbol("%integer");
public static SymbolAtom m51250 = SymbolTable.getSymbol(">>new-mods");
public static SymbolAtom z151251 = SymbolTable.getSymbol("%public");
public static SymbolAtom z151673 = SymbolTable.getSymbol("%float");
public static SymbolAtom m50028 = SymbolTable.getSymbol("%=");
public static SymbolAtom z150027 = SymbolTable.getSymbol("$=");
public static SymbolAtom m50024 = SymbolTable.getSymbol("c");
public static SymbolAtom z151249 = SymbolTable.getSymbol(">>new-decl");
public static SymbolAtom z151253 = SymbolTable.getSymbol(">>new-params");
public static SymbolAtom m51254 = SymbolTable.getSymbol("%variable");
public static SymbolAtom z151255 = SymbolTable.getSymbol("%byval");
public static SymbolAtom m51252 = SymbolTable.getSymbol("%override");
public static SymbolAtom z151257 = SymbolTable.getSymbol("name");
public static SymbolAtom z152723 = SymbolTable.getSymbol("%valinarray");
public static SymbolAtom z152667 = SymbolTable.getSymbol("p8");
public static SymbolAtom m52776 = SymbolTable.getSymbol("p9");
public static SymbolAtom z152777 = SymbolTable.getSymbol("p10");
public static SymbolAtom z150007 = SymbolTable.getSymbol("%param");
public static SymbolAtom z150019 = SymbolTable.getSymbol("%dot");
public static SymbolAtom z150005 = SymbolTable.getSymbol("%call");
public static SymbolAtom z152725 = SymbolTable.getSymbol("$super");
public static SymbolAtom m50020 = SymbolTable.getSymbol("->");
public static SymbolAtom m52722 = SymbolTable.getSymbol("%cast");
/// <summary>
/// "p" and "p1" through "p15" are separate strings, each with its own getSymbol call and field.
/// They appear out of numeric order, which changes only the order the calls run in.
/// </summary>
public static SymbolAtom m51242 = SymbolTable.getSymbol("p");
public static SymbolAtom m51256 = SymbolTable.getSymbol("%var");
public static SymbolAtom m51248 = SymbolTable.getSymbol(">>old-params");
public static SymbolAtom m51312 = SymbolTable.getSymbol("p4");
public static SymbolAtom z151311 = SymbolTable.getSymbol("p3");
public static SymbolAtom m51310 = SymbolTable.getSymbol("p2");
public static SymbolAtom z151309 = SymbolTable.getSymbol("p1");
public static SymbolAtom m50000 = SymbolTable.getSymbol("b");
public static SymbolAtom m50014 = SymbolTable.getSymbol("a");
public static SymbolAtom m51318 = SymbolTable.getSymbol("%ref-param");
public static SymbolAtom z150003 = SymbolTable.getSymbol("$call");
public static SymbolAtom z149989 = SymbolTable.getSymbol("expression");
public static SymbolAtom z151433 = SymbolTable.getSymbol("%out-param");
public static SymbolAtom m52106 = SymbolTable.getSymbol("p7");
public static SymbolAtom z150017 = SymbolTable.getSymbol("$dot");
/// <summary>
/// No code in this class assigns these fields after initialization. Because they are not readonly,
/// code elsewhere can still replace any of them.
/// </summary>
public static SymbolAtom m51314 = SymbolTable.getSymbol("p6");
}
}
