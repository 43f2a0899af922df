namespace Zenletia.JLCA.Maps.Markers {
	
	public partial class Marker {
	}
}
