using System.Runtime.InteropServices;

namespace ralleNix
{
	/// <summary>
	/// The outcome of a connect: value 0 is success, anything else a failure that message names.
	/// </summary>
	[ComImport]
	[Guid("20001A79-3839-4E67-9855-075A7312AA0D")]
	[TypeIdentifier()]
	public interface IErrorCode
	{
		int value {
			[DispId(0)]
			get;
		}
		
		string message {
			[DispId(7682)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
