using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Security;
namespace IomLegacyRCW
{
	/// <summary>
	/// IUnknown-based, so the two methods are called by vtable slot and must keep this order.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComVisible(true)]
	[Guid("9941C0A4-C02F-102A-948A-CA5B10235B17")]
	public interface ICameraReferenceImageControl
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AcquireDarkCorrectionReferenceImages();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AcquireGainCorrectionReferenceImages();
	}
}
