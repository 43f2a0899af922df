/*
 * Holds the fixed text, character and integer atoms that other Bootstrap code reuses, each built
 * once as a public static field of Atoms. The first group builds each atom from a literal. The
 * second group, from m13662 on, only copies references to those same objects under other names.
 * Static initializers run top to bottom during type initialization, so each copy reads a field
 * that is already set; moving a copy above its source would leave it null. The fields are not
 * readonly, so assigning a new atom to a named field later does not change a copy already made
 * from it.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Bootstrap
{
    /// <summary>
    /// Has only static fields, so callers read the atoms as Atoms.Name and never need an instance.
    /// </summary>
    public class Atoms
    {
        /// <summary>
        /// Built from 0L as an IntegerAtom, so it is a number atom, a different type from
        /// ZeroString, which holds the one-character text "0".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedArrayStructmapPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@dll.structmap([type=FIXEDARRAY, size=");
        /// <summary>
        /// ~A is the Lisp-style format directive that inserts one argument as display text, so this
        /// atom is a template with a single slot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatAny = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TCHAR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ole = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ole");
        /// <summary>
        /// Uses the Visual Basic named-argument operator :=, where CharSetPrefix uses the C# form
        /// =; both end in a dot so a member name completes them, e.g. appending Unicode gives
        /// CharSet:=CharSet.Unicode.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCharSetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharSet:=CharSet.");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FIXEDARRAY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dispatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DISPATCH");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Char");
        /// <summary>
        /// Closes FixedArrayStructmapPrefix: its ] ends the bracket and its ) ends the parenthesis,
        /// one of each as that prefix opens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseBracketParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("])");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomByVal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CUSTOMBYVAL");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Custom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CUSTOM");
        /// <summary>
        /// EntryPoint, MarshalType, SetLastError, SizeConst, ArraySubType and SafeArraySubType
        /// match, letter for letter, named members of .NET's DllImportAttribute and
        /// MarshalAsAttribute, so their case has to stay as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryPoint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryPoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TCharStructmapPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@dll.structmap([type=TCHAR[");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetLastError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetLastError");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Unicode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unicode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZeroString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        /// <summary>
        /// C# named-argument form of VbCharSetPrefix; appending Unicode gives
        /// CharSet=CharSet.Unicode.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharSetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharSet=CharSet.");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeConst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeConst");
        /// <summary>
        /// OpenBracket, CloseBracket and the Letter fields are CharacterAtom values built from a
        /// char, unlike the string atoms around them, so each carries exactly one character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenBracket = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('[');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseBracket = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(']');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SafeArraySubType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SafeArraySubType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectKind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OBJECT");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterC = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterH = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('H');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArraySubType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArraySubType");
        /// <summary>
        /// A complete attribute text with an empty argument list, unlike the two structmap
        /// prefixes, which each need a tail appended.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStructmap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@dll.structmap()");
        /// <summary>
        /// Qualified only by the enum name UnmanagedType, so as C# it resolves only where
        /// System.Runtime.InteropServices, spelled by InteropServicesNamespace, is in scope.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmanagedAsAny = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmanagedType.AsAny");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseDoubleBracketParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("]])");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmanagedCustomMarshaler = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmanagedType.CustomMarshaler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterR = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('R');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SafeArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SAFEARRAY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('T');
        /// <summary>
        /// The .NET namespace that declares DllImportAttribute, MarshalAsAttribute and
        /// UnmanagedType.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteropServicesNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices");
        /// <summary>
        /// m13662 and InteropServicesNamespace name one StringAtom object, and every later line
        /// pairs the same way with its source, so this group adds no atoms of its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13662 = InteropServicesNamespace;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13718 = EmptyString;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13762 = FormatAny;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13824 = SizeConst;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13828 = EmptyStructmap;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m13834 = CloseBracket;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m13846 = LetterR;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m13848 = LetterH;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom m13850 = LetterT;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13856 = TChar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13860 = CloseDoubleBracketParen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13864 = StringTypeName;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13890 = SystemChar;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13892 = ArraySubType;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13894 = FixedArrayStructmapPrefix;
        /// <summary>
        /// The only IntegerAtom copy: m13900 keeps the numeric zero, while z113855 copies the text
        /// "0" from ZeroString.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13900 = Zero;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13926 = ObjectKind;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13930 = CustomByVal;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113707 = CharSetPrefix;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113759 = VbCharSetPrefix;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113823 = MarshalType;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113825 = SafeArraySubType;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z113845 = OpenBracket;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z113847 = LetterA;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom z113849 = LetterC;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113855 = ZeroString;
        /// <summary>
        /// z113859 pairs with m13860 as TCharStructmapPrefix pairs with CloseDoubleBracketParen,
        /// and m13894 pairs with z113895 for the fixed-array form; using the other closer leaves a
        /// bracket unmatched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113859 = TCharStructmapPrefix;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113889 = UnmanagedCustomMarshaler;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113891 = SafeArray;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113893 = UnmanagedAsAny;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113895 = CloseBracketParen;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113923 = FixedArray;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113927 = Dispatch;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113931 = Custom;
    }
}
