/*
 * Caches the symbols the evaluator binds and matches on, each the result of SymbolTable.getSymbol
 * for one fixed name. C# runs these static initializers in textual order when the class is first
 * used. AppletScript.initialize uses eleven of them as keys for env.defineVariable. The fields are
 * public and not readonly, so reassigning one changes what every later reader, including that
 * initializer, sees.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia{namespace Evaluator{
namespace MapFunctionMethod {
public class SymbolAtoms
{public static SymbolAtom ModifMethodSymbol = SymbolTable.getSymbol("smap+modif-method");
public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
public static SymbolAtom WdSymbol = SymbolTable.getSymbol("wd");
/// <summary>
/// The asterisks are part of the looked-up name, so *current-method* and current-method would be
/// requested as different strings.
/// </summary>
public static SymbolAtom CurrentMethodSymbol = SymbolTable.getSymbol("*current-method*");
public static SymbolAtom ServletMethodListSymbol = SymbolTable.getSymbol("*list-of-servlet-method*");
public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
/// <summary>
/// Resize and getimage share the mapbody+java-applet-applet- prefix with eight other fields below.
/// AppletScript binds these two to RuleClosure with arguments 1 and 5.
/// </summary>
public static SymbolAtom AppletResizeMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-resize");
public static SymbolAtom AppletGetImageMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-getimage");
public static SymbolAtom OriginalParamsSymbol = SymbolTable.getSymbol("original-params");
public static SymbolAtom OriginalParamTypesSymbol = SymbolTable.getSymbol("original-param-types");
public static SymbolAtom ReturnTypeSymbol = SymbolTable.getSymbol("return-type");
public static SymbolAtom ThrowsSymbol = SymbolTable.getSymbol("throws");
public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
public static SymbolAtom ParamListKeywordSymbol = SymbolTable.getSymbol("param-list");
/// <summary>
/// The leading dollar signs are part of each name, so $method-decl, $$param-list and $param are
/// requested separately from plain names like params or param.
/// </summary>
public static SymbolAtom MethodDeclSymbol = SymbolTable.getSymbol("$method-decl");
public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("$$param-list");
public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
public static SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
public static SymbolAtom DollarParamSymbol = SymbolTable.getSymbol("$param");
public static SymbolAtom ParamKeywordSymbol = SymbolTable.getSymbol("param");
public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
/// <summary>
/// The percent-prefixed names from here on (%id, %=, %dot, %seq, %cast and others) are requested as
/// distinct strings from their plain forms.
/// </summary>
public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("%=");
/// <summary>
/// The numeric suffix is part of the name, so this field and InternalMatchCase1086Symbol are
/// requested with different strings.
/// </summary>
public static SymbolAtom InternalMatchCase1084Symbol = SymbolTable.getSymbol("internal-match-case-1084");
public static SymbolAtom SecondNameSymbol = SymbolTable.getSymbol("name2");
public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
public static SymbolAtom BdSymbol = SymbolTable.getSymbol("bd");
public static SymbolAtom P2Symbol = SymbolTable.getSymbol("p2");
public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
public static SymbolAtom Type2Symbol = SymbolTable.getSymbol("type2");
public static SymbolAtom InternalMatchCase1086Symbol = SymbolTable.getSymbol("internal-match-case-1086");
public static SymbolAtom CastSymbol = SymbolTable.getSymbol("%cast");
public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
public static SymbolAtom ReturnSymbol = SymbolTable.getSymbol("%return");
public static SymbolAtom ParamExprSymbol = SymbolTable.getSymbol("%param");
public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("%+");
public static SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl");
public static SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("%field-decl");
public static SymbolAtom NewSymbol = SymbolTable.getSymbol("%new");
/// <summary>
/// A symbol, so it is a different object and type from StringAtoms.ThisKeyword, the StringAtom
/// whose text is this.
/// </summary>
public static SymbolAtom ThisSymbol = SymbolTable.getSymbol("%this");
/// <summary>
/// Field order here fixes only static initialization order. AppletScript binds getappletinfo,
/// getparameterinfo, init and isactive in that order, to AppletMethodFlow 0 through 3.
/// </summary>
public static SymbolAtom AppletGetInfoMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-getappletinfo");
public static SymbolAtom AppletInitMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-init");
public static SymbolAtom AppletIsActiveMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-isactive");
public static SymbolAtom AppletGetParameterInfoMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-getparameterinfo");
public static SymbolAtom AppletVarSymbol = SymbolTable.getSymbol("*appletvar*");
public static SymbolAtom AppendNamesSymbol = SymbolTable.getSymbol("append-names");
/// <summary>
/// Bound by AppletScript to RuleClosure2 with arguments 0 and 1, together with the stop symbol on
/// the next line.
/// </summary>
public static SymbolAtom AppletStartMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-start");
public static SymbolAtom AppletStopMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-stop");
public static SymbolAtom PropertySymbol = SymbolTable.getSymbol("%property");
public static SymbolAtom PublicSymbol = SymbolTable.getSymbol("%public");
public static SymbolAtom GetPropertySymbol = SymbolTable.getSymbol("%get-property");
public static SymbolAtom VirtualSymbol = SymbolTable.getSymbol("%virtual");
public static SymbolAtom EmbeddedCommentsSymbol = SymbolTable.getSymbol("%embedded-comments");
public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
public static SymbolAtom IfSymbol = SymbolTable.getSymbol("%if");
public static SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
public static SymbolAtom GetNewVarSymbol = SymbolTable.getSymbol("get-new-var");
public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("%args");
/// <summary>
/// %true and %false are symbols, not C# booleans, so code testing for them compares against these
/// objects.
/// </summary>
public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol("%==");
public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("%true");
public static SymbolAtom FalseSymbol = SymbolTable.getSymbol("%false");
public static SymbolAtom NewFieldSymbol = SymbolTable.getSymbol("newfield");
public static SymbolAtom RemoveCurrentStatSymbol = SymbolTable.getSymbol("remove-current-stat");
public static SymbolAtom FieldPropSymbol = SymbolTable.getSymbol("field-prop");
public static SymbolAtom BodyContentSymbol = SymbolTable.getSymbol("bodycontent");
/// <summary>
/// Differs from PropertySymbol, whose name carries the percent prefix, and from GetPropertySymbol.
/// </summary>
public static SymbolAtom PropertyKeywordSymbol = SymbolTable.getSymbol("property");
/// <summary>
/// Bound by AppletScript to RuleClosure2 with argument 2, and the next field to argument 3. These
/// are the last two definitions in initialize.
/// </summary>
public static SymbolAtom AppletGetDocumentBaseMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-getdocumentbase");
public static SymbolAtom AppletGetParameterMethod = SymbolTable.getSymbol("mapbody+java-applet-applet-getparameter");
}
}}}
