/*
 * COM-imported class whose extern methods forward to an object's ICameraReferenceImageControl
 * interface; constructing it creates the object by the GUID on the class. Both acquire methods
 * take no arguments and return nothing. The start, per-image and stop notifications of
 * ICameraReferenceImageEvents, subscribed through the add_/remove_ pairs, carry the image index
 * and count and any error message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B65CD6FE-E2BD-4405-96D9-BEE3E0ED0953")]
	[ComSourceInterfaces("IomLegacyRCW.ICameraReferenceImageEvents\0\0")]
	public class CoCameraReferenceImageControlClass : ICameraReferenceImageControl, CoCameraReferenceImageControl, ICameraReferenceImageEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AcquireDarkCorrectionReferenceImages();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AcquireGainCorrectionReferenceImages();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_OnStartAcquireImage(ICameraReferenceImageEvents_OnStartAcquireImageEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_OnStartAcquireImage(ICameraReferenceImageEvents_OnStartAcquireImageEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_OnAcquireImage(ICameraReferenceImageEvents_OnAcquireImageEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_OnAcquireImage(ICameraReferenceImageEvents_OnAcquireImageEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void add_OnStopAcquireImage(ICameraReferenceImageEvents_OnStopAcquireImageEventHandler a);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void remove_OnStopAcquireImage(ICameraReferenceImageEvents_OnStopAcquireImageEventHandler a);
	}
}
