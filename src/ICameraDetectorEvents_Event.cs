/*
 * Event-registration surface for ICameraDetectorEvents: the ComEventInterface attribute names
 * ICameraDetectorEvents_EventProvider as the type that serves these add_/remove_ calls, turning
 * each handler into a connection-point sink on the detector object.
 */
using System.Runtime.InteropServices;
namespace IomLegacyRCW
{
	[ComEventInterface(typeof(ICameraDetectorEvents), typeof(ICameraDetectorEvents_EventProvider))]
	internal interface ICameraDetectorEvents_Event
	{
		void add_InsertionStateChanged(ICameraDetectorEvents_InsertionStateChangedEventHandler a);

		void remove_InsertionStateChanged(ICameraDetectorEvents_InsertionStateChangedEventHandler a);

		void add_StateChanged(ICameraDetectorEvents_StateChangedEventHandler a);

		void remove_StateChanged(ICameraDetectorEvents_StateChangedEventHandler a);

		void add_AcquisitionStateChanged(ICameraDetectorEvents_AcquisitionStateChangedEventHandler a);

		void remove_AcquisitionStateChanged(ICameraDetectorEvents_AcquisitionStateChangedEventHandler a);
	}
}
