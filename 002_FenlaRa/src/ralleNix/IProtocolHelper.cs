using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// Image helpers; image and backgroundColor cross as VARIANTs.
	/// </summary>
	[ComImport]
	[Guid("2000550B-EFC5-4D5F-8969-45C9A67CC93C")]
	[TypeIdentifier()]
	public interface IProtocolHelper
	{
		/// <summary>
		/// Fits, stretches or clips the image to the screen as Scale says and returns it in the
		/// pad's native format.
		/// </summary>
		[DispId(6156)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)]
		byte[] resizeAndFlatten([In] [MarshalAs(UnmanagedType.Struct)] object image, [In] uint offsetX, [In] uint offsetY, [In] uint bitmapWidth, [In] uint bitmapHeight, [In] ushort screenWidth, [In] ushort screenHeight, [In] bool isColor, [In] Scale Scale, [In] [MarshalAs(UnmanagedType.Struct)] object backgroundColor, [In] byte Clip);
	}
}
