using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Consts
	{
		public static StringAtom LeadConstant = new StringAtom("LeadConstant");
		public static StringAtom MemberConstant = new StringAtom("MemberConstant");
		public static StringAtom TailConstant = new StringAtom("TailConstant");
	}
}
