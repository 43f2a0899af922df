namespace Zenletia.JLCA.Maps.TypeMappings
{
	using Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The names the WAVEFORMAT maps write out: the structure, then each field they map.
	/// </summary>
	public class Placeholder
	{
		public static StringAtom z115609 = new StringAtom("WAVEFORMAT");
		
		public static StringAtom z115623 = new StringAtom("nAvgBytesPerSec");
		
		public static StringAtom z115633 = new StringAtom("nBlockAlign");
	}
}
