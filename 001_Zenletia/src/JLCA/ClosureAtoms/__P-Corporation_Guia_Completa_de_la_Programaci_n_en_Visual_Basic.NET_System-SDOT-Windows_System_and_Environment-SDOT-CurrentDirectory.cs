/*
 * Holds the constant atoms shared by the closures in this namespace. These are string atoms for
 * format strings, messages and member-kind labels, integer atoms for zero, one and the migration
 * log's numeric codes, a few character atoms, and symbols fetched by name from SymbolTable. Every
 * field is public static and set by its initializer before Literals is first used, so all callers
 * share the same atom instances. None is readonly, so assigning one changes it for every reader at
 * once.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ClosureAtoms
{
    /// <summary>
    /// Has no methods. Callers reach its fields directly, as MigrationSymbolsModule does with
    /// Literals.Zero.
    /// </summary>
    public class Literals
    {
        /// <summary>
        /// The lower-case kind labels (field, interface, constructor, method, property, static
        /// constructor) sit beside capitalised labels such as FieldText and MethodText. These are
        /// separate atoms with different text, so the case a caller picks shows up in its output.
        /// </summary>
        public static StringAtom FieldKindText = new StringAtom("field");
        /// <summary>
        /// Has two ~A slots, so a format call with it takes two arguments and joins them with one
        /// space, as "a b" for a and b.
        /// </summary>
        public static StringAtom TwoArgFormat = new StringAtom("~A ~A");
        public static StringAtom LabelText = new StringAtom("Label");
        /// <summary>
        /// A shared IntegerAtom for 1, kept as an atom so it can be passed straight into
        /// s-expression calls.
        /// </summary>
        public static IntegerAtom One = new IntegerAtom(1L);
        public static StringAtom VariableText = new StringAtom("Variable");
        /// <summary>
        /// The numeric codes here match the numeric tails of logm- entry names, so Code1073 equals
        /// the number DefineLogEntries parses from a name ending in -1073.
        /// </summary>
        public static IntegerAtom Code1000 = new IntegerAtom(1000L);
        public static IntegerAtom Code1073 = new IntegerAtom(1073L);
        public static StringAtom PropertyText = new StringAtom("Property");
        public static StringAtom InterfaceKindText = new StringAtom("interface");
        /// <summary>
        /// A single ~A slot, so one argument is printed on its own with no extra text.
        /// </summary>
        public static StringAtom SingleArgFormat = new StringAtom("~A");
        /// <summary>
        /// The value MigrationSymbolsModule gives RsMigrationLog, both in its definition and in the
        /// setVariable that follows.
        /// </summary>
        public static IntegerAtom Zero = new IntegerAtom(0L);
        public static StringAtom ExitFlagFunctionName = new StringAtom("CRSProjectInfo-RSGetExitFlag");
        public static StringAtom MainBodyText = new StringAtom("Main Body");
        public static StringAtom EventText = new StringAtom("Event");
        public static StringAtom ParameterText = new StringAtom("Parameter");
        public static StringAtom GetAccessorText = new StringAtom("get accessor");
        public static StringAtom TypeText = new StringAtom("Type");
        public static StringAtom InterfaceText = new StringAtom("Interface");
        public static IntegerAtom Code1158 = new IntegerAtom(1158L);
        public static StringAtom InvalidAddSupportMessage = new StringAtom("CAUTION: There was an invalid call to add support");
        /// <summary>
        /// The character atoms (underscore, dot, j, s, p) are single characters, not one-character
        /// strings, so they are different atoms from any StringAtom with the same text.
        /// </summary>
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        public static StringAtom ConstructorKindText = new StringAtom("constructor");
        public static IntegerAtom Code1091 = new IntegerAtom(1091L);
        public static IntegerAtom Code1092 = new IntegerAtom(1092L);
        public static StringAtom DestructorText = new StringAtom("Destructor");
        public static StringAtom FormatText = new StringAtom("Format");
        public static IntegerAtom Code1099 = new IntegerAtom(1099L);
        public static CharacterAtom LetterJ = new CharacterAtom('j');
        public static StringAtom DoPrintWarningPrefix = new StringAtom("do-print-warning:");
        /// <summary>
        /// Four ~A slots with colons between them and the fixed word message before the third.
        /// Arguments a, b, c and d print as "a:b:message:c d".
        /// </summary>
        public static StringAtom LogMessageFormat = new StringAtom("~A:~A:message:~A ~A");
        public static StringAtom FieldText = new StringAtom("Field");
        public static StringAtom MethodKindText = new StringAtom("method");
        public static StringAtom MethodText = new StringAtom("Method");
        /// <summary>
        /// Uses ~S rather than ~A for its slot, so the argument is printed in its readable form
        /// rather than as plain text.
        /// </summary>
        public static StringAtom StringResourceNotFoundFormat = new StringAtom("STRING RESOURCE [~S] NOT FOUND");
        public static CharacterAtom LetterS = new CharacterAtom('s');
        /// <summary>
        /// Fills its one slot after the word, so 40 prints as "Percentage 40".
        /// </summary>
        public static StringAtom PercentageFormat = new StringAtom("Percentage ~A");
        public static CharacterAtom DotChar = new CharacterAtom('.');
        public static StringAtom ClassText = new StringAtom("Class");
        public static IntegerAtom Code1043 = new IntegerAtom(1043L);
        public static StringAtom GenerateStrongNameKeyText = new StringAtom("Generate Strong Name Key");
        public static CharacterAtom LetterP = new CharacterAtom('p');
        public static StringAtom MainMethodText = new StringAtom("MainMethod()");
        public static StringAtom PropertyKindText = new StringAtom("property");
        public static StringAtom SpaceText = new StringAtom(" ");
        /// <summary>
        /// Upper-case text. The entries that DefineLogEntries binds are recognised by the
        /// lower-case logm- prefix, so the two spellings are not interchangeable.
        /// </summary>
        public static StringAtom LogMessagePrefix = new StringAtom("LOGM-");
        /// <summary>
        /// Ends with a colon and no trailing space, so whatever is printed after it follows the
        /// colon directly.
        /// </summary>
        public static StringAtom AddWin32ApiWrongParamsMessage = new StringAtom("add-win32api received wrong parameters:");
        /// <summary>
        /// Starts with the same text as DoPrintWarningPrefix, followed by two spaces and a fixed
        /// message.
        /// </summary>
        public static StringAtom DoPrintWarningUnknownError = new StringAtom("do-print-warning:  ERROR DESCONOCIDO");
        public static StringAtom ConstructorText = new StringAtom("Constructor");
        public static StringAtom ExpectedValueText = new StringAtom("Expected value");
        public static StringAtom StaticConstructorKindText = new StringAtom("static constructor");
        public static StringAtom SetModifierText = new StringAtom("set modifier");
        /// <summary>
        /// Each keyword symbol here is fetched from SymbolTable.getSymbol under the same text as
        /// its field name.
        /// </summary>
        public static SymbolAtom ArgumentKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ArgumentKeyword");
        public static SymbolAtom ContextKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ContextKeyword");
        /// <summary>
        /// Each of these string atoms holds its own field name as its text.
        /// </summary>
        public static StringAtom DebugMessage = new StringAtom("DebugMessage");
        public static StringAtom DebugStartText = new StringAtom("DebugStartText");
        public static StringAtom DefaultInOrOutFlag = new StringAtom("DefaultInOrOutFlag");
        public static SymbolAtom DifferenceKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("DifferenceKeyword");
        public static StringAtom ErrorArgFormat = new StringAtom("ErrorArgFormat");
        public static StringAtom EvalDebugText = new StringAtom("EvalDebugText");
        public static StringAtom ExitFlagValue = new StringAtom("ExitFlagValue");
        public static SymbolAtom FirstKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("FirstKeyword");
        public static StringAtom FormatArgPattern = new StringAtom("FormatArgPattern");
        public static StringAtom FoundEpairMessage = new StringAtom("FoundEpairMessage");
        public static StringAtom InvalidErrorFormat = new StringAtom("InvalidErrorFormat");
        public static StringAtom LogArgument = new StringAtom("LogArgument");
        public static StringAtom LogEnabledValue = new StringAtom("LogEnabledValue");
        public static SymbolAtom MappingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("MappingKeyword");
        public static StringAtom NoEpairMessage = new StringAtom("NoEpairMessage");
        public static StringAtom ProgressFormat = new StringAtom("ProgressFormat");
        public static SymbolAtom RuleListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("RuleListKeyword");
        public static SymbolAtom SecondKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("SecondKeyword");
        public static SymbolAtom SequenceKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("SequenceKeyword");
        public static SymbolAtom SingleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("SingleKeyword");
        public static StringAtom SymbolFormatText = new StringAtom("SymbolFormatText");
        public static SymbolAtom UnaryKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("UnaryKeyword");
        public static SymbolAtom UnnecessaryKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("UnnecessaryKeyword");
        public static StringAtom WindowLogFormat = new StringAtom("WindowLogFormat");
        public static StringAtom ZeroElements = new StringAtom("ZeroElements");
        /// <summary>
        /// Each of these symbols is fetched from SymbolTable.getSymbol under exactly its field
        /// name, so the field name and the symbol text must stay identical when either is changed.
        /// </summary>
        public static SymbolAtom m5968 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m5968");
        public static SymbolAtom m5972 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m5972");
        public static SymbolAtom m5974 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m5974");
        public static SymbolAtom m6014 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6014");
        public static SymbolAtom m6134 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6134");
        public static SymbolAtom m6136 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6136");
        public static SymbolAtom m6138 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6138");
        public static SymbolAtom m6140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6140");
        public static SymbolAtom m6142 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6142");
        public static SymbolAtom m6144 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6144");
        public static SymbolAtom m6146 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6146");
        public static SymbolAtom m6148 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6148");
        public static SymbolAtom m6150 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6150");
        public static SymbolAtom m6152 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6152");
        public static SymbolAtom m6154 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6154");
        public static SymbolAtom m6156 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6156");
        public static SymbolAtom m6158 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6158");
        public static SymbolAtom m6160 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6160");
        public static SymbolAtom m6162 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6162");
        public static SymbolAtom m6164 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6164");
        public static SymbolAtom m6166 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6166");
        public static SymbolAtom m6168 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6168");
        public static SymbolAtom m6170 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6170");
        public static SymbolAtom m6172 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6172");
        public static SymbolAtom m6174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6174");
        public static SymbolAtom m6176 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m6176");
        /// <summary>
        /// Fetched the same way as the symbols above, under the field name's own text.
        /// </summary>
        public static SymbolAtom z15973 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z15973");
        public static SymbolAtom z15975 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z15975");
        public static SymbolAtom z15995 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z15995");
        public static SymbolAtom z16017 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z16017");
        /// <summary>
        /// The prefix ewi-name-fix (FormClosure rule 2) puts before a log entry's name to reach the
        /// variable that holds the entry. Its callers (RuleClosure.ResolveTail, through the maps'
        /// warnings) pass the entries' own names, such as logm-meth-diff-behave-1073, and the rules
        /// read those same names as variables (RuleClosure.BuildVariableList), so the prefix is
        /// empty and the fix is the lower-casing alone.
        /// </summary>
        public static StringAtom z16125 = new StringAtom("");
    }
}
