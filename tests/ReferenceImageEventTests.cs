/*
 * Checks the progress events of reference image acquisition, received through an event provider
 * built on the server's ReferenceImageControl while the calls go through its wrapped coclass. The
 * constructor adds one handler per event, each writing a line to received, so every test compares
 * that list with the expected sequence of start, one line per image, and stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CameraServer;
using Xunit;

namespace IomLegacyRCW.Tests
{
    // Each test disposes its provider: under Mono, a provider left to the finalizer calls a
    // connection point whose COM wrapper may already be finalized, and the process crashes.
    public class ReferenceImageEventTests : IDisposable
    {
        private readonly Server server = new Server();
        private readonly CameraDetectorClass detector;
        private readonly CoCameraReferenceImageControlClass references;
        private readonly ICameraReferenceImageEvents_Event events;
        private readonly List<string> received = new List<string>();

        public ReferenceImageEventTests()
        {
            detector = server.CreateCameraDetector();
            references = server.CreateReferenceImageControl();
            events = (ICameraReferenceImageEvents_Event)ComEvents.Provider(typeof(CoCameraReferenceImageControlClass), server.ReferenceImageControl);
            events.add_OnStartAcquireImage(() => received.Add("start"));
            events.add_OnAcquireImage((imageIndex, imageCount) => received.Add(imageIndex + "/" + imageCount));
            events.add_OnStopAcquireImage((error, errMsg) => received.Add("stop " + error + " " + errMsg));
        }

        public void Dispose()
        {
            ((IDisposable)events).Dispose();
        }

        [Fact]
        public void ReferenceImagesReportTheirProgressAndMakeTheImages()
        {
            IJaiCameraDetector jai = (IJaiCameraDetector)detector;
            ICameraAcqParams parameters = jai.GetDefaultAcqParams();
            int n = ReferenceImageControl.ImageCount;
            // With ImageCount 3 this expects start, 1/3, 2/3, 3/3 and then stop False with an
            // empty message.
            string[] progress = new[] { "start" }
                .Concat(Enumerable.Range(1, n).Select(i => i + "/" + n))
                .Concat(new[] { "stop False " }).ToArray();
            // Without this Insert the control would stop with an error before any image, as the
            // next test shows.
            detector.Insert();

            references.AcquireDarkCorrectionReferenceImages();
            Assert.Equal(progress, received);
            Assert.NotNull(jai.GetDarkImage(parameters));

            received.Clear();
            references.AcquireGainCorrectionReferenceImages();
            Assert.Equal(progress, received);
            Assert.NotNull(jai.GetGainImage(parameters));
        }

        [Fact]
        public void ARetractedDetectorStopsWithAnErrorAndNoImage()
        {
            references.AcquireDarkCorrectionReferenceImages();

            // Only start and the error stop are raised: the insertion check comes before the
            // per-image events and before any image is made.
            Assert.Equal(new[] { "start", "stop True The detector is not inserted" }, received);
            Assert.Null(server.Detector.DarkImage);
        }

        [Fact]
        public void DisposeDetachesEverySinkStillAdvised()
        {
            ((IDisposable)events).Dispose();
            detector.Insert();
            // The detector is inserted, so the acquisition itself runs; the empty list shows only
            // that no handler was still attached.
            references.AcquireDarkCorrectionReferenceImages();

            Assert.Empty(received);
            Assert.Equal(0, server.ReferenceImageControl.Events.SinkCount);
        }
    }
}
