/*
 * Drives one camera detector through a session on the in-process CameraServer.Server: references
 * while retracted, then connect, insert and acquire, references again while inserted, and a
 * simulated safety violation followed by another insert. All three created objects share the
 * server's single detector, so each printed line shows how insertion state decides what the next
 * step may do.
 */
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
            IJaiCameraDetector jai = (IJaiCameraDetector)detector;
            ICameraAcqParams parameters = detector.GetDefaultAcqParams();

            // Runs before Insert, so no image is made and all four values print False.
            TakeReferences("retracted", references, jai, parameters);

            detector.Connect(enBeam.enBeam_Electron);
            detector.Insert();
            Console.WriteLine("Insertion state: " + detector.GetInsertionState());

            // The default gain of 1 lies in the range 1 to 8, so setup passes unchanged.
            Console.WriteLine("Setup: " + detector.VerifySetup(parameters));
            object image = detector.Acquire(parameters, 4);
            Console.WriteLine("Acquired " + image + ", now the detector's image: " + (image == jai.Image));

            TakeReferences("inserted", references, jai, parameters);

            // Nothing confirms the violation, so the next Insert ends in Error, not Inserted.
            safety.SimulateSafetyViolation();
            detector.Insert();
            Console.WriteLine("Insertion state after a safety violation: " + detector.GetInsertionState());
        }

        private static void TakeReferences(string when, CoCameraReferenceImageControlClass references, IJaiCameraDetector jai, ICameraAcqParams parameters)
        {
            references.AcquireDarkCorrectionReferenceImages();
            references.AcquireGainCorrectionReferenceImages();
            ICameraVendorCorrectionSupport support = jai.VendorCorrectionSupport;
            Console.WriteLine("References taken while " + when + ": dark image " + (jai.GetDarkImage(parameters) != null)
                + ", gain image " + (jai.GetGainImage(parameters) != null)
                + ", dark only correction " + support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkOnly, parameters)
                + ", dark and gain correction " + support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkAndGain, parameters));
        }
    }
}
