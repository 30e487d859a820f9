using System;
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	/// <summary>
	/// Carries the same GUID as CameraDetectorClass, which implements it.
	/// </summary>
	[ComImport]
	[Guid("3241F59E-9A20-4E97-B7F3-A637B5FE4584")]
	public interface CameraDetector
	{
	}
}
