using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapSymbols
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Constants
	{
		public static StringAtom AlternateMethodName = new StringAtom("AlternateMethodName");
		public static StringAtom ArgTypeName = new StringAtom("ArgTypeName");
		public static StringAtom CapsFieldName = new StringAtom("CapsFieldName");
		public static StringAtom ConversionFlag = new StringAtom("ConversionFlag");
		public static StringAtom FirstQualifier = new StringAtom("FirstQualifier");
		public static StringAtom MemberName = new StringAtom("isLost");
		public static StringAtom MethodName = new StringAtom("getFreeMem");
		public static StringAtom PrimaryMethodName = new StringAtom("PrimaryMethodName");
		public static StringAtom ReceiverName = new StringAtom("ReceiverName");
		public static StringAtom SecondQualifier = new StringAtom("SecondQualifier");
		public static StringAtom VolumeMember = new StringAtom("getVolume");
	}
}
