/*
 * Event-registration surface for ICameraReferenceImageEvents: the ComEventInterface attribute
 * names ICameraReferenceImageEvents_EventProvider as the type that serves these add_/remove_
 * calls, turning each handler into a connection-point sink on the control object.
 */
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ComEventInterface(typeof(ICameraReferenceImageEvents), typeof(ICameraReferenceImageEvents_EventProvider))]
	internal interface ICameraReferenceImageEvents_Event
	{
		void add_OnStartAcquireImage(ICameraReferenceImageEvents_OnStartAcquireImageEventHandler a);

		void remove_OnStartAcquireImage(ICameraReferenceImageEvents_OnStartAcquireImageEventHandler a);

		void add_OnAcquireImage(ICameraReferenceImageEvents_OnAcquireImageEventHandler a);

		void remove_OnAcquireImage(ICameraReferenceImageEvents_OnAcquireImageEventHandler a);

		void add_OnStopAcquireImage(ICameraReferenceImageEvents_OnStopAcquireImageEventHandler a);

		void remove_OnStopAcquireImage(ICameraReferenceImageEvents_OnStopAcquireImageEventHandler a);
	}
}
