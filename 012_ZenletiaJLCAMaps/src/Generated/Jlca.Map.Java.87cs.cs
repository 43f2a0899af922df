/*
 * Holds a fixed set of symbol atoms, each made by passing a literal name to SymbolTable.getSymbol
 * and kept in a public static field of MapSymbols. The initializers run in the order written when
 * the class is first initialized, and none reads another field. Each field name is a readable form
 * of its symbol text. A leading % is dropped, $ becomes a Dollar prefix, >> becomes a Pattern
 * suffix and a trailing ? becomes a Predicate suffix.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using pi=Zenletia.Kablok.Runtime;
namespace Zenletia.JLCA.Maps.Generated{
/// <summary>
/// Declares only static fields. They are public and not readonly, so assigning one from elsewhere
/// changes the atom that every later reader of that field gets.
/// </summary>
public class MapSymbols{
/// <summary>
/// The string is the exact symbol text, sigil included. Paren holds the atom for %paren, and
/// renaming the field leaves that text untouched.
/// </summary>
public static SymbolAtom Paren = SymbolTable.getSymbol("%paren");
/// <summary>
/// Operator symbols keep their operator characters after %. So %+ gives Plus, and further down %!=
/// gives NotEqual and %? gives Conditional.
/// </summary>
public static SymbolAtom Plus = SymbolTable.getSymbol("%+");
public static SymbolAtom SuppScrollControlConstructor = SymbolTable.getSymbol("supp-scrollcontrolconstructor");
public static SymbolAtom Base = SymbolTable.getSymbol("%base");
public static SymbolAtom TempTextbox = SymbolTable.getSymbol("temp_textbox");
/// <summary>
/// The C# literal "temp\\_area" yields the ten characters temp\_area, with a backslash before the
/// underscore. This atom's text therefore differs from a plain temp_area, unlike TempTextbox above,
/// which has no backslash.
/// </summary>
public static SymbolAtom TempArea = SymbolTable.getSymbol("temp\\_area");
public static SymbolAtom Not = SymbolTable.getSymbol("%!");
public static SymbolAtom Char = SymbolTable.getSymbol("%char");
/// <summary>
/// The $ stays in the text and shows up as a Dollar prefix in the field name. $byte becomes
/// DollarByte, just as $super, $id, $call and $array do later.
/// </summary>
public static SymbolAtom DollarByte = SymbolTable.getSymbol("$byte");
public static SymbolAtom SuppGetInstalledFonts = SymbolTable.getSymbol("supp-getinstalledfonts");
/// <summary>
/// The text is the field name in lower case, here p2. The same holds for P, P1 to P5, A, B and C.
/// </summary>
public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
public static SymbolAtom P = SymbolTable.getSymbol("p");
public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
/// <summary>
/// The trailing digits are part of the symbol text and are carried into the field name unchanged.
/// </summary>
public static SymbolAtom LogmDiffReturnVal1043 = SymbolTable.getSymbol("logm-diff-return-val-1043");
public static SymbolAtom LogmMethDiffBehave1073 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
public static SymbolAtom NewVarName1 = SymbolTable.getSymbol("new-var-name1");
public static SymbolAtom MapsNewVar = SymbolTable.getSymbol("maps-new-var");
public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
/// <summary>
/// The surrounding asterisks belong to the text, though the field name drops them. So this atom is
/// for *statements-control*, not statements-control.
/// </summary>
public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("%fields-decl");
public static SymbolAtom FieldDecl = SymbolTable.getSymbol("%field-decl");
public static SymbolAtom Assign = SymbolTable.getSymbol("%=");
public static SymbolAtom This = SymbolTable.getSymbol("%this");
public static SymbolAtom DollarSuper = SymbolTable.getSymbol("$super");
/// <summary>
/// The &gt;&gt; prefix stays in the text and appears as a Pattern suffix in the field name. The
/// same goes for &gt;&gt;new-params, &gt;&gt;new-decl, &gt;&gt;new-mods, &gt;&gt;old-params and
/// &gt;&gt;not-map.
/// </summary>
public static SymbolAtom PropDeclPattern = SymbolTable.getSymbol(">>prop-decl");
/// <summary>
/// The text is -type-of?, starting with a hyphen and ending with ?. The field name keeps neither:
/// the ? becomes a Predicate suffix, as EqualPredicate does for equal?.
/// </summary>
public static SymbolAtom TypeOfPredicate = SymbolTable.getSymbol("-type-of?");
public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
public static SymbolAtom NewParamsPattern = SymbolTable.getSymbol(">>new-params");
public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
public static SymbolAtom Public = SymbolTable.getSymbol("%public");
public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
public static SymbolAtom NewDeclPattern = SymbolTable.getSymbol(">>new-decl");
public static SymbolAtom GetSupportClassname = SymbolTable.getSymbol("get-support-classname");
public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
public static SymbolAtom A = SymbolTable.getSymbol("a");
public static SymbolAtom NewVarName2 = SymbolTable.getSymbol("new-var-name2");
public static SymbolAtom If = SymbolTable.getSymbol("%if");
public static SymbolAtom Param = SymbolTable.getSymbol("%param");
public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
public static SymbolAtom Call = SymbolTable.getSymbol("%call");
public static SymbolAtom Null = SymbolTable.getSymbol("%null");
public static SymbolAtom Boolean = SymbolTable.getSymbol("%boolean");
public static SymbolAtom LogmCursorConvInt1086 = SymbolTable.getSymbol("logm-cursor-conv-int-1086");
public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
public static SymbolAtom True = SymbolTable.getSymbol("%true");
public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
public static SymbolAtom DeclareTempVar = SymbolTable.getSymbol("declare-temp-var");
public static SymbolAtom LogmOptimizedFuture1068 = SymbolTable.getSymbol("logm-optimized-future-1068");
public static SymbolAtom Id = SymbolTable.getSymbol("%id");
public static SymbolAtom Integer = SymbolTable.getSymbol("%integer");
public static SymbolAtom NotEqual = SymbolTable.getSymbol("%!=");
public static SymbolAtom DollarInteger = SymbolTable.getSymbol("$integer");
public static SymbolAtom New = SymbolTable.getSymbol("%new");
public static SymbolAtom B = SymbolTable.getSymbol("b");
public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
public static SymbolAtom Cast = SymbolTable.getSymbol("%cast");
public static SymbolAtom C = SymbolTable.getSymbol("c");
public static SymbolAtom Variable = SymbolTable.getSymbol("%variable");
public static SymbolAtom ByVal = SymbolTable.getSymbol("%byval");
public static SymbolAtom Var = SymbolTable.getSymbol("%var");
public static SymbolAtom Name = SymbolTable.getSymbol("name");
public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
public static SymbolAtom Override = SymbolTable.getSymbol("%override");
public static SymbolAtom False = SymbolTable.getSymbol("%false");
public static SymbolAtom NewModsPattern = SymbolTable.getSymbol(">>new-mods");
public static SymbolAtom DollarAssign = SymbolTable.getSymbol("$=");
public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
public static SymbolAtom P5 = SymbolTable.getSymbol("p5");
/// <summary>
/// Three distinct texts share the words not-map: not-map, internal-not-map and &gt;&gt;not-map.
/// Each has its own field, so choosing the field chooses the exact text.
/// </summary>
public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
public static SymbolAtom LogmApplicationRunCallAfterWindowShow1135 = SymbolTable.getSymbol("logm-application-run-call-after-window-show-1135");
public static SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
public static SymbolAtom Remove = SymbolTable.getSymbol("%remove");
public static SymbolAtom OldParamsPattern = SymbolTable.getSymbol(">>old-params");
public static SymbolAtom ProcessListeners = SymbolTable.getSymbol("process-listeners");
public static SymbolAtom NotMapPattern = SymbolTable.getSymbol(">>not-map");
public static SymbolAtom Overloads = SymbolTable.getSymbol("%overloads");
public static SymbolAtom Conditional = SymbolTable.getSymbol("%?");
public static SymbolAtom Is = SymbolTable.getSymbol("%is");
public static SymbolAtom Minus = SymbolTable.getSymbol("%-");
/// <summary>
/// Each initializer takes its own literal, so adding, removing or reordering fields changes no
/// other field's symbol text.
/// </summary>
public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
}}
