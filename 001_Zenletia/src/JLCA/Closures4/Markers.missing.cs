/*
 * Adds extra markers to the partial Markers class, each of them a public static atom that the rule
 * closures can read by name. The markers come in two kinds. A field built with new holds a single
 * atom that is created once, when the type initialises. An expression-bodied property instead
 * returns another member of the class each time it is read, so it always gives whatever that
 * member holds at the moment of the read. The members are public and not readonly, so if a target
 * field is reassigned, every property that forwards to it follows the change.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Closures4
{
	/// <summary>
	/// The markers the rules of this folder read under names that Markers.cs does not declare.
	/// Where a field of Markers.cs holds the same literal under another name (hex digit letters and
	/// their values, the bases, the byte/short/int limits, the escape and number prefixes, the
	/// DirectX Media type names of the cast test, the support method names, the generated
	/// variable name) the name reads that field (a property, so the
	/// order in which the two files initialise does not matter); the rest carry
	/// their own name as text.
	/// </summary>
	public partial class Markers
	{
		/// <summary>
		/// Each field built with new is its own instance, and its text matches its member name. No
		/// two of these fields therefore share text or identity.
		/// </summary>
		public static StringAtom AlternateMarker = new StringAtom("AlternateMarker");
		public static StringAtom ArrayMember = new StringAtom("ArrayMember");
		public static StringAtom ArrayOperand = new StringAtom("ArrayOperand");
		public static StringAtom BeforeThrow = new StringAtom("BeforeThrow");
		public static StringAtom BindingMarker = new StringAtom("BindingMarker");
		public static StringAtom CallMember = new StringAtom("CallMember");
		public static StringAtom ClassKeyword = new StringAtom("ClassKeyword");
		public static StringAtom CsharpCharPrefix => UnicodeEscapePrefix;
		public static StringAtom CsharpPrefix => HexPrefix;
		/// <summary>
		/// Each decimal limit reads the MinMagnitude field of its own width. For example,
		/// DecimalShortLimit reads ShortMinMagnitude.
		/// </summary>
		public static StringAtom DecimalByteLimit => ByteMinMagnitude;
		public static StringAtom DecimalIntLimit => IntMinMagnitude;
		public static StringAtom DecimalShortLimit => ShortMinMagnitude;
		public static StringAtom DefaultDims = new StringAtom("DefaultDims");
		// $super's vb7 Trans (ConditionalClosure 1): Markers.cs pairs this/Me as base/MyBase, and
		// MyBaseKeyword is read by nothing else.
		public static StringAtom DefaultLiteral => MyBaseKeyword;
		/// <summary>
		/// Symbols and values are paired by index. For example, DigitSymbol1 reads HexDigitA and
		/// DigitValue1 reads Ten, while DigitSymbol6 reads HexDigitF and DigitValue6 reads Fifteen.
		/// If one list is reordered without the other, the pairing breaks.
		/// </summary>
		public static StringAtom DigitSymbol1 => HexDigitA;
		public static StringAtom DigitSymbol2 => HexDigitB;
		public static StringAtom DigitSymbol3 => HexDigitC;
		public static StringAtom DigitSymbol4 => HexDigitD;
		public static StringAtom DigitSymbol5 => HexDigitE;
		public static StringAtom DigitSymbol6 => HexDigitF;
		/// <summary>
		/// Unlike the symbols, these are IntegerAtom properties, so callers get a number atom
		/// rather than text.
		/// </summary>
		public static IntegerAtom DigitValue1 => Ten;
		public static IntegerAtom DigitValue2 => Eleven;
		public static IntegerAtom DigitValue3 => Twelve;
		public static IntegerAtom DigitValue4 => Thirteen;
		public static IntegerAtom DigitValue5 => Fourteen;
		public static IntegerAtom DigitValue6 => Fifteen;
		public static StringAtom DimsCompareValue = new StringAtom("DimsCompareValue");
		public static StringAtom DimsReference = new StringAtom("DimsReference");
		public static StringAtom DotMember = new StringAtom("DotMember");
		public static StringAtom EscapeMarker = new StringAtom("EscapeMarker");
		public static StringAtom ExpectedMarker = new StringAtom("ExpectedMarker");
		public static StringAtom FallbackValue = new StringAtom("FallbackValue");
		public static StringAtom FieldMember = new StringAtom("FieldMember");
		public static StringAtom GoalArgument = new StringAtom("GoalArgument");
		public static StringAtom GoalResult = new StringAtom("GoalResult");
		public static IntegerAtom HexBase => Sixteen;
		public static StringAtom HexByteLimit => ByteMaxHex;
		public static StringAtom HexCharPrefix => HexEscapePrefix;
		public static IntegerAtom HexDigitCount => Four;
		public static StringAtom HexIntLimit => IntMaxHex;
		public static StringAtom HexShortLimit => ShortMaxHex;
		public static StringAtom IdMarker = new StringAtom("IdMarker");
		public static StringAtom InitialValue = new StringAtom("InitialValue");
		/// <summary>
		/// The keyword markers are listed in alphabetical order, not numeric order. Each one is a
		/// distinct atom, so their order here has no effect.
		/// </summary>
		public static StringAtom KeywordEight = new StringAtom("KeywordEight");
		public static StringAtom KeywordEleven = new StringAtom("KeywordEleven");
		public static StringAtom KeywordFifteen = new StringAtom("KeywordFifteen");
		public static StringAtom KeywordFifth = new StringAtom("KeywordFifth");
		public static StringAtom KeywordFirst = new StringAtom("KeywordFirst");
		public static StringAtom KeywordFive = new StringAtom("KeywordFive");
		public static StringAtom KeywordFour = new StringAtom("KeywordFour");
		public static StringAtom KeywordFourteen = new StringAtom("KeywordFourteen");
		public static StringAtom KeywordFourth = new StringAtom("KeywordFourth");
		public static StringAtom KeywordMarker = new StringAtom("KeywordMarker");
		public static StringAtom KeywordNine = new StringAtom("KeywordNine");
		public static StringAtom KeywordOne = new StringAtom("KeywordOne");
		public static StringAtom KeywordSecond = new StringAtom("KeywordSecond");
		public static StringAtom KeywordSeven = new StringAtom("KeywordSeven");
		public static StringAtom KeywordSeventh = new StringAtom("KeywordSeventh");
		public static StringAtom KeywordSix = new StringAtom("KeywordSix");
		public static StringAtom KeywordSixth = new StringAtom("KeywordSixth");
		public static StringAtom KeywordTen = new StringAtom("KeywordTen");
		public static StringAtom KeywordThird = new StringAtom("KeywordThird");
		public static StringAtom KeywordThirteen = new StringAtom("KeywordThirteen");
		public static StringAtom KeywordThree = new StringAtom("KeywordThree");
		public static StringAtom KeywordTwelve = new StringAtom("KeywordTwelve");
		public static StringAtom KeywordTwo = new StringAtom("KeywordTwo");
		public static StringAtom LiteralMarker = new StringAtom("LiteralMarker");
		/// <summary>
		/// This member is a CharacterAtom, so it cannot stand in where a StringAtom marker is
		/// expected.
		/// </summary>
		public static CharacterAtom LongSuffixAlt => LowercaseLongSuffixCharacter;
		/// <summary>
		/// NewVarPrefix and NewVarSeed both return GeneratedVariableName, so both give the same
		/// object on every read.
		/// </summary>
		public static StringAtom NewVarPrefix => GeneratedVariableName;
		public static StringAtom NewVarSeed => GeneratedVariableName;
		public static StringAtom NoParentExpression = new StringAtom("NoParentExpression");
		public static StringAtom NoValue = new StringAtom("NoValue");
		public static StringAtom NumericThreshold = new StringAtom("NumericThreshold");
		public static IntegerAtom OctalBase => Eight;
		public static StringAtom OctalByteLimit => ByteMaxOctal;
		public static StringAtom OctalCharPrefix => VbOctalPrefix;
		public static StringAtom OctalIntLimit => IntMaxOctal;
		public static IntegerAtom OctalPrefix = new IntegerAtom(0);
		public static StringAtom OctalShortLimit => ShortMaxOctal;
		public static StringAtom OptionalMarker = new StringAtom("OptionalMarker");
		/// <summary>
		/// PadChar is a CharacterAtom that reads ZeroCharacter.
		/// </summary>
		public static CharacterAtom PadChar => ZeroCharacter;
		public static StringAtom QueryFallback = new StringAtom("QueryFallback");
		/// <summary>
		/// RecursionEndResult is a property, not a field, so it always returns the current
		/// EmptyString object.
		/// </summary>
		public static StringAtom RecursionEndResult => EmptyString;
		public static IntegerAtom RecursionEndValue = new IntegerAtom(0);
		public static StringAtom RestMarker = new StringAtom("RestMarker");
		public static StringAtom RuleBodyDone = new StringAtom("RuleBodyDone");
		public static StringAtom SelfQuoteAtom = new StringAtom("SelfQuoteAtom");
		public static StringAtom SeparatorMarker = new StringAtom("SeparatorMarker");
		public static StringAtom SingleBodyTag = new StringAtom("SingleBodyTag");
		public static StringAtom SuffixMarker = new StringAtom("SuffixMarker");
		public static StringAtom TrailingMarker = new StringAtom("TrailingMarker");
		/// <summary>
		/// ValuePrefix and OctalCharPrefix both read VbOctalPrefix, and Vb7CharPrefix and Vb7Prefix
		/// both read VbHexPrefix. Changing either target field changes both of the properties that
		/// read it.
		/// </summary>
		public static StringAtom ValuePrefix => VbOctalPrefix;
		public static StringAtom Vb7CharPrefix => VbHexPrefix;
		public static StringAtom Vb7Prefix => VbHexPrefix;
		/// <summary>
		/// This field holds its own name as text, just like the named markers above.
		/// </summary>
		public static StringAtom m17216 = new StringAtom("m17216");
		/// <summary>
		/// m17496 forwards to IdentityName.
		/// </summary>
		public static StringAtom m17496 => IdentityName;
		/// <summary>
		/// These properties forward one by one to type-name fields. z117745 is the only one whose
		/// target, DxmEventType, does not end in BvrType.
		/// </summary>
		public static StringAtom m17738 => ArrayBvrType;
		public static StringAtom m17740 => Bbox3BvrType;
		public static StringAtom m17742 => CameraBvrType;
		public static StringAtom m17744 => DashStyleBvrType;
		public static StringAtom m17746 => EndStyleBvrType;
		public static StringAtom m17748 => GeometryBvrType;
		public static StringAtom m17750 => JoinStyleBvrType;
		public static StringAtom m17752 => MatteBvrType;
		public static StringAtom m17754 => MontageBvrType;
		public static StringAtom m17756 => Path2BvrType;
		public static StringAtom m17758 => Point3BvrType;
		public static StringAtom m17760 => StringBvrType;
		public static StringAtom m17762 => Transform3BvrType;
		public static StringAtom m17764 => Vector2BvrType;
		public static StringAtom m18128 = new StringAtom("m18128");
		public static StringAtom m18130 = new StringAtom("m18130");
		/// <summary>
		/// m18196 is an IntegerAtom, while the other octal limits are StringAtom properties.
		/// </summary>
		public static IntegerAtom m18196 => UnsignedByteMaxOctal;
		public static StringAtom z117247 = new StringAtom("z117247");
		/// <summary>
		/// z117499 forwards to GetOnesComplementName.
		/// </summary>
		public static StringAtom z117499 => GetOnesComplementName;
		public static StringAtom z117505 = new StringAtom("z117505");
		public static StringAtom z117577 = new StringAtom("z117577");
		public static StringAtom z117739 => Bbox2BvrType;
		public static StringAtom z117741 => BooleanBvrType;
		public static StringAtom z117743 => ColorBvrType;
		public static StringAtom z117745 => DxmEventType;
		public static StringAtom z117747 => FontStyleBvrType;
		public static StringAtom z117749 => ImageBvrType;
		public static StringAtom z117751 => LineStyleBvrType;
		public static StringAtom z117753 => MicrophoneBvrType;
		public static StringAtom z117755 => NumberBvrType;
		public static StringAtom z117757 => Point2BvrType;
		public static StringAtom z117759 => SoundBvrType;
		public static StringAtom z117761 => Transform2BvrType;
		public static StringAtom z117763 => TupleBvrType;
		public static StringAtom z117765 => Vector3BvrType;
		/// <summary>
		/// These last two fields hold their own names as text and forward to nothing.
		/// </summary>
		public static StringAtom z118065 = new StringAtom("z118065");
		public static StringAtom z118067 = new StringAtom("z118067");
	}
}
