/*
 * Declares managed COM wrappers for a native camera detector API, made of interfaces the runtime
 * binds to native objects and enums whose integer values cross the boundary unchanged. No managed
 * logic runs here; every call on an interface goes straight to the native object.
 * IJaiCameraDetector exposes the detector's state, connection, enable and insertion controls, and
 * image acquisition. The parameter object from GetDefaultAcqParams is the type that VerifySetup,
 * Acquire, the continuous, dark and gain methods and the defect methods all take.
 * IResolutionCollection offers a count, an indexer and an enumerator over IResolution x/y pairs.
 */
namespace IomLegacyRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The interface is IUnknown-based, so the runtime maps its members to vtable slots in
    /// declaration order. Inserting, removing or reordering a member shifts every later slot, and
    /// calls then land on the wrong native method. C# interface inheritance adds no slots, so any
    /// methods the native base interface defines must be redeclared here in their native order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("206F6654-469D-44CC-AF55-9DB93A7794DE")]
    [ComImport()]
    public interface IJaiCameraDetector : IomLegacyRCW.ICameraDetector
    {
        
        /// <summary>
        /// DispIds matter only to late-bound IDispatch callers. Calls through this interface go by
        /// vtable slot and ignore them.
        /// </summary>
        [DispId(0x60010000)]
        [ComAliasName("IomAcquisitionLegacyLib.enDetector")]
        IomAcquisitionLegacyRCW.enDetector Id
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionLegacyLib.enDetector")]
            get;
        }
        
        [DispId(0x60010001)]
        [ComAliasName("IomAcquisitionLegacyLib.enDetectorType")]
        IomAcquisitionLegacyRCW.enDetectorType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionLegacyLib.enDetectorType")]
            get;
        }
        
        /// <summary>
        /// The native side returns a BSTR, which the marshaller copies into a managed string and
        /// then frees.
        /// </summary>
        [DispId(0x60010002)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(0x60010003)]
        bool IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010004)]
        bool IsConnectable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010005)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The beam crosses as its integer value, 0 for electron and 1 for ion, so enBeam must keep
        /// the native numbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In()] [ComAliasName("IomLegacyRCW.enBeam")] enBeam val);
        
        /// <summary>
        /// The default value is compiled into each call site that omits the argument. Changing it
        /// here does not affect callers that were already built until they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect([In()] [ComAliasName("IomLegacyRCW.enBeam")] enBeam val = enBeam.enBeam_Electron);
        
        [DispId(0x60010008)]
        bool IsEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();
        
        [DispId(0x6001000B)]
        bool IsRetractable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Two of the five possible results, Inserting and Retracting, are transitional. A caller
        /// waiting for an insert or retract to finish has to tell them apart from the settled
        /// states and from Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        enInsertionState GetInsertionState();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        
        [DispId(0x60020000)]
        [ComAliasName("IomAcquisitionCameraLib.enCameraLocation")]
        IomAcquisitionCameraRCW.enCameraLocation Location
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("IomAcquisitionCameraLib.enCameraLocation")]
            get;
        }
        
        /// <summary>
        /// Properties is a getter only. Any changes go through the returned native object, not
        /// through this detector.
        /// </summary>
        [DispId(0x60020001)]
        IomLegacyRCW.ICameraProperties Properties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60020002)]
        Rendario.Imaging.gen.IRawImage2 Image
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IomLegacyRCW.ICameraAcqParams GetDefaultAcqParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        enSetupVerResult VerifySetup([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams);
        
        [DispId(0x60020005)]
        enCameraState State
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020006)]
        IomLegacyRCW.CoCameraReferenceImageControl ReferenceImageControl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60020007)]
        IomLegacyRCW.ICameraVendorCorrectionSupport VendorCorrectionSupport
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x60020008)]
        enCameraAcquisitionState AcquisitionState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The count is an unsigned 32-bit value, so a signed int needs an explicit cast, and a
        /// negative value wraps to a large count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 Acquire([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams, [In()] uint integrationCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 StartContinuousAcquisition([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams, [In()] uint averageCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopContinuousAcquisition();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 StartAcquireDark([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 StartAcquireGain([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetDarkImage([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Imaging.gen.IRawImage2 GetGainImage([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDefects([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddPointDefect([In()] [MarshalAs(UnmanagedType.Interface)] IomLegacyRCW.ICameraAcqParams pParams, [In()] int x, [In()] int y);
    }
    
    /// <summary>
    /// Each property's getter and setter are separate vtable slots, in the order get x, set x, get
    /// y, set y. Swapping the property blocks or their accessors misroutes calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("72DB1EC1-2A7A-4814-B203-A64100C70C67")]
    [ComImport()]
    public interface IResolution
    {
        
        [DispId(0x60010000)]
        uint x
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(0x60010002)]
        uint y
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("6B592C08-5463-4865-8A97-881BB06BC2A8")]
    [ComImport()]
    public interface IResolutionCollection
    {
        
        [DispId(0x60010000)]
        uint Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes the indexer the default member for late-bound callers. Early-bound calls
        /// reach it through its vtable slot like any other member.
        /// </summary>
        [DispId(0)]
        IomLegacyRCW.IResolution this[[In()] uint index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The custom marshaller wraps the native enumerator object as a managed IEnumerator. C#
        /// foreach binds to any public GetEnumerator, so it works on this interface even though it
        /// does not declare IEnumerable. Current is typed object, so each item needs a cast to
        /// IResolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMar" +
            "shaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5" +
            "f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// This enum has the same members and values as enBeam but is a distinct type. Converting
    /// between the two takes an explicit cast, which carries the integer across unchanged.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomLegacy_0000_0000_0001
    {
        
        enBeam_Electron = 0,
        
        enBeam_Ion = 1,
    }
    
    /// <summary>
    /// A field of this type that is never assigned holds 0, which reads as enBeam_Electron.
    /// </summary>
    public enum enBeam
    {
        
        enBeam_Electron = 0,
        
        enBeam_Ion = 1,
    }
    
    public enum enBinningMode
    {
        
        enBinningMode_Square = 0,
        
        enBinningMode_Non_Square = 1,
        
        enBinningMode_X_only = 2,
        
        enBinningMode_Y_only = 3,
    }
    
    public enum enCameraAcquisitionState
    {
        
        enCameraAcquisitionState_Idle = 0,
        
        enCameraAcquisitionState_Acquiring = 1,
    }
    
    /// <summary>
    /// The default value 0 is Operational. An enCameraState variable left unassigned therefore
    /// reads as operational instead of offline.
    /// </summary>
    public enum enCameraState
    {
        
        enCameraState_Operational = 0,
        
        enCameraState_Offline = 1,
    }
    
    public enum enCorrectionMode
    {
        
        enCorrectionMode_Unprocessed = 0,
        
        enCorrectionMode_DarkOnly = 1,
        
        enCorrectionMode_DarkAndGain = 2,
    }
    
    public enum enFilterMode
    {
        
        enFilterMode_Off = 0,
        
        enFilterMode_Average = 1,
        
        enFilterMode_Integrate = 2,
        
        enFilterMode_AutoSelect = 3,
        
        enFilterMode_AverageAutoStop = 4,
    }
    
    /// <summary>
    /// The zero member is Inserting, so default(enInsertionState) reports a transitional state
    /// rather than Retracted.
    /// </summary>
    public enum enInsertionState
    {
        
        enInsertionState_Inserting = 0,
        
        enInsertionState_Inserted = 1,
        
        enInsertionState_Retracting = 2,
        
        enInsertionState_Retracted = 3,
        
        enInsertionState_Error = 4,
    }
    
    public enum enReadoutArea
    {
        
        enReadoutArea_Full = 0,
        
        enReadoutArea_Half = 1,
        
        enReadoutArea_Quarter = 2,
    }
    
    public enum enReadoutAreaMode
    {
        
        enReadoutAreaMode_FullOnly = 0,
        
        enReadoutAreaMode_QuarterMultiple = 1,
        
        enReadoutAreaMode_CenterSquare = 2,
        
        enReadoutAreaMode_Centered = 3,
        
        enReadoutAreaMode_Random = 4,
    }
    
    /// <summary>
    /// Only two results are declared. A native value outside them still converts to
    /// enSetupVerResult without error and matches neither member, so a switch over this enum needs
    /// a default branch.
    /// </summary>
    public enum enSetupVerResult
    {
        
        enSetupVerResult_Ok = 0,
        
        enSetupVerResult_Corrected = 1,
    }
    
    /// <summary>
    /// Values run from 0 to 5 without gaps. A new native mode should be added as a member with its
    /// matching number rather than by renumbering the existing ones.
    /// </summary>
    public enum enShutteringMode
    {
        
        enShutteringMode_Internal = 0,
        
        enShutteringMode_Dual = 1,
        
        enShutteringMode_PreSpecimen = 2,
        
        enShutteringMode_PostSpecimen = 3,
        
        enShutteringMode_PreExposure = 4,
        
        enShutteringMode_PreExposureWithPause = 5,
    }
}
