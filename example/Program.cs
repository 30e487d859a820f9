using System;
using IomLegacyRCW;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // On Windows, COM activation makes these: new CameraDetectorClass() and so on.
            CameraServer.Server server = new CameraServer.Server();
            CameraDetectorClass detector = server.CreateCameraDetector();
            CoCameraReferenceImageControlClass references = server.CreateReferenceImageControl();
            CameraSafetyTestClass safety = server.CreateSafetyTest();

            detector.Connect(enBeam.enBeam_Electron);
            detector.Insert();
            Console.WriteLine("Insertion state: " + detector.GetInsertionState());

            ICameraAcqParams parameters = detector.GetDefaultAcqParams();
            Console.WriteLine("Setup: " + detector.VerifySetup(parameters));
            IJaiCameraDetector jai = (IJaiCameraDetector)detector;
            object image = detector.Acquire(parameters, 4);
            Console.WriteLine("Acquired " + image + ", now the detector's image: " + (image == jai.Image));

            references.AcquireDarkCorrectionReferenceImages();
            references.AcquireGainCorrectionReferenceImages();
            ICameraVendorCorrectionSupport support = jai.VendorCorrectionSupport;
            Console.WriteLine("Dark only correction: " + support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkOnly, parameters));
            Console.WriteLine("Dark and gain correction: " + support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkAndGain, parameters));

            safety.SimulateSafetyViolation();
            detector.Insert();
            Console.WriteLine("Insertion state after a safety violation: " + detector.GetInsertionState());
        }
    }
}
