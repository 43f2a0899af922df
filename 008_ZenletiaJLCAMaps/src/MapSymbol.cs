using System;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Assembly attribute that names a map class with a one-letter symbol:
	/// [assembly: MapSymbol(typeof(map class), "symbol")]. One assembly carries one per map class;
	/// like MappingAssembly, the arguments are accepted but not stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class MapSymbol:System.Attribute
	{
		public MapSymbol(Type map, String symbol)
		{
			
		}
	}
}
