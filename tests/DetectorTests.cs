/*
 * Exercises the detector through the wrapped CameraDetectorClass and its IJaiCameraDetector side,
 * checking results against the server's own Detector: control and state changes, acquisition,
 * setup verification with gain clamping, and the extended interface's reference images, vendor
 * correction answers and defect list. xUnit builds a new instance for each test, so each test gets
 * a fresh Server and no state carries over.
 */
using CameraServer;
using IomLegacyRCW;
using Xunit;

namespace IomLegacyRCW.Tests
{
    public class DetectorTests
    {
        private readonly Server server = new Server();
        private readonly CameraDetectorClass detector;

        public DetectorTests()
        {
            detector = server.CreateCameraDetector();
        }

        [Fact]
        public void DetectorControlConnectsEnablesInsertsAndRetracts()
        {
            IJaiCameraDetector jai = (IJaiCameraDetector)detector;
            detector.Connect(enBeam.enBeam_Electron);
            detector.Enable();
            detector.Insert();
            // One connected beam is enough for Operational, and with no safety violation Insert
            // ends at Inserted.
            Assert.Equal(enCameraState.enCameraState_Operational, jai.State);
            Assert.True(jai.IsEnabled);
            Assert.Equal(enInsertionState.enInsertionState_Inserted, detector.GetInsertionState());

            detector.Retract();
            detector.Disable();
            // Offline is expected because no beam is left connected after Disconnect.
            detector.Disconnect();
            Assert.Equal(enInsertionState.enInsertionState_Retracted, detector.GetInsertionState());
            Assert.False(jai.IsEnabled);
            Assert.Equal(enCameraState.enCameraState_Offline, jai.State);
        }

        [Fact]
        public void AcquisitionReturnsImagesOfTheParametersAndCount()
        {
            ICameraAcqParams parameters = detector.GetDefaultAcqParams();
            ICameraReadoutParams readout = (ICameraReadoutParams)parameters;
            // SupportedBinnings holds the factors 1, 2 and 4, so the last entry picks binning 4,
            // checked below as Binning.x.
            readout.Binning = readout.SupportedBinnings[readout.SupportedBinnings.Count - 1];
            readout.SetArea(enReadoutArea.enReadoutArea_Quarter);
            // Binning and area play no part in the check; only the default gain of 1 is tested, so
            // the result is Ok.
            Assert.Equal(enSetupVerResult.enSetupVerResult_Ok, detector.VerifySetup(parameters));

            RawImage image = (RawImage)detector.Acquire(parameters, 4);
            // The image keeps the very parameter object passed in, which is why the casts below
            // read the binning and area set above.
            Assert.Same(parameters, image.Parameters);
            Assert.Equal(4u, image.Count);
            Assert.Same(image, ((IJaiCameraDetector)detector).Image);
            Assert.Equal(4u, ((AcqParams)image.Parameters).Binning.x);
            Assert.Equal(enReadoutArea.enReadoutArea_Quarter, ((AcqParams)image.Parameters).ReadoutArea);

            RawImage continuous = (RawImage)detector.StartContinuousAcquisition(parameters, 2);
            Assert.Equal(2u, continuous.Count);
            // Continuous acquisition leaves the state at Acquiring until StopContinuousAcquisition
            // sets it to Idle.
            Assert.Equal(enCameraAcquisitionState.enCameraAcquisitionState_Acquiring, server.Detector.AcquisitionState);
            detector.StopContinuousAcquisition();
            Assert.Equal(enCameraAcquisitionState.enCameraAcquisitionState_Idle, server.Detector.AcquisitionState);
        }

        [Fact]
        public void VerifySetupAnswersOkForDefaultsAndClampsAGainOutOfRange()
        {
            ICameraAcqParams parameters = detector.GetDefaultAcqParams();
            ICameraGainParams gain = (ICameraGainParams)parameters;
            Assert.Equal(enSetupVerResult.enSetupVerResult_Ok, detector.VerifySetup(parameters));

            // 20 lies above the range 1 to 8, so VerifySetup writes the bound 8 back and reports
            // Corrected; 0.5 lies below it and is raised to 1.
            gain.Gain = 20;
            Assert.Equal(enSetupVerResult.enSetupVerResult_Corrected, detector.VerifySetup(parameters));
            Assert.Equal(8, gain.Gain);
            gain.Gain = 0.5;
            Assert.Equal(enSetupVerResult.enSetupVerResult_Corrected, detector.VerifySetup(parameters));
            Assert.Equal(1, gain.Gain);
        }

        [Fact]
        public void ExtendedInterfaceTakesReferencesAndKeepsDefects()
        {
            IJaiCameraDetector jai = (IJaiCameraDetector)detector;
            ICameraAcqParams parameters = jai.GetDefaultAcqParams();
            ICameraVendorCorrectionSupport support = jai.VendorCorrectionSupport;
            Assert.Null(jai.GetDarkImage(parameters));
            // Unprocessed is answered true with no references at all, while DarkOnly needs a dark
            // image first.
            Assert.True(support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_Unprocessed, parameters));
            Assert.False(support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkOnly, parameters));

            // StartAcquireDark both returns the image and stores it, so GetDarkImage hands back
            // the same object.
            Assert.Same(jai.StartAcquireDark(parameters), jai.GetDarkImage(parameters));
            Assert.True(support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkOnly, parameters));
            Assert.False(support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkAndGain, parameters));
            Assert.Same(jai.StartAcquireGain(parameters), jai.GetGainImage(parameters));
            Assert.True(support.CanDoVendorCorrection(enCorrectionMode.enCorrectionMode_DarkAndGain, parameters));

            jai.AddPointDefect(parameters, 3, 7);
            Assert.Equal(new[] { (3, 7) }, server.Detector.Defects);
            jai.ClearDefects(parameters);
            Assert.Empty(server.Detector.Defects);

            Assert.Same(server.ReferenceImageControl, jai.ReferenceImageControl);
            Assert.True(jai.Properties.DoseSensitive);
            // No Connect ran in this test, so State is still Offline.
            Assert.Equal(enCameraState.enCameraState_Offline, jai.State);
            Assert.Equal(enCameraAcquisitionState.enCameraAcquisitionState_Idle, jai.AcquisitionState);
        }
    }
}
