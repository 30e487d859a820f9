/*
 * Wraps a COM camera detector object: constructing this class creates the object by the GUID on
 * the class. Each extern method forwards through the runtime to the matching ICameraDetector slot
 * on that object. GetDefaultAcqParams yields the ICameraAcqParams that Acquire,
 * StartContinuousAcquisition and VerifySetup take. The add_/remove_ pairs attach delegates to the
 * object's ICameraDetectorEvents notifications through ICameraDetectorEvents_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ComImport]
	[ComSourceInterfaces("IomLegacyRCW.ICameraDetectorEvents\0\0")]
	[Guid("3241F59E-9A20-4E97-B7F3-A637B5FE4584")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CameraDetectorClass : ICameraDetector, CameraDetector, ICameraDetectorEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ICameraAcqParams GetDefaultAcqParams();

		/// <summary>
		/// integrationCount and the params object are passed as given with no check on this side,
		/// so a zero count reaches the native method unchanged; one IRawImage2 comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Fei.Imaging.gen.IRawImage2 Acquire([In][MarshalAs(UnmanagedType.Interface)] ICameraAcqParams pParams, [In] uint integrationCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Fei.Imaging.gen.IRawImage2 StartContinuousAcquisition([In][MarshalAs(UnmanagedType.Interface)] ICameraAcqParams pParams, [In] uint averageCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopContinuousAcquisition();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Connect([In][ComAliasName("IomLegacyRCW.enBeam")] enBeam val);

		/// <summary>
		/// Callers that omit the argument pass enBeam_Electron; Connect has no default, so its beam
		/// must always be given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disconnect([In][ComAliasName("IomLegacyRCW.enBeam")] enBeam val = enBeam.enBeam_Electron);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enInsertionState GetInsertionState();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enSetupVerResult VerifySetup([In][MarshalAs(UnmanagedType.Interface)] ICameraAcqParams pParams);

		/// <summary>
		/// Each handler added here gets its own sink in the event provider, and removing it needs a
		/// delegate equal to the one added.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_InsertionStateChanged(ICameraDetectorEvents_InsertionStateChangedEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_InsertionStateChanged(ICameraDetectorEvents_InsertionStateChangedEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_StateChanged(ICameraDetectorEvents_StateChangedEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_StateChanged(ICameraDetectorEvents_StateChangedEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_AcquisitionStateChanged(ICameraDetectorEvents_AcquisitionStateChangedEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_AcquisitionStateChanged(ICameraDetectorEvents_AcquisitionStateChangedEventHandler a);
	}
}
