using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The attached pads; index 0 is the first one found.
	/// </summary>
	[ComImport]
	[Guid("20008CC2-6576-4665-8411-99291CF18387")]
	[TypeIdentifier()]
	public interface IUsbDevices
	{
		IUsbDevice this[[In] int index] {
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		
		int Count {
			[DispId(1)]
			get;
		}
	}
}
