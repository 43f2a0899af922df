namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Helpers the rules call by name. The matchers answer either a frame or the one shared empty
	/// stream, so "is not the empty stream" is a test of identity, as the other rules write it with
	/// != on the two references.
	/// </summary>
	public static class RuntimeServices
	{
		public static bool isNotEqual(object a, object b)
		{
			return !object.ReferenceEquals(a, b);
		}
	}
}
