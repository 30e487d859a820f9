/*
 * Declares managed views of COM interfaces for a detector and a camera. They cover detector
 * control, gain and readout parameter objects, vendor correction queries, reference image
 * acquisition, safety tests, and callback interfaces for state changes and acquisition progress.
 * Each interface is a ComImport with a fixed IID and InterfaceIsIUnknown, so the runtime calls the
 * native object through its vtable. Each member's slot follows its order of declaration, so
 * members must not be reordered. Each callback method has a delegate type with the same
 * parameters.
 */
namespace IomLegacyRCW {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// This interface declares no members, so managed code can hold and pass this object but can
    /// call nothing through it. CanDoVendorCorrection takes it as an interface pointer that carries
    /// the acquisition settings to check.
    /// </summary>
    [ComImport()]
    [Guid("5A0C3E2D-7B41-4F6E-9C8A-2D1E6B4F3A90")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraAcqParams {
    }
    /// <summary>
    /// COM interop builds a ComImport interface's vtable only from its own declarations, so the
    /// first method repeats the single method of IDetectorEvents to match the base slot. The two
    /// camera callbacks come after it. Moving or removing that first method would shift every later
    /// call into the wrong slot.
    /// </summary>
    [ComImport()]
    [Guid("B7E24BFB-0B56-4D01-BA0A-A1E040FB9733")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraDetectorEvents : IDetectorEvents {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertionStateChanged([In] enInsertionState val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged([In] enCameraState val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcquisitionStateChanged([In] enCameraAcquisitionState val);
    }
    
    /// <summary>
    /// There is one delegate type per callback of ICameraDetectorEvents, each with the same
    /// parameter as its method. ComVisible(false) keeps these managed-only types hidden from COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ICameraDetectorEvents_InsertionStateChangedEventHandler([System.Runtime.InteropServices.In()] enInsertionState val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ICameraDetectorEvents_StateChangedEventHandler([System.Runtime.InteropServices.In()] enCameraState val);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ICameraDetectorEvents_AcquisitionStateChangedEventHandler([System.Runtime.InteropServices.In()] enCameraAcquisitionState val);
    [ComImport()]
    [Guid("0335266F-0846-47BE-B047-E38863112B25")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraGainParams {
        /// <summary>
        /// Gain and GetGainRange share one native object, so a value read or set here applies to
        /// the camera these parameters belong to.
        /// </summary>
        [DispId(1610678272)]
        double Gain { get; [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        /// Both bounds come back through out parameters in one native call, pMin first and then
        /// pMax. They give the range a caller can check against before assigning Gain.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGainRange(out double pMin, out double pMax);
    }
    [ComImport()]
    [Guid("57D31AFE-8CD7-4EDE-B2D7-7ED669BCC481")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraProperties {
        /// <summary>
        /// PixelSize is marshaled as an interface pointer to a CoordinateFloat object, not as a
        /// value struct. All three properties here are read-only.
        /// </summary>
        [DispId(1610678272)]
        Rendario.Common.gen.CoordinateFloat PixelSize { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [DispId(1610678273)]
        bool DoseSensitive { get; }
        [DispId(1610678274)]
        double MaxAllowedDose { get; }
    }
    [ComImport()]
    [Guid("2DAA3C10-6310-4236-96CD-2592D2CF84B9")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraReadoutParams {
        
        [DispId(1610678272)]
        enReadoutAreaMode SupportedReadoutAreaMode { get; }
        
        /// <summary>
        /// The area can be set with a rectangle through this setter, or chosen through SetArea with
        /// an enReadoutArea value. Both go to the same native object.
        /// </summary>
        [DispId(1610678273)]
        Rendario.Common.gen.RectangleInt Area { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        [DispId(1610678275)]
        Rendario.Common.gen.RectangleInt MaxArea { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [DispId(1610678276)]
        IResolutionCollection SupportedBinnings { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Binning takes and returns an IResolution interface, and SupportedBinnings exposes the
        /// allowed values as a collection object of the same kind.
        /// </summary>
        [DispId(1610678277)]
        IResolution Binning { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }

        /// <summary>
        /// The SAFEARRAY of VT_I4 values comes back as an enBinningMode array, with each 32-bit
        /// integer read as an enum value. SupportedFrameRates below uses VT_R8, so its elements
        /// arrive as doubles.
        /// </summary>
        [DispId(1610678279)]
        enBinningMode[] SupportedBinningModes { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] get; }
        [DispId(1610678280)]
        double[] SupportedFrameRates { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R8)] get; }
        [DispId(1610678281)]
        double FrameRate { get; [param: System.Runtime.InteropServices.In()] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetArea([In()] enReadoutArea val);
    }
    /// <summary>
    /// This interface answers a yes or no query for one correction mode at a time. The acquisition
    /// parameters object is passed in as an interface pointer, so the answer depends on the
    /// settings that object holds.
    /// </summary>
    [ComImport()]
    [Guid("227A7C7F-E855-4630-9CDA-406317BDCCD6")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraVendorCorrectionSupport {
        
        //     Correction -	The corresponding Correction Mode to Query
        //
        //     Indicates if the given Correction Mode (one of the IFEI Corrections) is
        //     supported or not for the input state of the Acquisition Parameters.
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanDoVendorCorrection([In()] enCorrectionMode Correction, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraAcqParams pIParams);
    }
    [ComImport()]
    [Guid("7E9AE857-C522-4DAF-9DD5-7DBA03C7439A")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraReferenceImageControl {
        /// <summary>
        /// Each of these two parameterless calls starts one kind of reference image acquisition.
        /// Because the interface is IUnknown-based without PreserveSig, a failing HRESULT reaches
        /// the caller as an exception and there is no other result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcquireDarkCorrectionReferenceImages();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcquireGainCorrectionReferenceImages();
    }
    [ComImport()]
    [Guid("E63896CB-4621-48B4-9215-856EF05C5E3A")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraReferenceImageEvents {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStartAcquireImage();
        /// <summary>
        /// Progress arrives as two 32-bit integers, an image index and the total image count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnAcquireImage([In()] int imageIndex, [In()] int imageCount);
        /// <summary>
        /// errMsg arrives as a BSTR and is marshaled into a managed string. The error flag tells
        /// whether the run ended in failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStopAcquireImage([In()] bool error, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string errMsg);
    }
    
    /// <summary>
    /// These delegates mirror the three reference image callbacks one to one and are hidden from
    /// COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ICameraReferenceImageEvents_OnStartAcquireImageEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ICameraReferenceImageEvents_OnAcquireImageEventHandler([System.Runtime.InteropServices.In()] int imageIndex, [System.Runtime.InteropServices.In()] int imageCount);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ICameraReferenceImageEvents_OnStopAcquireImageEventHandler([System.Runtime.InteropServices.In()] bool error, [System.Runtime.InteropServices.In()] string errMsg);
    [ComImport()]
    [Guid("BE738994-A114-4FDE-9728-EFB1556DE68B")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICameraSafetyTest {
        
        /// <summary>
        /// Declaration order sets the vtable slots, so this method must stay before the two
        /// Simulate methods below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableSimulatedSafetyConfirmations();
        
        // Pretends that a safety confirmation has been received for the most recent violation
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SimulateSafetyConfirmation();
        
        // Forces a safety violation
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SimulateSafetyViolation();
    }
    [ComImport()]
    [Guid("04BC40B8-D12C-4AE6-9526-54AD94568007")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDetector {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In()] [System.Runtime.InteropServices.ComAliasName("IomLegacyRCW.enBeam")] enBeam val);
        /// <summary>
        /// Connect needs the beam given explicitly. Disconnect has a C# default of enBeam_Electron,
        /// which the compiler fills in at each call site that omits it, so the native method always
        /// receives a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect([In()] [System.Runtime.InteropServices.ComAliasName("IomLegacyRCW.enBeam")] enBeam val = enBeam.enBeam_Electron);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();
        /// <summary>
        /// This call returns the current enInsertionState on demand, the same type that the
        /// InsertionStateChanged callbacks carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        enInsertionState GetInsertionState();
        /// <summary>
        /// Insert and Retract take no arguments. Their outcome can be read back through
        /// GetInsertionState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
    }
    
    
    /// <summary>
    /// FHidden marks this base callback interface as hidden in type library browsers. Its single
    /// method is repeated as the first slot of ICameraDetectorEvents.
    /// </summary>
    [ComImport()]
    [Guid("6F26BF25-8183-4134-A553-54AD0FAF1C57")]
    [TypeLibType(((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden) 
                | TypeLibTypeFlags.FNonExtensible))]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDetectorEvents {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertionStateChanged([In()] enInsertionState val);
    }
}
