/*
 * Holds a fixed set of atom values as public static fields, set by their initializers when the
 * type is initialized and read elsewhere through the class name. They include Java and com.ms.wfc
 * type, member and MessageBox constant names with matching .NET Forms names, rule labels that
 * share the "mt+map4->" stem, message and prefix texts, small integers and single punctuation
 * characters. The class has no methods, and no code here changes any field, so every reader sees
 * the values given below.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Evaluation
{
    public class TranslationConstants
    {
        /// <summary>
        /// Bare keyword atom; OutWord and ErrWord further down hold the other two short words of
        /// the same kind.
        /// </summary>
        public static StringAtom InWord = new StringAtom("in");
        /// <summary>
        /// One of the com.ms.wfc MessageBox constants kept as its full dotted name. The icon,
        /// button set and default-button variants are scattered through the class rather than
        /// grouped.
        /// </summary>
        public static StringAtom MessageBoxIconHand = new StringAtom("com.ms.wfc.ui.MessageBox.ICONHAND");
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// Rule label ending in "1". It is distinct from MapRuleOne, which ends "-&gt;1" without
        /// the map-function part.
        /// </summary>
        public static StringAtom MapFunctionOneRule = new StringAtom("mt+map4->map-function1");
        public static StringAtom FieldsName = new StringAtom("Fields");
        public static StringAtom ErrWord = new StringAtom("err");
        public static StringAtom MessageBoxAbortRetryIgnore = new StringAtom("com.ms.wfc.ui.MessageBox.ABORTRETRYIGNORE");
        /// <summary>
        /// Integer atoms are built from long literals (1L, 2L, 0L), so each holds a 64-bit value.
        /// </summary>
        public static IntegerAtom OneValue = new IntegerAtom(1L);
        public static StringAtom LineNumberInputStreamType = new StringAtom("java.io.LineNumberInputStream");
        /// <summary>
        /// Ends in "()", the label for the empty case, next to the numbered labels "-&gt;1",
        /// "-&gt;2" and "-&gt;3".
        /// </summary>
        public static StringAtom MapEmptyRule = new StringAtom("mt+map4->()");
        public static IntegerAtom TwoValue = new IntegerAtom(2L);
        public static StringAtom MessageBoxShowMethod = new StringAtom("com.ms.wfc.ui.MessageBox.show");
        public static StringAtom MessageBoxOk = new StringAtom("com.ms.wfc.ui.MessageBox.OK");
        public static IntegerAtom ZeroValue = new IntegerAtom(0L);
        public static StringAtom StackStringName = new StringAtom("StackString");
        public static StringAtom MapRuleOne = new StringAtom("mt+map4->1");
        public static StringAtom MapRuleTwo = new StringAtom("mt+map4->2");
        public static StringAtom MapRuleThree = new StringAtom("mt+map4->3");
        public static StringAtom MessageBoxDefButton1 = new StringAtom("com.ms.wfc.ui.MessageBox.DEFBUTTON1");
        /// <summary>
        /// Forms-side counterpart written as a full System.Windows.Forms name, unlike the short
        /// names such as OkName and YesNoName that appear alone.
        /// </summary>
        public static StringAtom FormsMessageBoxButtonsOk = new StringAtom("System.Windows.Forms.MessageBoxButtons.OK");
        public static StringAtom MessageBoxDefButton3 = new StringAtom("com.ms.wfc.ui.MessageBox.DEFBUTTON3");
        public static StringAtom ObjectInputStreamType = new StringAtom("java.io.ObjectInputStream");
        /// <summary>
        /// Fixed message text; it names three collections, original-params, original-types and
        /// resultant-params, and says their sizes disagree.
        /// </summary>
        public static StringAtom ParamSizeMismatchMessage = new StringAtom("Sizes of original-params, original-types and resultant-params do not match");
        public static StringAtom InvokeMethodAsVirtualName = new StringAtom("InvokeMethodAsVirtual");
        public static StringAtom PrintStreamType = new StringAtom("java.io.PrintStream");
        /// <summary>
        /// Java standard streams as qualified field names; SystemErrName and SystemInName further
        /// down complete the set of three.
        /// </summary>
        public static StringAtom SystemOutName = new StringAtom("java.lang.System.out");
        /// <summary>
        /// The trailing space is part of the value, so joining it with a name gives "NOT-MAP foo"
        /// rather than "NOT-MAPfoo". CustomNotMapPrefix and InternalNotMapPrefix keep the same
        /// trailing space.
        /// </summary>
        public static StringAtom NotMapPrefix = new StringAtom("NOT-MAP ");
        /// <summary>
        /// Character atoms hold one char each, while the StringAtom fields hold text. "(" and ")"
        /// exist in both forms: OpenParenChar and OpenParenString.
        /// </summary>
        public static CharacterAtom SpaceChar = new CharacterAtom(' ');
        /// <summary>
        /// The two characters "~A" as a single string atom, kept as text.
        /// </summary>
        public static StringAtom FormatAToken = new StringAtom("~A");
        public static StringAtom FileOutputStreamType = new StringAtom("java.io.FileOutputStream");
        /// <summary>
        /// Each map-function label is MapFunctionRule's text, "mt+map4-&gt;map-function", plus
        /// "-&gt;" and a tag. The tags here are NOT-MAP, CUSTOM-NOT-MAP, YES-MAP and
        /// INTERNAL-NOT-MAP, and the first, second and fourth match the prefix constants without
        /// their trailing space.
        /// </summary>
        public static StringAtom MapFunctionNotMapRule = new StringAtom("mt+map4->map-function->NOT-MAP");
        public static StringAtom RetryCancelName = new StringAtom("RetryCancel");
        public static CharacterAtom OpenParenChar = new CharacterAtom('(');
        /// <summary>
        /// String form of the closing parenthesis; CloseParenChar holds the same symbol as a
        /// CharacterAtom.
        /// </summary>
        public static StringAtom CloseParenString = new StringAtom(")");
        public static StringAtom OpenParenString = new StringAtom("(");
        public static StringAtom MessageBoxRetryCancel = new StringAtom("com.ms.wfc.ui.MessageBox.RETRYCANCEL");
        public static StringAtom ByteArrayInputStreamType = new StringAtom("java.io.ByteArrayInputStream");
        public static StringAtom GetPropertyAsVirtualName = new StringAtom("GetPropertyAsVirtual");
        public static StringAtom MessageBoxIconWarning = new StringAtom("com.ms.wfc.ui.MessageBox.ICONWARNING");
        public static CharacterAtom CloseParenChar = new CharacterAtom(')');
        public static StringAtom PrintStreamPrintMethod = new StringAtom("java.io.PrintStream.print");
        /// <summary>
        /// "Windows", "Forms" and "System" are stored as separate single-word atoms. A dotted name
        /// cannot be split into them by looking up one field.
        /// </summary>
        public static StringAtom WindowsName = new StringAtom("Windows");
        public static CharacterAtom QuoteChar = new CharacterAtom('\'');
        public static StringAtom FilterInputStreamType = new StringAtom("java.io.FilterInputStream");
        /// <summary>
        /// Fixed member names such as this one and SupportClassName are plain identifiers with no
        /// namespace.
        /// </summary>
        public static StringAtom EnclosingInstanceName = new StringAtom("Enclosing_Instance");
        public static StringAtom FileInputStreamType = new StringAtom("java.io.FileInputStream");
        public static StringAtom SystemName = new StringAtom("System");
        public static StringAtom OkName = new StringAtom("OK");
        public static StringAtom SystemErrName = new StringAtom("java.lang.System.err");
        public static StringAtom MessageBoxOkCancel = new StringAtom("com.ms.wfc.ui.MessageBox.OKCANCEL");
        /// <summary>
        /// Holds "java.lang.String.String", the type name with ".String" appended once more.
        /// JavaStringType holds the plain type name "java.lang.String".
        /// </summary>
        public static StringAtom JavaStringTypeName = new StringAtom("java.lang.String.String");
        public static StringAtom MessageBoxIconError = new StringAtom("com.ms.wfc.ui.MessageBox.ICONERROR");
        public static StringAtom CustomNotMapPrefix = new StringAtom("CUSTOM-NOT-MAP ");
        /// <summary>
        /// Ends with a colon and no space, so any text joined directly to it starts right after the
        /// colon.
        /// </summary>
        public static StringAtom ApplyWarningErrorMessage = new StringAtom("Error in apply-warning-to-special-fields:");
        public static StringAtom JavaStringType = new StringAtom("java.lang.String");
        public static StringAtom MapFunctionCustomNotMapRule = new StringAtom("mt+map4->map-function->CUSTOM-NOT-MAP");
        public static StringAtom UnknownName = new StringAtom("unknown");
        public static StringAtom TopLevelWindowInterfaceName = new StringAtom("com.ms.wfc.ui.ITopLevelWindow");
        public static StringAtom MapFunctionYesMapRule = new StringAtom("mt+map4->map-function->YES-MAP");
        public static StringAtom JavaStackType = new StringAtom("java.util.Stack");
        public static StringAtom AbortRetryIgnoreName = new StringAtom("AbortRetryIgnore");
        /// <summary>
        /// "Static Block" and "Instance Block" contain a space, so they cannot be read as
        /// identifiers.
        /// </summary>
        public static StringAtom StaticBlockName = new StringAtom("Static Block");
        public static StringAtom BufferedInputStreamType = new StringAtom("java.io.BufferedInputStream");
        public static StringAtom MessageBoxIconInformation = new StringAtom("com.ms.wfc.ui.MessageBox.ICONINFORMATION");
        public static StringAtom MessageBoxIconAsterisk = new StringAtom("com.ms.wfc.ui.MessageBox.ICONASTERISK");
        public static StringAtom FilterOutputStreamType = new StringAtom("java.io.FilterOutputStream");
        /// <summary>
        /// The trailing digit is part of the stored text: the value is "Environment Joker1" as
        /// written.
        /// </summary>
        public static StringAtom EnvironmentJokerName = new StringAtom("Environment Joker1");
        public static StringAtom InstanceBlockName = new StringAtom("Instance Block");
        public static StringAtom SequenceInputStreamType = new StringAtom("java.io.SequenceInputStream");
        /// <summary>
        /// Square brackets exist only as character atoms. Unlike the parentheses, they have no
        /// StringAtom form.
        /// </summary>
        public static CharacterAtom CloseBracketChar = new CharacterAtom(']');
        public static StringAtom StringBufferInputStreamType = new StringAtom("java.io.StringBufferInputStream");
        public static CharacterAtom OpenBracketChar = new CharacterAtom('[');
        public static StringAtom MessageBoxYesNoCancel = new StringAtom("com.ms.wfc.ui.MessageBox.YESNOCANCEL");
        public static StringAtom SetPropertyAsVirtualName = new StringAtom("SetPropertyAsVirtual");
        public static StringAtom DataOutputStreamType = new StringAtom("java.io.DataOutputStream");
        public static StringAtom BufferedOutputStreamType = new StringAtom("java.io.BufferedOutputStream");
        public static StringAtom YesNoName = new StringAtom("YesNo");
        public static StringAtom MessageBoxButtonsName = new StringAtom("MessageBoxButtons");
        public static StringAtom MessageBoxName = new StringAtom("MessageBox");
        /// <summary>
        /// Base text that every "mt+map4-&gt;map-function-&gt;..." label extends.
        /// MapFunctionOneRule, by contrast, extends it with just "1".
        /// </summary>
        public static StringAtom MapFunctionRule = new StringAtom("mt+map4->map-function");
        public static StringAtom OutWord = new StringAtom("out");
        public static StringAtom MessageBoxIconQuestion = new StringAtom("com.ms.wfc.ui.MessageBox.ICONQUESTION");
        public static StringAtom SystemInName = new StringAtom("java.lang.System.in");
        public static StringAtom ShowName = new StringAtom("Show");
        public static StringAtom DevelopmentContactMessage = new StringAtom("Please Contact Development");
        /// <summary>
        /// Includes a colon and one space, so "Mapping: " followed by a name reads as a label and a
        /// value. ResultMapLabel ends at the colon with no space.
        /// </summary>
        public static StringAtom MappingPrefix = new StringAtom("Mapping: ");
        public static StringAtom DataInputStreamType = new StringAtom("java.io.DataInputStream");
        public static StringAtom FormsMessageBoxIconNone = new StringAtom("System.Windows.Forms.MessageBoxIcon.None");
        /// <summary>
        /// The PrintStream print and println members are kept as full qualified method names, next
        /// to the PrintStreamType atom.
        /// </summary>
        public static StringAtom PrintStreamPrintlnMethod = new StringAtom("java.io.PrintStream.println");
        public static StringAtom MessageBoxIconExclamation = new StringAtom("com.ms.wfc.ui.MessageBox.ICONEXCLAMATION");
        public static StringAtom OkCancelName = new StringAtom("OKCancel");
        public static StringAtom MapFunctionInternalNotMapRule = new StringAtom("mt+map4->map-function->INTERNAL-NOT-MAP");
        public static StringAtom MessageBoxYesNo = new StringAtom("com.ms.wfc.ui.MessageBox.YESNO");
        public static StringAtom OutputStreamType = new StringAtom("java.io.OutputStream");
        public static StringAtom MessageBoxIconStop = new StringAtom("com.ms.wfc.ui.MessageBox.ICONSTOP");
        public static StringAtom InternalNotMapPrefix = new StringAtom("INTERNAL-NOT-MAP ");
        public static StringAtom PipedOutputStreamType = new StringAtom("java.io.PipedOutputStream");
        /// <summary>
        /// The one .NET type name among the many Java type names in the class.
        /// </summary>
        public static StringAtom SystemObjectTypeName = new StringAtom("System.Object");
        public static StringAtom InputStreamType = new StringAtom("java.io.InputStream");
        public static StringAtom ResultMapLabel = new StringAtom("Result Map:");
        public static StringAtom MessageBoxDefButton2 = new StringAtom("com.ms.wfc.ui.MessageBox.DEFBUTTON2");
        public static StringAtom ByteArrayOutputStreamType = new StringAtom("java.io.ByteArrayOutputStream");
        public static StringAtom PipedInputStreamType = new StringAtom("java.io.PipedInputStream");
        public static StringAtom SupportClassName = new StringAtom("SupportClass");
        public static StringAtom FormsName = new StringAtom("Forms");
        public static StringAtom PrintWriterType = new StringAtom("java.io.PrintWriter");
        public static StringAtom PushBackInputStreamType = new StringAtom("java.io.PushbackInputStream");
        public static StringAtom YesNoCancelName = new StringAtom("YesNoCancel");

        /// <summary>
        /// Empty public constructor: all fields are static, so an instance carries no state of its
        /// own and none is needed to read the values.
        /// </summary>
        public TranslationConstants()
        {
        }
    }
}
