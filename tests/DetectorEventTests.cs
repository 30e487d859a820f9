/*
 * Checks the detector's events as a client receives them: handlers go on the event provider that
 * ComEvents builds on the server's own Detector, while calls go through the wrapped detector. Both
 * reach the same Detector, so each call fires those handlers, and SinkCount on its connection
 * point shows how many sinks stay advised.
 */
using System;
using System.Collections.Generic;
using CameraServer;
using Xunit;

namespace IomLegacyRCW.Tests
{
    // Each test disposes its provider: under Mono, a provider left to the finalizer calls a
    // connection point whose COM wrapper may already be finalized, and the process crashes.
    public class DetectorEventTests : IDisposable
    {
        private readonly Server server = new Server();
        private readonly CameraDetectorClass detector;
        private readonly ICameraDetectorEvents_Event events;

        public DetectorEventTests()
        {
            detector = server.CreateCameraDetector();
            events = (ICameraDetectorEvents_Event)ComEvents.Provider(typeof(CameraDetectorClass), server.Detector);
        }

        public void Dispose()
        {
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void HandlersReceiveTheirOwnEventsInOrder()
        {
            List<string> received = new List<string>();
            events.add_InsertionStateChanged(val => received.Add("insertion " + val));
            events.add_StateChanged(val => received.Add("state " + val));
            events.add_AcquisitionStateChanged(val => received.Add("acquisition " + val));

            detector.Insert();
            detector.Connect(enBeam.enBeam_Electron);
            detector.Acquire(detector.GetDefaultAcqParams(), 1);

            // Insert raises Inserting and Inserted, Connect turns Offline into Operational once,
            // and Acquire raises Acquiring then Idle; each handler records only its own kind of
            // event.
            Assert.Equal(new[]
            {
                "insertion enInsertionState_Inserting", "insertion enInsertionState_Inserted",
                "state enCameraState_Operational",
                "acquisition enCameraAcquisitionState_Acquiring", "acquisition enCameraAcquisitionState_Idle",
            }, received);
        }

        [Fact]
        public void RemoveDetachesOneSinkAndAnAddAfterTheLastRemoveSubscribesAgain()
        {
            int calls = 0;
            ICameraDetectorEvents_StateChangedEventHandler handler = val => calls++;
            // Removing a handler that was never added passes and changes nothing.
            events.remove_StateChanged(handler);
            events.add_StateChanged(handler);
            events.add_StateChanged(handler);
            events.remove_StateChanged(val => { });
            detector.Connect(enBeam.enBeam_Electron);
            // Both adds count, so one Connect calls the handler twice; removing a lambda that was
            // never added leaves them both in place.
            Assert.Equal(2, calls);

            events.remove_StateChanged(handler);
            detector.Disconnect();
            // One remove takes away one of the two, so Disconnect calls it once.
            Assert.Equal(3, calls);

            events.remove_StateChanged(handler);
            detector.Connect(enBeam.enBeam_Electron);
            Assert.Equal(3, calls);
            // After the last remove no sink is left advised, yet the add below still subscribes
            // again.
            Assert.Equal(0, server.Detector.Events.SinkCount);

            events.add_StateChanged(handler);
            detector.Disconnect();
            Assert.Equal(4, calls);
        }

        [Fact]
        public void DisposeDetachesEverySinkStillAdvised()
        {
            int calls = 0;
            events.add_InsertionStateChanged(val => calls++);
            events.add_StateChanged(val => calls++);
            events.add_AcquisitionStateChanged(val => calls++);

            ((IDisposable)events).Dispose();
            // Dispose detaches all three handlers, so none of these events reach them.
            detector.Insert();
            detector.Connect(enBeam.enBeam_Electron);
            detector.Acquire(detector.GetDefaultAcqParams(), 1);

            Assert.Equal(0, calls);
            Assert.Equal(0, server.Detector.Events.SinkCount);
        }
    }
}
