using System;

namespace Zenletia.JLCA
{
	/// <summary>
	/// Summary description for MappingAssembly.
	/// </summary>	
	public class MappingAssembly:System.Attribute
	{
		/// <summary>
		/// Marker attribute for mapping plug-in assemblies; the string argument is accepted but not
		/// stored.
		/// </summary>
		public MappingAssembly(String s)
		{
			
		}
	}
}
