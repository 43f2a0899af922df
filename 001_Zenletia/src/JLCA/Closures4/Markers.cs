/*
 * Holds a fixed pool of shared s-expression atoms (strings, characters and integers) as public
 * static fields. Each field gets its atom from its initializer when Markers is first initialized,
 * and every reader then shares that same instance. The values fall into loose groups that are
 * interleaved rather than sorted: Java stream and System member paths, behavior type names under
 * one Java package prefix, C# and VB keyword and literal-prefix pairs, numeric limits written in
 * decimal, hex, octal and binary, message texts, and small integers.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Closures4
{
	public partial class Markers
	{
		public static StringAtom GeneratedVariableName = new StringAtom("generated_var");
		/// <summary>
		/// Fully qualified behavior type names sharing one package prefix, one atom per type; the
		/// rest of this family (ImageBvrType, ColorBvrType, MontageBvrType and others) is spread
		/// across the class.
		/// </summary>
		public static StringAtom DxmEventType = new StringAtom("com.ms.dxmedia.DXMEvent");
		public static StringAtom NewGeneratedCastMessage = new StringAtom("New Generated Cast");
		/// <summary>
		/// Magnitude of the 16-bit minimum, 2^15 = 32768. This is one more than ShortMaxHex (7FFF =
		/// 32767), so it cannot be held as a positive signed 16-bit value.
		/// </summary>
		public static StringAtom ShortMinMagnitude = new StringAtom("32768");
		/// <summary>
		/// Sixteen binary digits with only the top bit set, which is the same 32768 as
		/// ShortMinMagnitude written in base 2.
		/// </summary>
		public static StringAtom ShortSignBitBinary = new StringAtom("1000000000000000");
		public static StringAtom LargeLongDecimal = new StringAtom("9223372036854775296");
		/// <summary>
		/// Octal form of the 16-bit maximum: 77777 in base 8 is 8^5 - 1 = 32767, the same value as
		/// ShortMaxHex.
		/// </summary>
		public static StringAtom ShortMaxOctal = new StringAtom("77777");
		public static StringAtom CopyToName = new StringAtom("CopyTo");
		public static IntegerAtom Zero = new IntegerAtom(0);
		public static CharacterAtom ZeroCharacter = new CharacterAtom('0');
		/// <summary>
		/// Octal form of the 32-bit maximum: a 1 followed by ten 7s is 1 + 10·3 = 31 one-bits,
		/// giving 2^31 - 1 = 2147483647, the same as IntMaxHex.
		/// </summary>
		public static StringAtom IntMaxOctal = new StringAtom("17777777777");
		public static StringAtom ImageBvrType = new StringAtom("com.ms.dxmedia.ImageBvr");
		/// <summary>
		/// One of six single-letter hex digit atoms (A to F) scattered through the class; their
		/// digit values 10 to 15 match the integer atoms Ten through Fifteen, so C pairs with
		/// Twelve.
		/// </summary>
		public static StringAtom HexDigitE = new StringAtom("E");
		public static StringAtom Vector3BvrType = new StringAtom("com.ms.dxmedia.Vector3Bvr");
		public static StringAtom ImplicitToStringMessage = new StringAtom("Implicit to string result:");
		public static IntegerAtom One = new IntegerAtom(1);
		public static IntegerAtom Four = new IntegerAtom(4);
		/// <summary>
		/// Holds the integer 377 exactly as written; read as octal, its digits give 3·64 + 7·8 + 7
		/// = 255.
		/// </summary>
		public static IntegerAtom UnsignedByteMaxOctal = new IntegerAtom(377);
		/// <summary>
		/// Fully qualified java.io class names, one atom per class; input-stream names such as this
		/// one and output-stream names such as FileOutputStreamType are interleaved with unrelated
		/// fields.
		/// </summary>
		public static StringAtom PushBackInputStreamType = new StringAtom("java.io.PushBackInputStream");
		public static StringAtom PipedInputStreamType = new StringAtom("java.io.PipedInputStream");
		public static CharacterAtom DotCharacter = new CharacterAtom('.');
		/// <summary>
		/// Java standard stream members as dotted paths: SystemIn here, with SystemOut and
		/// SystemErr further down.
		/// </summary>
		public static StringAtom SystemIn = new StringAtom("java.lang.System.in");
		public static StringAtom SequenceInputStreamType = new StringAtom("java.io.SequenceInputStream");
		public static StringAtom EndStyleBvrType = new StringAtom("com.ms.dxmedia.EndStyleBvr");
		public static StringAtom BooleanBvrType = new StringAtom("com.ms.dxmedia.BooleanBvr");
		/// <summary>
		/// C# base-class keyword; MyBaseKeyword holds the VB counterpart, just as
		/// ConsequentExpression (this) pairs with AlternativeExpression (Me).
		/// </summary>
		public static StringAtom BaseKeyword = new StringAtom("base");
		/// <summary>
		/// The doubled backslash is a C# string escape, so the atom's text is two characters, a
		/// backslash and u; HexEscapePrefix follows the same rule with x.
		/// </summary>
		public static StringAtom UnicodeEscapePrefix = new StringAtom("\\u");
		/// <summary>
		/// VB octal literal prefix; VbHexPrefix (&amp;H) is its hex counterpart and HexPrefix (0x)
		/// the C-style one.
		/// </summary>
		public static StringAtom VbOctalPrefix = new StringAtom("&O");
		public static StringAtom FilterInputStreamType = new StringAtom("java.io.FilterInputStream");
		public static StringAtom DataInputStreamType = new StringAtom("java.io.DataInputStream");
		public static StringAtom BufferedInputStreamType = new StringAtom("java.io.BufferedInputStream");
		public static StringAtom HexDigitC = new StringAtom("C");
		public static StringAtom FileInputStreamType = new StringAtom("java.io.FileInputStream");
		/// <summary>
		/// Lowercase exponent letter of numeric literal syntax, as in 1e3 = 1000.
		/// </summary>
		public static CharacterAtom ExponentCharacter = new CharacterAtom('e');
		public static StringAtom ByteArrayInputStreamType = new StringAtom("java.io.ByteArrayInputStream");
		public static StringAtom LineStyleBvrType = new StringAtom("com.ms.dxmedia.LineStyleBvr");
		public static StringAtom StringBufferInputStreamType = new StringAtom("java.io.StringBufferInputStream");
		public static StringAtom LineNumberInputStreamType = new StringAtom("java.io.LineNumberInputStream");
		public static StringAtom InputStreamType = new StringAtom("java.io.InputStream");
		public static StringAtom FileOutputStreamType = new StringAtom("java.io.FileOutputStream");
		public static StringAtom Vector2BvrType = new StringAtom("com.ms.dxmedia.Vector2Bvr");
		/// <summary>
		/// 127 in hex (7·16 + 15). ByteMaxOctal holds the same value as 177 = 64 + 7·8 + 7, and
		/// ByteMinMagnitude holds 128, one past it.
		/// </summary>
		public static StringAtom ByteMaxHex = new StringAtom("7F");
		public static StringAtom SystemErr = new StringAtom("java.lang.System.err");
		public static StringAtom Transform3BvrType = new StringAtom("com.ms.dxmedia.Transform3Bvr");
		public static StringAtom Bbox3BvrType = new StringAtom("com.ms.dxmedia.Bbox3Bvr");
		public static StringAtom OutputStreamType = new StringAtom("java.io.OutputStream");
		public static StringAtom ByteArrayOutputStreamType = new StringAtom("java.io.ByteArrayOutputStream");
		public static StringAtom ShortMaxHex = new StringAtom("7FFF");
		public static StringAtom ByteMaxOctal = new StringAtom("177");
		public static StringAtom ZeroString = new StringAtom("0");
		public static StringAtom SoundBvrType = new StringAtom("com.ms.dxmedia.SoundBvr");
		public static StringAtom IntMaxHex = new StringAtom("7FFFFFFF");
		/// <summary>
		/// IntMaxHex is 2^31 - 1 = 2147483647; this is one more, 2147483648, the magnitude of the
		/// 32-bit minimum. It does not fit a positive int, so it is held as a string.
		/// </summary>
		public static StringAtom IntMinMagnitude = new StringAtom("2147483648");
		/// <summary>
		/// Eight and Sixteen equal the radixes of the octal and hex digit strings held in this
		/// class.
		/// </summary>
		public static IntegerAtom Eight = new IntegerAtom(8);
		public static StringAtom TupleBvrType = new StringAtom("com.ms.dxmedia.TupleBvr");
		public static StringAtom Path2BvrType = new StringAtom("com.ms.dxmedia.Path2Bvr");
		public static StringAtom MatteBvrType = new StringAtom("com.ms.dxmedia.MatteBvr");
		public static StringAtom SystemOut = new StringAtom("java.lang.System.out");
		public static StringAtom ColorBvrType = new StringAtom("com.ms.dxmedia.ColorBvr");
		public static StringAtom FilterOutputStreamType = new StringAtom("java.io.FilterOutputStream");
		public static StringAtom Point3BvrType = new StringAtom("com.ms.dxmedia.Point3Bvr");
		public static StringAtom DataOutputStreamType = new StringAtom("java.io.DataOutputStream");
		public static StringAtom PipedOutputStreamType = new StringAtom("java.io.PipedOutputStream");
		public static StringAtom PrintStreamType = new StringAtom("java.io.PrintStream");
		public static StringAtom StringBvrType = new StringAtom("com.ms.dxmedia.StringBvr");
		public static StringAtom BufferedOutputStreamType = new StringAtom("java.io.BufferedOutputStream");
		public static StringAtom Transform2BvrType = new StringAtom("com.ms.dxmedia.Transform2Bvr");
		public static StringAtom Point2BvrType = new StringAtom("com.ms.dxmedia.Point2Bvr");
		public static IntegerAtom Ten = new IntegerAtom(10);
		public static StringAtom DashStyleBvrType = new StringAtom("com.ms.dxmedia.DashStyleBvr");
		public static IntegerAtom Eleven = new IntegerAtom(11);
		public static StringAtom GeometryBvrType = new StringAtom("com.ms.dxmedia.GeometryBvr");
		public static StringAtom JoinStyleBvrType = new StringAtom("com.ms.dxmedia.JoinStyleBvr");
		/// <summary>
		/// Both cases of the long-literal suffix letter are kept, so 5L and 5l can each be matched;
		/// LongSuffix holds the uppercase letter as a string atom rather than a character atom.
		/// </summary>
		public static CharacterAtom LongSuffixCharacter = new CharacterAtom('L');
		public static CharacterAtom LowercaseLongSuffixCharacter = new CharacterAtom('l');
		public static StringAtom MigrationCanceledMessage = new StringAtom("Migration Canceled in expressions");
		public static StringAtom MicrophoneBvrType = new StringAtom("com.ms.dxmedia.MicrophoneBvr");
		public static IntegerAtom Twelve = new IntegerAtom(12);
		public static StringAtom FontStyleBvrType = new StringAtom("com.ms.dxmedia.FontStyleBvr");
		public static IntegerAtom Thirteen = new IntegerAtom(13);
		public static IntegerAtom Fourteen = new IntegerAtom(14);
		public static StringAtom ObjectInputStreamType = new StringAtom("java.io.ObjectInputStream");
		public static IntegerAtom Fifteen = new IntegerAtom(15);
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom Space = new StringAtom(" ");
		/// <summary>
		/// Holds the C# self-reference keyword this; AlternativeExpression holds VB's Me.
		/// </summary>
		public static StringAtom ConsequentExpression = new StringAtom("this");
		public static IntegerAtom Sixteen = new IntegerAtom(16);
		public static StringAtom HexPrefix = new StringAtom("0x");
		public static StringAtom GetOnesComplementName = new StringAtom("GetOnesComplement");
		public static StringAtom HexDigitD = new StringAtom("D");
		public static StringAtom HexEscapePrefix = new StringAtom("\\x");
		public static StringAtom AlternativeExpression = new StringAtom("Me");
		public static StringAtom MyBaseKeyword = new StringAtom("MyBase");
		public static StringAtom VbHexPrefix = new StringAtom("&H");
		/// <summary>
		/// Twenty-two octal digits, a 1 then twenty-one 7s, make 1 + 21·3 = 64 one-bits. This is
		/// the same bit pattern as the sixteen Fs of AllBitsHex.
		/// </summary>
		public static StringAtom AllBitsOctal = new StringAtom("1777777777777777777777");
		public static StringAtom IdentityName = new StringAtom("Identity");
		/// <summary>
		/// An 8 followed by fifteen zeros is 8·16^15 = 2^63, with only the sign bit of a 64-bit
		/// value set.
		/// </summary>
		public static StringAtom LongMinHex = new StringAtom("8000000000000000");
		public static StringAtom AllBitsHex = new StringAtom("FFFFFFFFFFFFFFFF");
		public static StringAtom HexDigitB = new StringAtom("B");
		/// <summary>
		/// A 1, twenty zeros and a final 1 in base 8 give 8^21 + 1 = 2^63 + 1.
		/// </summary>
		public static StringAtom OctalLongLimit = new StringAtom("1000000000000000000001");
		public static StringAtom LongSuffix = new StringAtom("L");
		public static StringAtom ObjectName = new StringAtom("Object");
		public static StringAtom LengthName = new StringAtom("Length");
		public static StringAtom HexDigitA = new StringAtom("A");
		/// <summary>
		/// Lowercase Java method spelling, like CloneName, whereas CopyToName, LengthName and
		/// IdentityName are capitalized.
		/// </summary>
		public static StringAtom ToStringName = new StringAtom("toString");
		public static StringAtom MontageBvrType = new StringAtom("com.ms.dxmedia.MontageBvr");
		public static StringAtom CloneName = new StringAtom("clone");
		public static StringAtom GeneratedCastExceptionMessage = new StringAtom("Exception at generated-cast");
		public static StringAtom NumberBvrType = new StringAtom("com.ms.dxmedia.NumberBvr");
		public static StringAtom ByteMinMagnitude = new StringAtom("128");
		public static StringAtom Bbox2BvrType = new StringAtom("com.ms.dxmedia.Bbox2Bvr");
		public static StringAtom ArrayBvrType = new StringAtom("com.ms.dxmedia.ArrayBvr");
		public static StringAtom HexDigitF = new StringAtom("F");
		public static StringAtom CameraBvrType = new StringAtom("com.ms.dxmedia.CameraBvr");
		public static StringAtom JavaStringType = new StringAtom("java.lang.String");
		/// <summary>
		/// 48 is the code point of the digit zero, so this pairs with ZeroCharacter; for example,
		/// '7' has code 48 + 7 = 55.
		/// </summary>
		public static IntegerAtom ZeroCharCode = new IntegerAtom(48);
	}
}
