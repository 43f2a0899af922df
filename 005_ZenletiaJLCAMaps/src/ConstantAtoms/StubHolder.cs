namespace Zenletia.JLCA.Maps.ConstantAtoms
{
	public partial class StubHolder
	{
	}
}
