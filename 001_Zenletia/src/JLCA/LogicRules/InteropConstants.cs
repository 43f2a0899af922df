/*
 * Holds shared Kablok atoms, both string, character and integer constants, as public static
 * fields, each built once when the class is first initialized. No initializer reads another field,
 * so their textual order doesn't matter. The fields aren't readonly, so an assignment anywhere
 * replaces the atom that every later reader sees.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.LogicRules
{
	public class InteropConstants
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Win32ApiName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Win32Api");
		/// <summary>
		/// Single characters here are CharacterAtom instances, a different atom type from
		/// one-letter StringAtoms such as IString.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Underscore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("callback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnclosingInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enclosing_Instance");
		/// <summary>
		/// Integer atoms wrap long literals (0L, 1L, -1L), so Zero, One and MinusOne carry 64-bit
		/// values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticMethodKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("static method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// Paired with EndJavaMarker; the two texts share the $$jsp@ prefix and differ only in
		/// begin versus end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginJavaMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("$$jsp@beginjava");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpArray");
		/// <summary>
		/// Dotted package and class names here and below are each stored whole in one atom, not
		/// split at the dots.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Win32PackageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.win32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeOfKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		/// <summary>
		/// JChar, PChar and SChar are three separate CharacterAtom instances, one per letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom JChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('j');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom PChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('p');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DelegateClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.lang.Delegate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndJavaMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("$$jsp@endjava");
		/// <summary>
		/// Its text equals Dot followed by EnclosingInstanceName, yet it is a separate atom, so
		/// reassigning either of those fields leaves this one as it was.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotEnclosingInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Enclosing_Instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GenericServletName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("javax.servlet.GenericServlet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvokeMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("invoke");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HttpDummyBaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("javax.servlet.HttpDummyBase");
		/// <summary>
		/// The dollar sign is an ordinary character in this plain C# literal and is kept in the
		/// stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OuterThisFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("this$0");
		/// <summary>
		/// The trailing dot is part of the text, so a name appended to it needs no extra separator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Fields.");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServletName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("javax.servlet.Servlet");
		/// <summary>
		/// The leading tilde is part of the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayTildeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~array");
		/// <summary>
		/// A one-letter StringAtom, distinct in type from the CharacterAtom fields such as JChar.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("i");
	}
}
