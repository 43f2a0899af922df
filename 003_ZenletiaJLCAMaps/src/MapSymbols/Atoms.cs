using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Atoms
	{
		public static StringAtom AlternateType = new StringAtom("AlternateType");
		public static StringAtom ChildIdType = new StringAtom("System.Object");
		public static StringAtom DefaultName = new StringAtom("DefaultName");
		public static StringAtom DotAtom = new StringAtom("DotAtom");
		public static StringAtom FirstName = new StringAtom("FirstName");
		public static StringAtom GetObjectName = new StringAtom("InternalGetObject");
		public static StringAtom JoinName = new StringAtom("JoinName");
		public static StringAtom MemberName = new StringAtom("set_accValue");
		public static StringAtom MethodAtom = new StringAtom("MethodAtom");
		public static StringAtom NoteText = new StringAtom("NoteText");
		public static StringAtom NullType = new StringAtom("NullType");
		public static StringAtom PrimaryType = new StringAtom("PrimaryType");
		public static StringAtom QuoteAtom = new StringAtom("QuoteAtom");
		public static StringAtom ResultType = new StringAtom("System.Void");
		public static StringAtom SecondName = new StringAtom("SecondName");
		public static StringAtom SeparatorAtom = new StringAtom("SeparatorAtom");
		public static StringAtom SuffixAtom = new StringAtom("SuffixAtom");
		public static StringAtom ValueType = new StringAtom("System.String");
		public static StringAtom macro_out = new StringAtom("macro_out");
	}
}
