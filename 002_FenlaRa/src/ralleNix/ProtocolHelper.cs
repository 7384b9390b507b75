using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The coclass interface: "new ProtocolHelper()" creates a ProtocolHelperClass.
	/// </summary>
	[ComImport]
	[Guid("2000550B-EFC5-4D5F-8969-45C9A67CC93C")]
	[CoClass(typeof(ProtocolHelperClass))]
	[TypeIdentifier()]
	public interface ProtocolHelper : IProtocolHelper
	{
	}
}
