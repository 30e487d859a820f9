/*
 * Checks the simulated safety loop on a detector that the constructor has already inserted: a
 * violation retracts it and makes each later Insert end in Error until a confirmation clears the
 * flag, and disabling confirmations first keeps the flag set.
 */
using CameraServer;
using Xunit;

namespace IomLegacyRCW.Tests
{
    public class SafetyTests
    {
        private readonly Server server = new Server();
        private readonly CameraDetectorClass detector;
        private readonly CameraSafetyTestClass safety;

        public SafetyTests()
        {
            detector = server.CreateCameraDetector();
            safety = server.CreateSafetyTest();
            detector.Insert();
        }

        [Fact]
        public void AViolationRetractsAndStopsInsertsUntilConfirmed()
        {
            safety.SimulateSafetyViolation();
            Assert.Equal(enInsertionState.enInsertionState_Retracted, detector.GetInsertionState());
            detector.Insert();
            // The flag stays set after the retract, so this Insert passes through Inserting and
            // ends in Error.
            Assert.Equal(enInsertionState.enInsertionState_Error, detector.GetInsertionState());

            safety.SimulateSafetyConfirmation();
            detector.Insert();
            Assert.Equal(enInsertionState.enInsertionState_Inserted, detector.GetInsertionState());
        }

        [Fact]
        public void DisabledConfirmationsConfirmNothing()
        {
            safety.DisableSimulatedSafetyConfirmations();
            safety.SimulateSafetyViolation();
            safety.SimulateSafetyConfirmation();
            detector.Insert();
            Assert.Equal(enInsertionState.enInsertionState_Error, detector.GetInsertionState());
        }
    }
}
