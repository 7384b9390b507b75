/*
 * Scaling modes stretch, fit and clip, valued 0, 1, 2 in order.
 */
using System.Runtime.InteropServices;

namespace ralleNix
{
	[TypeIdentifier("20007867-2524-410F-A904-CF6A6A976D89", "ralleNix.Scale")]
	public enum Scale
	{
		Scale_Stretch,
		Scale_Fit,
		Scale_Clip
	}
}
