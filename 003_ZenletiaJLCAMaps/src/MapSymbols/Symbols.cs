/*
 * Creates, when the type is initialized, the symbol atoms that the map closures use as environment
 * keys, match-frame variable names and expression functors. Each field holds what
 * SymbolTable.getSymbol returns for its spelling. Closures compare and look up these shared static
 * atoms instead of spelling the names again, so each string must match exactly the name used by
 * whatever binds or tests it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.MapSymbols
{
public partial class Symbols
{
    /// <summary>
    /// The &gt;&gt; prefix is part of the spelling, so NewMods, NewDecl, NewParams, NotMapMarker
    /// and OldParams are atoms distinct from unprefixed names such as NotMap.
    /// </summary>
    public static SymbolAtom NewMods = SymbolTable.getSymbol(">>new-mods");
    public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
    public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
    public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
    public static SymbolAtom B = SymbolTable.getSymbol("b");
    public static SymbolAtom A = SymbolTable.getSymbol("a");
    public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
    /// <summary>
    /// DollarCall ("$call") is the functor that the WrongThreadException closure tests on incoming
    /// expressions, while Call ("%call") is looked up in its environment and applied to build the
    /// output; the different prefixes make them separate atoms.
    /// </summary>
    public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
    public static SymbolAtom TypeOfPredicate = SymbolTable.getSymbol("-type-of?");
    public static SymbolAtom NewDecl = SymbolTable.getSymbol(">>new-decl");
    /// <summary>
    /// Expression is the name under which MUtils.mmpat binds a closure's arguments, and
    /// evaluateExpression reads the head of that binding back as the expression to rewrite.
    /// </summary>
    public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
    public static SymbolAtom Long = SymbolTable.getSymbol("%long");
    public static SymbolAtom New = SymbolTable.getSymbol("%new");
    public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
    public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
    public static SymbolAtom SuppSafeArraySupport = SymbolTable.getSymbol("supp-safearraysupport");
    public static SymbolAtom Double = SymbolTable.getSymbol("%double");
    public static SymbolAtom Short = SymbolTable.getSymbol("%short");
    public static SymbolAtom Float = SymbolTable.getSymbol("%float");
    public static SymbolAtom DollarShort = SymbolTable.getSymbol("$short");
    public static SymbolAtom Id = SymbolTable.getSymbol("%id");
    public static SymbolAtom SuppVariantSupport = SymbolTable.getSymbol("supp-variantsupport");
    /// <summary>
    /// The trailing number is part of the symbol's spelling, so any lookup must use the full name
    /// exactly.
    /// </summary>
    public static SymbolAtom LogmDiffReturnVal1043 = SymbolTable.getSymbol("logm-diff-return-val-1043");
    public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
    public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
    public static SymbolAtom Array = SymbolTable.getSymbol("%array");
    /// <summary>
    /// Arrow is looked up and applied to the bound argument P when a $call that has an argument is
    /// rewritten.
    /// </summary>
    public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
    public static SymbolAtom NewParams = SymbolTable.getSymbol(">>new-params");
    public static SymbolAtom Override = SymbolTable.getSymbol("%override");
    public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
    public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
    public static SymbolAtom LogmMethDiffBehave1073 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
    public static SymbolAtom Char = SymbolTable.getSymbol("%char");
    public static SymbolAtom Public = SymbolTable.getSymbol("%public");
    public static SymbolAtom Assign = SymbolTable.getSymbol("%=");
    public static SymbolAtom DollarBoolean = SymbolTable.getSymbol("$boolean");
    public static SymbolAtom Decimal = SymbolTable.getSymbol("%decimal");
    public static SymbolAtom Byte = SymbolTable.getSymbol("%byte");
    public static SymbolAtom DollarDouble = SymbolTable.getSymbol("$double");
    public static SymbolAtom Integer = SymbolTable.getSymbol("%integer");
    public static SymbolAtom Param = SymbolTable.getSymbol("%param");
    public static SymbolAtom GetSupportClassname = SymbolTable.getSymbol("get-support-classname");
    public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
    public static SymbolAtom Call = SymbolTable.getSymbol("%call");
    public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
    public static SymbolAtom DollarInteger = SymbolTable.getSymbol("$integer");
    public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
    /// <summary>
    /// P and B name frame variables: the match methods bind a call's argument to P and its target
    /// to B, and the builders read P back after the frame is adjoined.
    /// </summary>
    public static SymbolAtom P = SymbolTable.getSymbol("p");
    public static SymbolAtom NotMapMarker = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom OldParams = SymbolTable.getSymbol(">>old-params");
}
}
