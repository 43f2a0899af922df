/*
 * Holds literal atoms (integers, single characters and strings) as public static fields of one
 * class. Each is built once by the static initializers when the type is first used, so every
 * reader of a field gets the same atom instance instead of building its own. Integer, character
 * and string atoms are mixed throughout with no grouping.
 */
namespace Zenletia.JLCA.StreamClosures {

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public class RuntimeConstants {
		/// <summary>
		/// IntegerAtom is built from a long, hence the L suffix on every integer literal here;
		/// numeric field names such as Value304 or SixtyFive just spell the number stored.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom GenericServletName = new StringAtom("javax.servlet.GenericServlet");
		public static CharacterAtom LetterS = new CharacterAtom('s');
		public static CharacterAtom LetterN = new CharacterAtom('n');
		public static StringAtom IsText = new StringAtom("is");
		public static IntegerAtom SixtyFive = new IntegerAtom(65L);
		/// <summary>
		/// RenamedClassSuffix, RenamedFieldSuffix and RenamedMethodSuffix share the _Renamed_ stem
		/// and differ only in their last word; ClassSuffix below is the plain form without it.
		/// </summary>
		public static StringAtom RenamedClassSuffix = new StringAtom("_Renamed_Class");
		public static IntegerAtom Value304 = new IntegerAtom(304L);
		public static CharacterAtom LetterW = new CharacterAtom('w');
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom RenamedFieldSuffix = new StringAtom("_Renamed_Field");
		public static StringAtom CallbackTypeName = new StringAtom("com.ms.dll.Callback");
		public static IntegerAtom One = new IntegerAtom(1L);
		public static StringAtom DotText = new StringAtom(".");
		public static CharacterAtom LetterI = new CharacterAtom('i');
		public static IntegerAtom Value115 = new IntegerAtom(115L);
		public static StringAtom ServletTypeName = new StringAtom("javax.servlet.Servlet");
		public static StringAtom TildeA = new StringAtom("~A");
		public static StringAtom StaticContainerNote = new StringAtom("include in *staticField-container*");
		public static IntegerAtom Value90 = new IntegerAtom(90L);
		public static CharacterAtom OpenBracket = new CharacterAtom('[');
		public static CharacterAtom CloseBracket = new CharacterAtom(']');
		public static CharacterAtom Space = new CharacterAtom(' ');
		public static StringAtom MainText = new StringAtom("main");
		public static StringAtom GetText = new StringAtom("get");
		/// <summary>
		/// The apostrophe needs the escape because a bare single quote cannot sit inside a C# char
		/// literal.
		/// </summary>
		public static CharacterAtom Quote = new CharacterAtom('\'');
		public static CharacterAtom LetterC = new CharacterAtom('c');
		public static CharacterAtom CloseParen = new CharacterAtom(')');
		public static IntegerAtom Value101 = new IntegerAtom(101L);
		public static CharacterAtom OpenParen = new CharacterAtom('(');
		public static IntegerAtom Value103 = new IntegerAtom(103L);
		public static IntegerAtom Value105 = new IntegerAtom(105L);
		public static StringAtom RenamedMethodSuffix = new StringAtom("_Renamed_Method");
		public static CharacterAtom DotChar = new CharacterAtom('.');
		/// <summary>
		/// DigitTwo and DigitThree hold characters, not numbers; numeric values live in the
		/// IntegerAtom fields.
		/// </summary>
		public static CharacterAtom DigitTwo = new CharacterAtom('2');
		public static CharacterAtom DigitThree = new CharacterAtom('3');
		public static CharacterAtom LetterO = new CharacterAtom('o');
		public static StringAtom ClassSuffix = new StringAtom("_Class");
		public static StringAtom SetText = new StringAtom("set");
		public static CharacterAtom LetterM = new CharacterAtom('m');
		public static StringAtom StringText = new StringAtom("String");
		public static IntegerAtom Value116 = new IntegerAtom(116L);
	}
}
