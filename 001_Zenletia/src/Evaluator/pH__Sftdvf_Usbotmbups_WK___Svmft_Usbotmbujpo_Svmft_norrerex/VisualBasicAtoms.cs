/*
 * Holds a fixed set of pre-built atoms (integers, strings and single characters) that other
 * evaluator code can reference instead of constructing its own. The string atoms include Visual
 * Basic keywords such as Me, MyBase, AddressOf and AddHandler, conversion functions such as CInt,
 * CDbl and CType, and fully qualified type names. All values live in static fields of one class,
 * so every user reads the same atom instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
    /// <summary>
    /// The class holds no instance state. Its static field initializers run in declaration order
    /// the first time the type is initialized, so each atom is built once and then shared. The
    /// fields are not readonly, so assigning one replaces the atom for every later reader.
    /// </summary>
    public class VisualBasicAtoms
    {
        /// <summary>
        /// The integer atoms wrap long values, hence the L suffix: Code95 holds 95, Code1 holds 1
        /// and Code0 holds 0.
        /// </summary>
        public static IntegerAtom Code95 = new IntegerAtom(95L);
        public static IntegerAtom Code1 = new IntegerAtom(1L);
        public static IntegerAtom Code0 = new IntegerAtom(0L);
        /// <summary>
        /// The type-name atoms hold namespace-qualified names, with the dot included in the string.
        /// </summary>
        public static StringAtom ObjectTypeName = new StringAtom("System.Object");
        public static StringAtom MeKeyword = new StringAtom("Me");
        public static StringAtom AddressOfKeyword = new StringAtom("AddressOf");
        public static StringAtom GenerateLabelName = new StringAtom("Generate_label");
        public static StringAtom CDblFunction = new StringAtom("CDbl");
        /// <summary>
        /// Character atoms hold one char each, while single-character strings such as DotString use
        /// StringAtom. A CharacterAtom and a StringAtom made from the same symbol are distinct
        /// field types.
        /// </summary>
        public static CharacterAtom LetterB = new CharacterAtom('B');
        /// <summary>
        /// LetterX holds a lowercase 'x', unlike LetterA through LetterF and LetterB, which are
        /// uppercase.
        /// </summary>
        public static CharacterAtom LetterX = new CharacterAtom('x');
        public static StringAtom Int64TypeName = new StringAtom("System.Int64");
        public static StringAtom CLngFunction = new StringAtom("CLng");
        public static StringAtom CCharFunction = new StringAtom("CChar");
        public static StringAtom ToInt32Method = new StringAtom("ToInt32");
        public static StringAtom ToSByteArrayMethod = new StringAtom("ToSByteArray");
        public static CharacterAtom Space = new CharacterAtom(' ');
        public static StringAtom MyBaseKeyword = new StringAtom("MyBase");
        public static StringAtom DotString = new StringAtom(".");
        public static IntegerAtom Code36 = new IntegerAtom(36L);
        /// <summary>
        /// The prefix ends with a space, so text appended to it is separated from the colon without
        /// adding another space.
        /// </summary>
        public static StringAtom RenamedNamePrefix = new StringAtom("Renamed-name: ");
        public static CharacterAtom Apostrophe = new CharacterAtom('\'');
        public static CharacterAtom OpenParen = new CharacterAtom('(');
        public static CharacterAtom CloseParen = new CharacterAtom(')');
        public static StringAtom ByteTypeName = new StringAtom("System.Byte");
        public static StringAtom Int32TypeName = new StringAtom("System.Int32");
        /// <summary>
        /// RenamedSuffix starts with an underscore, so appending it to a name like temp gives
        /// temp_Renamed.
        /// </summary>
        public static StringAtom RenamedSuffix = new StringAtom("_Renamed");
        public static CharacterAtom DotChar = new CharacterAtom('.');
        public static StringAtom EqualsSign = new StringAtom("=");
        public static StringAtom TildeAString = new StringAtom("~A");
        /// <summary>
        /// DigitZero through DigitNine cover every decimal digit, but they are declared out of
        /// numeric order. DigitFive, DigitNine and DigitZero appear later in the class.
        /// </summary>
        public static CharacterAtom DigitOne = new CharacterAtom('1');
        public static CharacterAtom DigitTwo = new CharacterAtom('2');
        public static CharacterAtom DigitThree = new CharacterAtom('3');
        public static CharacterAtom DigitFour = new CharacterAtom('4');
        public static StringAtom SingleTypeName = new StringAtom("System.Single");
        public static CharacterAtom DigitSix = new CharacterAtom('6');
        public static CharacterAtom DigitSeven = new CharacterAtom('7');
        public static CharacterAtom DigitEight = new CharacterAtom('8');
        public static StringAtom TempName = new StringAtom("temp");
        public static StringAtom IdentityKeyword = new StringAtom("Identity");
        public static StringAtom AddHandlerKeyword = new StringAtom("AddHandler");
        public static StringAtom CSngFunction = new StringAtom("CSng");
        public static CharacterAtom DigitFive = new CharacterAtom('5');
        public static CharacterAtom DigitNine = new CharacterAtom('9');
        public static StringAtom CharTypeName = new StringAtom("System.Char");
        public static CharacterAtom DigitZero = new CharacterAtom('0');
        public static StringAtom IntPtrTypeName = new StringAtom("System.IntPtr");
        public static StringAtom DoubleTypeName = new StringAtom("System.Double");
        /// <summary>
        /// This holds the Java string class name, unlike the System-prefixed .NET type names around
        /// it.
        /// </summary>
        public static StringAtom JavaStringTypeName = new StringAtom("java.lang.String");
        public static StringAtom CBoolFunction = new StringAtom("CBool");
        /// <summary>
        /// The whole phrase, including its inner spaces, is stored as a single StringAtom.
        /// </summary>
        public static StringAtom EnvironmentFlagText = new StringAtom("Environment Add Handles VB7");
        public static StringAtom CTypeFunction = new StringAtom("CType");
        public static StringAtom EnclosingInstanceName = new StringAtom("Enclosing_Instance");
        public static StringAtom CIntFunction = new StringAtom("CInt");
        public static CharacterAtom OpenBracket = new CharacterAtom('[');
        public static CharacterAtom CloseBracket = new CharacterAtom(']');
        public static StringAtom GeneratedAuxName = new StringAtom("generatedAux");
        public static StringAtom CByteFunction = new StringAtom("CByte");
        public static CharacterAtom LetterA = new CharacterAtom('A');
        public static StringAtom ToByteArrayMethod = new StringAtom("ToByteArray");
        public static CharacterAtom LetterC = new CharacterAtom('C');
        public static CharacterAtom LetterD = new CharacterAtom('D');
        public static CharacterAtom LetterE = new CharacterAtom('E');
        public static CharacterAtom LetterF = new CharacterAtom('F');
        public static StringAtom LongTypeName = new StringAtom("System.Long");
        public static StringAtom CShortFunction = new StringAtom("CShort");
    }
}
