/*
 * Read-only COM view of one pen sample: an x and y position plus a byte value sw.
 */
using System;
using System.Runtime.InteropServices;

namespace ralleNix
{
	[ComImport]
	[TypeIdentifier()]
	[Guid("20003BCE-8DD9-43AD-819B-F746171CA1EC")]
	public interface IPenData
	{
		byte sw {
			[DispId(3330)]
			get;
		}
		
		ushort x {
			[DispId(3332)]
			get;
		}
		
		ushort y {
			[DispId(3333)]
			get;
		}
	}
}
