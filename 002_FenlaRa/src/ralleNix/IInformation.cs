using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// Device information; it is kept, but none of its members are read.
	/// </summary>
	[ComImport]
	[Guid("200021D5-E224-4C70-A8CB-A62E90183DA9")]
	[TypeIdentifier()]
	public interface IInformation
	{
	}
}
