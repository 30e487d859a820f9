/*
 * COM interface definition the runtime uses to call a camera detector object. It is
 * IUnknown-based, so each method is reached by its position in the native vtable rather than by
 * name or dispatch id. CameraDetectorClass implements it, and calls on that class land in these
 * slots.
 */
using Fei.Imaging.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	/// <summary>
	/// Declaration order below sets the vtable slot of every method; moving, adding or removing a
	/// member shifts later calls onto the wrong native method.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("9C1EA71F-D15E-4296-A9D3-D5C82A00CC98")]
	public interface ICameraDetector : IDetector
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([In][ComAliasName("IomLegacyRCW.enBeam")] enBeam val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Disconnect([In][ComAliasName("IomLegacyRCW.enBeam")] enBeam val = enBeam.enBeam_Electron);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Disable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		enInsertionState GetInsertionState();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Insert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Retract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraAcqParams GetDefaultAcqParams();

		[MethodImpl(MethodImplOptions.InternalCall)]
		enSetupVerResult VerifySetup([In][MarshalAs(UnmanagedType.Interface)] ICameraAcqParams pParams);

		/// <summary>
		/// The params object goes in as an interface pointer, and the result comes back as an
		/// IRawImage2 interface pointer wrapped by the runtime.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRawImage2 Acquire([In][MarshalAs(UnmanagedType.Interface)] ICameraAcqParams pParams, [In] uint integrationCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRawImage2 StartContinuousAcquisition([In][MarshalAs(UnmanagedType.Interface)] ICameraAcqParams pParams, [In] uint averageCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void StopContinuousAcquisition();
	}
}
