// A plain stand-in for the camera's COM server: the camera is a device, and it is not rebuilt
// here. There is no COM runtime under Mono, so the server plays COM activation itself: it wraps
// its own objects in the library's coclasses, and every call on such a wrapper goes through the
// library's declarations to the objects below.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IomLegacyRCW;

namespace CameraServer
{
    public class Server
    {
        public Server()
        {
            Detector = new Detector();
            ReferenceImageControl = new ReferenceImageControl(Detector);
            Detector.ReferenceImageControl = ReferenceImageControl;
            SafetyTest = new SafetyTest(Detector);
        }

        public Detector Detector { get; }

        public ReferenceImageControl ReferenceImageControl { get; }

        public SafetyTest SafetyTest { get; }

        public CameraDetectorClass CreateCameraDetector()
        {
            return (CameraDetectorClass)Wrap(Detector, typeof(CameraDetectorClass));
        }

        public CoCameraReferenceImageControlClass CreateReferenceImageControl()
        {
            return (CoCameraReferenceImageControlClass)Wrap(ReferenceImageControl, typeof(CoCameraReferenceImageControlClass));
        }

        public CameraSafetyTestClass CreateSafetyTest()
        {
            return (CameraSafetyTestClass)Wrap(SafetyTest, typeof(CameraSafetyTestClass));
        }

        internal static object Wrap(object target, Type type)
        {
            return Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(target), type);
        }
    }

    public class SafetyTest : ICameraSafetyTest, CameraSafetyTest
    {
        private readonly Detector detector;
        private bool confirmationsDisabled;

        public SafetyTest(Detector detector)
        {
            this.detector = detector;
        }

        public void DisableSimulatedSafetyConfirmations()
        {
            confirmationsDisabled = true;
        }

        public void SimulateSafetyConfirmation()
        {
            if (!confirmationsDisabled)
            {
                detector.SafetyViolated = false;
            }
        }

        public void SimulateSafetyViolation()
        {
            detector.SafetyViolated = true;
            detector.Retract();
        }
    }

    public class ReferenceImageControl : ICameraReferenceImageControl, CoCameraReferenceImageControl, IConnectionPointContainer
    {
        public const int ImageCount = 3;
        private readonly Detector detector;

        public ReferenceImageControl(Detector detector)
        {
            this.detector = detector;
        }

        public ConnectionPoint Events { get; } = new ConnectionPoint(typeof(ICameraReferenceImageEvents).GUID);

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = Events.Find(riid);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // Gives null in this stub, unlike a COM connection point container, which hands out an
            // enumerator.
            ppEnum = null;
        }

        public void AcquireDarkCorrectionReferenceImages()
        {
            AcquireReferenceImages(detector.StartAcquireDark);
        }

        public void AcquireGainCorrectionReferenceImages()
        {
            AcquireReferenceImages(detector.StartAcquireGain);
        }

        private void AcquireReferenceImages(Func<ICameraAcqParams, Rendario.Imaging.gen.IRawImage2> makeImage)
        {
            Events.Raise(sink => ((ICameraReferenceImageEvents)sink).OnStartAcquireImage());
            if (detector.GetInsertionState() != enInsertionState.enInsertionState_Inserted)
            {
                Events.Raise(sink => ((ICameraReferenceImageEvents)sink).OnStopAcquireImage(true, "The detector is not inserted"));
                return;
            }
            for (int i = 1; i <= ImageCount; i++)
            {
                Events.Raise(sink => ((ICameraReferenceImageEvents)sink).OnAcquireImage(i, ImageCount));
            }
            makeImage(detector.GetDefaultAcqParams());
            Events.Raise(sink => ((ICameraReferenceImageEvents)sink).OnStopAcquireImage(false, ""));
        }
    }
}
