/*
 * Read-only COM properties giving the tablet's maximum X and Y and a screen width and height, each
 * read through its dispatch id.
 */
using System;
using System.Runtime.InteropServices;

namespace ralleNix
{
	[ComImport]
	[Guid("200028BD-1A2E-4C77-BEBB-EBEF8989EFEA")]
	[TypeIdentifier()]
	public interface ICapability
	{
		ushort tabletMaxX {
			[DispId(3073)]
			get;
		}
		
		ushort tabletMaxY {
			[DispId(3074)]
			get;
		}
		
		ushort screenWidth {
			[DispId(3076)]
			get;
		}
		
		ushort screenHeight {
			[DispId(3077)]
			get;
		}
	}
}
