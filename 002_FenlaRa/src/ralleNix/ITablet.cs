using System;
using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The tablet's dispatch interface, with only the members this program calls; the DispIds are
	/// those of the registered interface.
	/// </summary>
	[ComImport]
	[Guid("20005C27-7729-492F-8106-540F2E04DC66")]
	[TypeIdentifier()]
	public interface ITablet
	{
		/// <summary>
		/// Failure comes back in the returned error code, not as an exception.
		/// </summary>
		[DispId(6658)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IErrorCode usbConnect([In] [MarshalAs(UnmanagedType.Interface)] IUsbDevice usbDevice, [In] bool exclusiveLock);
		
		[DispId(6672)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IInformation getInformation();
		
		[DispId(6673)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICapability getCapability();
		
		[DispId(6684)]
		void setClearScreen();
		
		[DispId(6686)]
		void setInkingMode([In] byte inkingMode);
		
		[DispId(6689)]
		void writeImage([In] byte encodingMode, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] byte[] imageData);
	}
}
