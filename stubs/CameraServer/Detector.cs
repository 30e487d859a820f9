// Part of the plain stand-in for the camera's COM server (see Server.cs): the detector, its
// acquisition parameters and its images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using IomLegacyRCW;
using Rendario.Common.gen;

namespace CameraServer
{
    public class Detector : ICameraDetector, CameraDetector, IJaiCameraDetector, IConnectionPointContainer
    {
        private readonly HashSet<enBeam> beams = new HashSet<enBeam>();
        private enInsertionState insertionState = enInsertionState.enInsertionState_Retracted;

        public ConnectionPoint Events { get; } = new ConnectionPoint(typeof(ICameraDetectorEvents).GUID);

        public bool SafetyViolated { get; set; }

        public List<(int x, int y)> Defects { get; } = new List<(int x, int y)>();

        public RawImage DarkImage { get; private set; }

        public RawImage GainImage { get; private set; }

        public bool IsEnabled { get; private set; }

        public enCameraAcquisitionState AcquisitionState { get; private set; }

        public enCameraState State
        {
            get { return beams.Count > 0 ? enCameraState.enCameraState_Operational : enCameraState.enCameraState_Offline; }
        }

        public Rendario.Imaging.gen.IRawImage2 Image { get; private set; }

        public CoCameraReferenceImageControl ReferenceImageControl { get; set; }

        public ICameraProperties Properties { get; } = new CameraProperties();

        public ICameraVendorCorrectionSupport VendorCorrectionSupport
        {
            get { return new VendorCorrectionSupport(this); }
        }

        public IomAcquisitionLegacyRCW.enDetector Id => default;

        public IomAcquisitionLegacyRCW.enDetectorType Type => default;

        public string Name => null;

        public bool IsConnected => false;

        public bool IsConnectable => false;

        public bool IsRetractable => false;

        public Rendario.Imaging.gen.Pipeline.IPipelineSource Output => null;

        public IomAcquisitionCameraRCW.enCameraLocation Location => default;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = Events.Find(riid);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // Gives null in this stub, unlike a COM connection point container, which hands out an
            // enumerator of its points.
            ppEnum = null;
        }

        public void Connect(enBeam val)
        {
            enCameraState before = State;
            beams.Add(val);
            RaiseStateChanged(before);
        }

        public void Disconnect(enBeam val)
        {
            enCameraState before = State;
            beams.Remove(val);
            RaiseStateChanged(before);
        }

        private void RaiseStateChanged(enCameraState before)
        {
            enCameraState state = State;
            if (state != before)
            {
                Events.Raise(sink => ((ICameraDetectorEvents)sink).StateChanged(state));
            }
        }

        public void Enable()
        {
            IsEnabled = true;
        }

        public void Disable()
        {
            IsEnabled = false;
        }

        public enInsertionState GetInsertionState()
        {
            return insertionState;
        }

        public void Insert()
        {
            SetInsertionState(enInsertionState.enInsertionState_Inserting);
            SetInsertionState(SafetyViolated ? enInsertionState.enInsertionState_Error : enInsertionState.enInsertionState_Inserted);
        }

        public void Retract()
        {
            SetInsertionState(enInsertionState.enInsertionState_Retracting);
            SetInsertionState(enInsertionState.enInsertionState_Retracted);
        }

        private void SetInsertionState(enInsertionState state)
        {
            insertionState = state;
            Events.Raise(sink => ((ICameraDetectorEvents)sink).InsertionStateChanged(state));
        }

        private void SetAcquisitionState(enCameraAcquisitionState state)
        {
            AcquisitionState = state;
            Events.Raise(sink => ((ICameraDetectorEvents)sink).AcquisitionStateChanged(state));
        }

        public ICameraAcqParams GetDefaultAcqParams()
        {
            return new AcqParams();
        }

        public enSetupVerResult VerifySetup(ICameraAcqParams pParams)
        {
            ICameraGainParams gain = (ICameraGainParams)pParams;
            gain.GetGainRange(out double min, out double max);
            if (gain.Gain >= min && gain.Gain <= max)
            {
                return enSetupVerResult.enSetupVerResult_Ok;
            }
            gain.Gain = gain.Gain < min ? min : max;
            return enSetupVerResult.enSetupVerResult_Corrected;
        }

        public Fei.Imaging.gen.IRawImage2 Acquire(ICameraAcqParams pParams, uint integrationCount)
        {
            SetAcquisitionState(enCameraAcquisitionState.enCameraAcquisitionState_Acquiring);
            RawImage image = new RawImage(pParams, integrationCount);
            Image = image;
            SetAcquisitionState(enCameraAcquisitionState.enCameraAcquisitionState_Idle);
            return image;
        }

        Rendario.Imaging.gen.IRawImage2 IJaiCameraDetector.Acquire(ICameraAcqParams pParams, uint integrationCount)
        {
            return (RawImage)Acquire(pParams, integrationCount);
        }

        public Fei.Imaging.gen.IRawImage2 StartContinuousAcquisition(ICameraAcqParams pParams, uint averageCount)
        {
            RawImage image = new RawImage(pParams, averageCount);
            Image = image;
            SetAcquisitionState(enCameraAcquisitionState.enCameraAcquisitionState_Acquiring);
            return image;
        }

        Rendario.Imaging.gen.IRawImage2 IJaiCameraDetector.StartContinuousAcquisition(ICameraAcqParams pParams, uint averageCount)
        {
            return (RawImage)StartContinuousAcquisition(pParams, averageCount);
        }

        public void StopContinuousAcquisition()
        {
            SetAcquisitionState(enCameraAcquisitionState.enCameraAcquisitionState_Idle);
        }

        public Rendario.Imaging.gen.IRawImage2 StartAcquireDark(ICameraAcqParams pParams)
        {
            return DarkImage = new RawImage(pParams, 1);
        }

        public Rendario.Imaging.gen.IRawImage2 StartAcquireGain(ICameraAcqParams pParams)
        {
            return GainImage = new RawImage(pParams, 1);
        }

        public Rendario.Imaging.gen.IRawImage2 GetDarkImage(ICameraAcqParams pParams)
        {
            return DarkImage;
        }

        public Rendario.Imaging.gen.IRawImage2 GetGainImage(ICameraAcqParams pParams)
        {
            return GainImage;
        }

        public void ClearDefects(ICameraAcqParams pParams)
        {
            Defects.Clear();
        }

        public void AddPointDefect(ICameraAcqParams pParams, int x, int y)
        {
            Defects.Add((x, y));
        }
    }

    public class RawImage : Fei.Imaging.gen.IRawImage2, Rendario.Imaging.gen.IRawImage2
    {
        public RawImage(ICameraAcqParams parameters, uint count)
        {
            Parameters = parameters;
            Count = count;
        }

        public ICameraAcqParams Parameters { get; }

        public uint Count { get; }
    }

    public class AcqParams : ICameraAcqParams, ICameraReadoutParams, ICameraGainParams
    {
        public AcqParams()
        {
            Binning = SupportedBinnings[0];
        }

        public double Gain { get; set; } = 1;

        public void GetGainRange(out double pMin, out double pMax)
        {
            pMin = 1;
            pMax = 8;
        }

        public enReadoutAreaMode SupportedReadoutAreaMode => default;

        public RectangleInt Area { get; set; }

        public RectangleInt MaxArea => null;

        public IResolutionCollection SupportedBinnings { get; } = new ResolutionCollection(1, 2, 4);

        public IResolution Binning { get; set; }

        public enBinningMode[] SupportedBinningModes => null;

        public double[] SupportedFrameRates => null;

        public double FrameRate { get; set; } = 10;

        public enReadoutArea ReadoutArea { get; private set; }

        public void SetArea(enReadoutArea val)
        {
            ReadoutArea = val;
        }
    }

    public class Resolution : IResolution
    {
        public uint x { get; set; }

        public uint y { get; set; }
    }

    public class ResolutionCollection : IResolutionCollection
    {
        private readonly IResolution[] items;

        public ResolutionCollection(params uint[] factors)
        {
            items = Array.ConvertAll(factors, f => (IResolution)new Resolution { x = f, y = f });
        }

        public uint Count => (uint)items.Length;

        public IResolution this[uint index] => items[index];

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class CameraProperties : ICameraProperties
    {
        public CoordinateFloat PixelSize => null;

        public bool DoseSensitive => true;

        public double MaxAllowedDose => 100;
    }

    public class VendorCorrectionSupport : ICameraVendorCorrectionSupport
    {
        private readonly Detector detector;

        public VendorCorrectionSupport(Detector detector)
        {
            this.detector = detector;
        }

        public bool CanDoVendorCorrection(enCorrectionMode Correction, ICameraAcqParams pIParams)
        {
            switch (Correction)
            {
                case enCorrectionMode.enCorrectionMode_DarkOnly:
                    return detector.DarkImage != null;
                case enCorrectionMode.enCorrectionMode_DarkAndGain:
                    return detector.DarkImage != null && detector.GainImage != null;
                default:
                    return true;
            }
        }
    }
}
