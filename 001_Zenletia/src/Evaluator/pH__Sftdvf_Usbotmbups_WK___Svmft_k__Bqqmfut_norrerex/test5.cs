/*
 * Sets up one evaluator environment by binding a fixed set of rule objects to interned symbols,
 * and keeps the symbol and atom constants shared across that setup. SymbolNames and AtomConstants
 * hold static atoms built once, when each type is first used, so other code compares against or
 * reuses the same instances instead of building new ones. AppletBootstrap.initialize is the entry
 * point: it first hands the environment to PrimitiveSetup, then makes six definitions in a fixed
 * order, forcing each result. Every step works on the same env and globals passed by the caller.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__Bqqmfut_norrerex
{
    /// <summary>
    /// Holds the step that runs before any rule definitions are made in AppletBootstrap.initialize;
    /// it has no instance state.
    /// </summary>
    public class PrimitiveSetup
    {
        /// <summary>
        /// Called first by AppletBootstrap.initialize, with the same environment that the later
        /// defineVariable calls use. Its body is empty, so env is returned to the caller as it came
        /// in, and any primitive bindings must be added here to exist before the rule objects are
        /// bound.
        /// </summary>
        public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
        }
        /// <summary>
        /// Parameterless constructor with no body; the class has no instance fields, so an instance
        /// carries no state.
        /// </summary>
        public PrimitiveSetup()
        {
        }
    }

    /// <summary>
    /// Shared table of symbol atoms. Every field is public static and is filled by its initializer
    /// when the type is first touched; C# runs static field initializers in textual order. Each
    /// field holds whatever SymbolTable.getSymbol returns for its text, fetched once, so later code
    /// reads the field instead of repeating the lookup.
    /// </summary>
    public class SymbolNames
    {
        /// <summary>
        /// Many texts in this table start with '%' and others do not. The text passed to getSymbol
        /// is used exactly as written, so "%switch" and "switch" would be two separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%switch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%case");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqTransitionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq-transition");
        /// <summary>
        /// Unlike most neighbours this text has no leading '%'. A change to any text here changes
        /// which symbol every user of the field sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedCommentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");
        /// <summary>
        /// Field name and text differ in case and spacing: the text is the single lowercase word
        /// "callxoperator", and that exact text is what getSymbol receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        /// <summary>
        /// Holds the symbol for the one-letter text "x"; the field name is built from that text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Bound to four ModifyAppletDeclarationsFlow instances and one RuleClosure by
        /// AppletBootstrap.initialize, so it has more definitions there than any other symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifyAppletDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modify-applet-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletHasStopMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-has-stop-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamCharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
        /// <summary>
        /// S1Symbol and S2Symbol are two separate lookups, one for "s1" and one for "s2".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-declarations");
        /// <summary>
        /// GenerateIsActiveVarNameSymbol and GenerateIsActiveVarSymbol differ only by the "name"
        /// suffix in their texts, "generatedisactivevarname" and "generatedisactivevar". Each is
        /// looked up on its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateIsActiveVarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatedisactivevarname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var");
        /// <summary>
        /// Bound by AppletBootstrap.initialize to RuleClosure index 1. That is the last definition
        /// made there, after every binding of ModifyAppletDeclarationsSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyAppletDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("apply-applet-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateIsActiveVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatedisactivevar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletExtraDeclarationsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-extra-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletHasInitMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-has-init-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletHasIsActiveMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-has-isactive-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletHasStartMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-has-start-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamVarNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-var-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamPropertyNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-property-name");
        /// <summary>
        /// The text includes the operator characters, giving "%+=" here and "%=" for AssignSymbol.
        /// They are two distinct texts passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAppletClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-applet-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
        /// <summary>
        /// The text ends in a question mark, "null?", and has no leading '%'. It is a separate
        /// lookup from NullSymbol's "%null".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullCheckSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        /// <summary>
        /// The text is wrapped in asterisks, "*current-class-name*". CurrentClassSymbol below uses
        /// the same wrapping with "*current-class*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletHasGetParameterMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-has-getparameter-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameIfNeededSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rename-if-needed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppletParametersNamesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("applet-parameters-names");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        /// <summary>
        /// ArgsKeywordSymbol uses "%args" and ArgsSymbol uses "args". The two names differ only by
        /// the leading '%', so they are easy to swap by mistake.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
        /// <summary>
        /// Parameterless constructor with no body. All data lives in the static fields, which are
        /// set up by type initialization and not by this constructor.
        /// </summary>
        public SymbolNames()
        {
        }
    }

    /// <summary>
    /// Shared table of literal atoms. Each public static field holds one StringAtom, IntegerAtom or
    /// CharacterAtom instance, created with new when the type is first used. Code that reads a
    /// field gets that same single instance each time rather than a fresh atom.
    /// </summary>
    public class AtomConstants
    {
        /// <summary>
        /// Some texts come in pairs with and without a leading '.', such as StartText "start" and
        /// StartDotText ".start". Several others differ only in case from symbol texts, so pick the
        /// field by its exact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartEventHandlerText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StartEventHandler");
        /// <summary>
        /// The (long) cast makes the constructor receive a 64-bit zero. It is built once, and every
        /// user of ZeroInteger shares this instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventArgs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventHandlerText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsActiveText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isActive");
        /// <summary>
        /// The text is all lowercase after the dot, ".getparameter", while GetParameterText below
        /// is "getParameter" with a capital P. The two are not the same text with a dot prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParameterDotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".getparameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsActiveVarText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isActiveVar");
        /// <summary>
        /// The only CharacterAtom in this table, built from the single character '@'. All the other
        /// fields except ZeroInteger are StringAtom values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom AtChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('@');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsActiveDotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".isActive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopDotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("paramName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Disposed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitDotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopEventHandlerText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StopEventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        /// <summary>
        /// The text is the single letter "e", stored under the name EventParamText.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventParamText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartDotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParameterText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LightGrayText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LightGray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
        /// <summary>
        /// Parameterless constructor with no body; instances carry no state of their own.
        /// </summary>
        public AtomConstants()
        {
        }
    }

    /// <summary>
    /// Entry type whose initialize method fills an environment. It derives from FileBase and
    /// declares no fields itself, so each call to initialize depends only on the env and globals it
    /// is given.
    /// </summary>
    public class AppletBootstrap : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs the whole setup in order: primitives first, then four ModifyAppletDeclarationsFlow
        /// objects with indices 0 to 3, then RuleClosure 0 under the same symbol, then RuleClosure
        /// 1 under ApplyAppletDeclarationsSymbol. Each object is built with the same env and
        /// globals. Each value defineVariable returns is cast to Sexp and forceAllSolutions is
        /// called on it before the next step starts. An exception in any step stops the sequence
        /// there, leaving the earlier definitions in place.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Must come before the definitions so that anything it adds to env is present while
            // the rule objects below are bound and forced.
            PrimitiveSetup.initializeprimitives(env);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ModifyAppletDeclarationsSymbol, new ModifyAppletDeclarationsFlow(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ModifyAppletDeclarationsSymbol, new ModifyAppletDeclarationsFlow(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ModifyAppletDeclarationsSymbol, new ModifyAppletDeclarationsFlow(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ModifyAppletDeclarationsSymbol, new ModifyAppletDeclarationsFlow(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ModifyAppletDeclarationsSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ApplyAppletDeclarationsSymbol, new RuleClosure(1, env, globals))).forceAllSolutions();
            // The result is the constant 1 whenever all steps finish. A failing step throws
            // instead of returning, so callers never see any other value.
            return 1;
        }
        /// <summary>
        /// Parameterless constructor with no body. Any setup of the FileBase base class happens in
        /// its own constructor, which C# runs first.
        /// </summary>
        public AppletBootstrap()
        {
        }
    }
}
