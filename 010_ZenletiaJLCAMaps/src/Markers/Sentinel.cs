using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps.Markers
{
	/// <summary>
	/// The names the winf maps write out: the class, as "winf_Fields", and each constant of it under
	/// that prefix, as the other win32 constant maps spell them.
	/// </summary>
	public partial class Sentinel
	{
		public static StringAtom m13336 = new StringAtom("winf_Fields");
		public static StringAtom m13350 = new StringAtom("winf_Fields.FACILITY_CERT");
		public static StringAtom m13360 = new StringAtom("winf_Fields.FACILITY_CONTROL");
	}
}
