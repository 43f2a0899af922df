using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ClosureAtoms
{
    /// <summary>
    /// Shared atom constants for the definitions set up in MigrationSymbolsModule. Each field is
    /// created once in a static initializer and handed out by reference, so code that uses one of
    /// these atoms shares that single instance.
    /// </summary>
    public class Literals
    {
        public static StringAtom FieldKindText = new StringAtom("field");
        /// <summary>
        /// Each ~A directive takes one argument, so this format needs exactly two values, joined by
        /// one space.
        /// </summary>
        public static StringAtom TwoArgFormat = new StringAtom("~A ~A");
        public static StringAtom LabelText = new StringAtom("Label");
        public static IntegerAtom One = new IntegerAtom(1L);
        public static StringAtom VariableText = new StringAtom("Variable");
        /// <summary>
        /// These integer atoms are used by the definitions as fixed numeric codes. Their values are
        /// kept exactly as written because the code that reads them compares them by number.
        /// </summary>
        public static IntegerAtom Code1000 = new IntegerAtom(1000L);
        public static IntegerAtom Code1073 = new IntegerAtom(1073L);
        public static StringAtom PropertyText = new StringAtom("Property");
        public static StringAtom InterfaceKindText = new StringAtom("interface");
        public static StringAtom SingleArgFormat = new StringAtom("~A");
        public static IntegerAtom Zero = new IntegerAtom(0L);
        /// <summary>
        /// This text is the name of a function to be looked up, not a message to display, so it
        /// must match that function's name exactly.
        /// </summary>
        public static StringAtom ExitFlagFunctionName = new StringAtom("CRSProjectInfo-RSGetExitFlag");
        public static StringAtom MainBodyText = new StringAtom("Main Body");
        public static StringAtom EventText = new StringAtom("Event");
        public static StringAtom ParameterText = new StringAtom("Parameter");
        public static StringAtom GetAccessorText = new StringAtom("get accessor");
        public static StringAtom TypeText = new StringAtom("Type");
        public static StringAtom InterfaceText = new StringAtom("Interface");
        public static IntegerAtom Code1158 = new IntegerAtom(1158L);
        public static StringAtom InvalidAddSupportMessage = new StringAtom("CAUTION: There was an invalid call to add support");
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
        /// This format takes four arguments, in order. The first two are joined by a colon and
        /// followed by the literal "message:", then the last two are separated by a space.
        /// </summary>
        public static StringAtom LogMessageFormat = new StringAtom("~A:~A:message:~A ~A");
        public static StringAtom FieldText = new StringAtom("Field");
        public static StringAtom MethodKindText = new StringAtom("method");
        public static StringAtom MethodText = new StringAtom("Method");
        /// <summary>
        /// ~S prints its argument in readable form rather than plain form, which keeps the missing
        /// resource key easy to see in the output.
        /// </summary>
        public static StringAtom StringResourceNotFoundFormat = new StringAtom("STRING RESOURCE [~S] NOT FOUND");
        public static CharacterAtom LetterS = new CharacterAtom('s');
        public static StringAtom PercentageFormat = new StringAtom("Percentage ~A");
        public static CharacterAtom DotChar = new CharacterAtom('.');
        public static StringAtom ClassText = new StringAtom("Class");
        public static IntegerAtom Code1043 = new IntegerAtom(1043L);
        public static StringAtom GenerateStrongNameKeyText = new StringAtom("Generate Strong Name Key");
        public static CharacterAtom LetterP = new CharacterAtom('p');
        public static StringAtom MainMethodText = new StringAtom("MainMethod()");
        public static StringAtom PropertyKindText = new StringAtom("property");
        public static StringAtom SpaceText = new StringAtom(" ");
        public static StringAtom LogMessagePrefix = new StringAtom("LOGM-");
        public static StringAtom AddWin32ApiWrongParamsMessage = new StringAtom("add-win32api received wrong parameters:");
        /// <summary>
        /// This prefix ends with two spaces before the untranslated error text. Anything that
        /// matches this output exactly depends on that spacing.
        /// </summary>
        public static StringAtom DoPrintWarningUnknownError = new StringAtom("do-print-warning:  ERROR DESCONOCIDO");
        public static StringAtom ConstructorText = new StringAtom("Constructor");
        public static StringAtom ExpectedValueText = new StringAtom("Expected value");
        public static StringAtom StaticConstructorKindText = new StringAtom("static constructor");
        public static StringAtom SetModifierText = new StringAtom("set modifier");
    }
}
