#pragma warning disable CS1591

namespace MiteTra
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// _IAgLFSampleGrpEvents_SinkHelper 
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IAgLFSampleGrpEvents_SinkHelper : _IAgLFSampleGrpEvents
    {
        #region _IAgLFSampleGrpEvents Members

        /// <summary>
        /// Delegate that receives each OnSampleInterval callback; it is public so the code that
        /// wires up the event can assign it directly, and it starts as null, which means callbacks
        /// are dropped.
        /// </summary>
        public _IAgLFSampleGrpEvents_OnSampleIntervalEventHandler m_OnSampleIntervalDelegate;
        /// <summary>
        /// Public int that the constructor sets to 0.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Entry point the COM source calls through the _IAgLFSampleGrpEvents interface; the short
        /// argument is passed to the delegate unchanged.
        /// </summary>
        public void OnSampleInterval(short a)
        {
            // Without this check, a callback arriving before a handler is assigned would throw a
            // NullReferenceException back into the native caller.
            if (m_OnSampleIntervalDelegate != null)
            {
                m_OnSampleIntervalDelegate(a);
            }
        }

        #endregion

        #region _IAgLFSampleGrpEvents_SinkHelper() Constructor

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; with ClassInterfaceType.None,
        /// COM sees only the implemented event interface.
        /// </summary>
        internal _IAgLFSampleGrpEvents_SinkHelper()
        {
            // Both fields are reset explicitly, giving a fresh sink no handler.
            m_dwCookie = 0;
            m_OnSampleIntervalDelegate = null;
        }

        #endregion

    }

    /// <summary>
    /// Interfaces supported by AgLFAddtlDataCollClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFAddtlDataColl</c></item>
    ///     <item><c>IAgLFAddtlDataColl</c></item>
    ///     <item><c>IEnumerable</c> (collection with an <c>For Each...Next</c> loop in VB, or <c>foreach</c> in C#</item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("E0187CC4-A4BF-11D2-8685-006008BF1B1A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFAddtlDataCollClass : IAgLFAddtlDataColl, AgLFAddtlDataColl, System.Collections.IEnumerable
    {
        /// <summary>
        /// SpecialName plus the get_ prefix expose this as a property accessor; Index and base1 go
        /// to the native collection as given, and the entry comes back marshalled as a COM
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IAgLFAddtlData get_Entry([In] int Index, [In] bool base1);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; the custom marshaler wraps the native IEnumVARIANT as an
        /// IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Type of interpolation mode to perform
    /// </summary>
    [Guid("DC0F85E2-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFAddtlDataInterpolateModeType
    {
        /// <summary>
        /// Values 0 to 2 are contiguous; the Undefined member below sits far away at
        /// Int16.MaxValue, so range checks must not assume contiguity.
        /// </summary>
        AgLFAddtlDataInterpolateModeTypeSpot = 0,
        AgLFAddtlDataInterpolateModeTypeContinuous = 1,
        AgLFAddtlDataInterpolateModeTypeInterpolate = 2,
        /// <summary>
        /// 32767 is Int16.MaxValue, the same sentinel every enum here uses for Undefined.
        /// </summary>
        AgLFAddtlDataInterpolateModeTypeUndefined = 32767
    }

    /// <summary>
    /// Type of event
    /// </summary>
    [Guid("DC0F85E3-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFAddtlDataOccurenceType
    {
        /// <summary>
        /// Zero is Synchronous, so a zero-initialized field of this type reads as Synchronous, not
        /// Undefined.
        /// </summary>
        AgLFAddtlDataOccurenceTypeSynchronous = 0,
        AgLFAddtlDataOccurenceTypeAsynchronous = 1,
        /// <summary>
        /// Same Int16.MaxValue sentinel as the other Undefined members.
        /// </summary>
        AgLFAddtlDataOccurenceTypeUndefined = 32767
    }

    /// <summary>
    /// Type of additional data
    /// </summary>
    [Guid("DC0F85E1-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFAddtlDataType
    {
        /// <summary>
        /// Zero maps to Generic, which is what a default-initialized value of this enum means.
        /// </summary>
        AgLFAddtlDataTypeGeneric = 0,
        AgLFAddtlDataTypeMarker = 1,
        AgLFAddtlDataTypeUnknownData = 2,
        AgLFAddtlDataTypeAddtlGPS = 3,
        AgLFAddtlDataTypeError = 4,
        /// <summary>
        /// Undefined is separated from the 0 to 4 run, so it can't be reached by incrementing the
        /// last real value.
        /// </summary>
        AgLFAddtlDataTypeUndefined = 32767
    }

    /// <summary>
    /// Interfaces supported by AgLFCreateYLDFileClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFCreateYLDFile</c></item>
    ///     <item><c>IAgLFCreateYLDFile</c></item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("A4B7BE69-B382-4E0A-91F3-9B7753C7CD0B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFCreateYLDFileClass : IAgLFCreateYLDFile, AgLFCreateYLDFile
    {
        /// <summary>
        /// The three trailing parameters are optional; a C# call passing only fileType sends
        /// HarvGrain, English and Imperial to the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartCreation([In] AgLFFileType fileType, [In] AgLFYLDDataType DataType = AgLFYLDDataType.AgLFYLDDataTypeHarvGrain, [In] AgLFGeneralLanguageType langType = AgLFGeneralLanguageType.AgLFGeneralLanguageTypeEnglish, [In] AgLFGeneralUnitSystemType unitType = AgLFGeneralUnitSystemType.AgLFGeneralUnitSystemTypeImperial);

        /// <summary>
        /// Both flags are passed as bool to the native method as given; the file name is marshalled
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitWithYLDFile([In, MarshalAs(UnmanagedType.BStr)] string yldFileName, [In] bool reuseFields, [In] bool reuseLoads);

        /// <summary>
        /// The native side returns an int ID and a name through the two out parameters; the name
        /// comes back as a BSTR converted to a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddField([In, MarshalAs(UnmanagedType.BStr)] string fieldName, out int pRetFieldID, [MarshalAs(UnmanagedType.BStr)] out string pRetFieldName);

        /// <summary>
        /// The struct is copied in and, because of [In, Out], copied back after the call, so fields
        /// set natively, such as retLoadName and retLoadID, are visible to the caller afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddLoad([In, Out] ref AgLFCreateYLDLoadStruct pLoadStruct);

        /// <summary>
        /// flagIndex and the new name go in; a name is returned separately through the out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AlterMarkerFlag([In] int flagIndex, [In, MarshalAs(UnmanagedType.BStr)] string markerFlagName, [MarshalAs(UnmanagedType.BStr)] out string pRetMarkerFlagName);

        /// <summary>
        /// Takes the output path as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// Passes the serial string as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMonitorSN([In, MarshalAs(UnmanagedType.BStr)] string monitorSN);
    }

    /// <summary>
    /// Data structure for loads
    /// </summary>
    [Guid("25C5949E-C455-4D5E-BF07-23CC73C333F0")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AgLFCreateYLDLoadStruct
    {
        /// <summary>
        /// Fields are laid out in declaration order with 4-byte packing, so reordering, inserting
        /// or changing a field's type shifts every following native offset.
        /// </summary>
        public int size;
        /// <summary>
        /// BStr makes the marshaler allocate a BSTR for the native side and convert it back on
        /// return.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string loadName;
        public int fieldID;
        public int productID;
        [MarshalAs(UnmanagedType.BStr)]
        public string retLoadName;
        /// <summary>
        /// Together with retLoadName, this is read by the caller after AddLoad returns.
        /// </summary>
        public int retLoadID;
    }

    /// <summary>
    /// Interfaces supported by AgLFFileClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFFile</c></item>
    ///     <item><c>IAgLFFile</c></item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("F00C6C04-98DE-11D2-8681-006008BF1B1A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFFileClass : IAgLFFile, AgLFFile
    {
        /// <summary>
        /// The name is marshalled as a BSTR; like every extern here, a failing HRESULT from the
        /// native method surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void ReadFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern void CloseFile();

        /// <summary>
        /// The fileType value is sent in and whatever the native side writes is copied back into
        /// the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void CheckFileType([MarshalAs(UnmanagedType.BStr)] string fileName, [In, Out] ref AgLFFileType fileType);

        /// <summary>
        /// All four ref parameters are in/out, so each string the caller passes is sent as a BSTR
        /// and replaced by the value the native side leaves there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void FileInfo([MarshalAs(UnmanagedType.BStr)] string fileName, [In, Out] ref AgLFFileType fileType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string fileSignature, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string firstMASerialNum, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string endKey);

        /// <summary>
        /// Takes another file object as a COM interface pointer rather than a path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void SetCalibrationFile([In, MarshalAs(UnmanagedType.Interface)] AgLFSSFile fileObj);

        /// <summary>
        /// Receives both a source and a destination file name as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void TruncYLDFile([MarshalAs(UnmanagedType.BStr)] string yldFileName, [MarshalAs(UnmanagedType.BStr)] string truncYldFileName);
    }

    /// <summary>
    /// File format
    /// </summary>
    [Guid("DC0F85E9-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFFileType
    {
        /// <summary>
        /// Unknown is 0, so a freshly zeroed AgLFFileType variable passed to CheckFileType starts
        /// as Unknown.
        /// </summary>
        AgLFFileTypeUnknown = 0,
        AgLFFileTypeYLDYM = 1,
        AgLFFileTypeYLDPF = 2,
        AgLFFileTypeYLDCASE = 3,
        AgLFFileTypeYLDCASEG13 = 4,
        AgLFFileTypePFL = 5,
        AgLFFileTypePFL2 = 6
    }

    /// <summary>
    /// Interfaces supported by AgLFFlowSwathSegmentSampleClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFFlowSwathSegmentSample</c></item>
    ///     <item><c>IAgLFFlowSwathSegmentSample</c></item>
    ///     <item><c>IAgLFSwathSegmentSample</c></item>
    ///     <item><c>IAgLFFlowSwathSegmentSampleStruct</c></item>
    ///     <item><c>IAgLFSwathSegmentSampleStruct</c></item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("FD5F0E58-7B54-11D3-80FB-00C04F4D25D7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFFlowSwathSegmentSampleClass : IAgLFFlowSwathSegmentSample, AgLFFlowSwathSegmentSample, IAgLFSwathSegmentSample, IAgLFFlowSwathSegmentSampleStruct, IAgLFSwathSegmentSampleStruct
    {
        /// <summary>
        /// The two GetStruct overloads differ only in struct type; the compiler picks the one
        /// matching the argument, and [In, Out] ref means the caller's struct is sent and then
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFFlowSwathSegmentSampleStruct pVal);

        /// <summary>
        /// Fills the narrower swath segment struct through the other interface this class
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFSwathSegmentSampleStruct pVal);
    }

    /// <summary>
    /// Data for one swath sample or interval (interstitial structure)
    /// </summary>
    [Guid("FCD028FA-9C2E-418E-AB3B-A4505253AD9A")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct AgLFFlowSwathSegmentSampleStruct
    {
        /// <summary>
        /// With Pack = 8, size sits at offset 0, SwathSegmentID at 4 and ActiveSegmentWidth at 8,
        /// because the double aligns to the next 8-byte boundary.
        /// </summary>
        public int size;
        public int SwathSegmentID;
        public double ActiveSegmentWidth;
        public double DeltaXOffset;
        public double DeltaYOffset;
        public double DeltaHeightOffset;
        /// <summary>
        /// The three shorts pack two bytes apart after the doubles, and the enum field that follows
        /// is aligned by its own size.
        /// </summary>
        public short TotalNumberOfSensors;
        public short ActiveNumberOfSensors;
        public short SwathSegmentValid;
        public AgLFSwathSegmentSampleType SwathSegmentSampleType;
        public short DataVersion;
        /// <summary>
        /// Like every double in this struct, it is aligned to an 8-byte boundary, so padding may be
        /// inserted before it.
        /// </summary>
        public double SwathSegmentFlow;
    }

    /// <summary>
    /// Interfaces supported by AgLFFlowSwathSegmentSamplesClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFFlowSwathSegmentSamples</c></item>
    ///     <item><c>IAgLFFlowSwathSegmentSamples</c></item>
    ///     <item><c>IAgLFSwathSegmentSamples</c></item>
    ///     <item><c>IEnumerable</c> (collection with an <c>For Each...Next</c> loop in VB, or <c>foreach</c> in C#</item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("FD5F0E5A-7B54-11D3-80FB-00C04F4D25D7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFFlowSwathSegmentSamplesClass : IAgLFFlowSwathSegmentSamples, AgLFFlowSwathSegmentSamples, IAgLFSwathSegmentSamples, System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns one sample as a COM interface pointer; Index and base1 go to the native side
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AgLFFlowSwathSegmentSample get_Entry([In] int Index, [In] bool base1);

        /// <summary>
        /// The public enumerator serves foreach on the class itself, marshalled from IEnumVARIANT
        /// as in the additional-data collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Both interfaces declare GetEnumerator, so this one is implemented explicitly; code
        /// holding an IAgLFSwathSegmentSamples reference calls through that interface's own slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator IAgLFSwathSegmentSamples.GetEnumerator();
    }

    /// <summary>
    /// Types of language
    /// </summary>
    [Guid("DC0F85EC-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFGeneralLanguageType
    {
        /// <summary>
        /// English is 0, which is also the default used by StartCreation's langType parameter.
        /// </summary>
        AgLFGeneralLanguageTypeEnglish = 0,
        AgLFGeneralLanguageTypeDanish = 1,
        AgLFGeneralLanguageTypeFrench = 2,
        AgLFGeneralLanguageTypeGerman = 3,
        AgLFGeneralLanguageTypeItalian = 4,
        AgLFGeneralLanguageTypePortugese = 5,
        AgLFGeneralLanguageTypeSpanish = 6,
        AgLFGeneralLanguageTypeSwedish = 7,
        /// <summary>
        /// Int16.MaxValue sentinel, far from the 0 to 7 run.
        /// </summary>
        AgLFGeneralLanguageTypeUndefined = 32767
    }

    /// <summary>
    /// Types of logging
    /// </summary>
    [Guid("DC0F85EE-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFGeneralLoggingType
    {
        /// <summary>
        /// Time is 0, the value a zero-initialized field of this type holds.
        /// </summary>
        AgLFGeneralLoggingTypeTime = 0,
        AgLFGeneralLoggingTypeDistance = 1,
        AgLFGeneralLoggingTypeUndefined = 32767
    }

    /// <summary>
    /// types of unit systems
    /// </summary>
    [Guid("DC0F85ED-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFGeneralUnitSystemType
    {
        /// <summary>
        /// This enum starts at 1, so default(AgLFGeneralUnitSystemType) is 0 and matches no named
        /// member.
        /// </summary>
        AgLFGeneralUnitSystemTypeImperial = 1,
        AgLFGeneralUnitSystemTypeMetric = 2,
        /// <summary>
        /// Same Int16.MaxValue sentinel as the other enums.
        /// </summary>
        AgLFGeneralUnitSystemTypeUndefined = 32767
    }

    /// <summary>
    /// Possible sources for ground speed
    /// </summary>
    [Guid("DC0F85F1-49B0-11D3-80E3-00C04F4D25D7")]
    public enum AgLFGroundSpeedSource
    {
        /// <summary>
        /// GPS is 0, so a zeroed value reads as GPS.
        /// </summary>
        AgLFGroundSpeedSourceGPS = 0,
        AgLFGroundSpeedSourceOther = 1,
        AgLFGroundSpeedSourceUndefined = 32767
    }

    /// <summary>
    /// Interfaces supported by AgLFHarvGrainFlowSDSampleClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFHarvGrainFlowSDSample</c></item>
    ///     <item><c>IAgLFHarvGrainFlowSDSample</c></item>
    ///     <item><c>IAgLFSwathDataSample</c></item>
    ///     <item><c>IAgLFHarvGrainFlowSDSampleStruct</c></item>
    ///     <item><c>IAgLFSwathDataSampleStruct</c></item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("FD5F0E60-7B54-11D3-80FB-00C04F4D25D7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFHarvGrainFlowSDSampleClass : IAgLFHarvGrainFlowSDSample, AgLFHarvGrainFlowSDSample, IAgLFSwathDataSample, IAgLFHarvGrainFlowSDSampleStruct, IAgLFSwathDataSampleStruct
    {
        /// <summary>
        /// Fills the full grain flow struct; [In, Out] copies the caller's struct in and the result
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFHarvGrainFlowSDSampleStruct pVal);

        /// <summary>
        /// Fills the general swath data struct through the other implemented interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFSwathDataSampleStruct pVal);
    }

    /// <summary>
    /// Data for one crop flow Swath Data Sample
    /// </summary>
    [Guid("7CC398B6-718D-4972-9E8C-09D6F9DAF595")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct AgLFHarvGrainFlowSDSampleStruct
    {
        /// <summary>
        /// With Pack = 8, size is at 0 and SwathID at 4; SwathWidth, the first double, is aligned
        /// to an 8-byte boundary after the enum field.
        /// </summary>
        public int size;
        public int SwathID;
        public AgLFSwathDataSampleType SwathDataSampleType;
        public double SwathWidth;
        public AgLFSwathWidthSource SwathWidthSource;
        /// <summary>
        /// Two shorts are placed back to back; the following double is aligned to the next multiple
        /// of 8.
        /// </summary>
        public short ErrorCondition;
        public short DataVersion;
        public double DeltaXOffset;
        public double DeltaYOffset;
        public double DeltaHeightOffset;
        public AgLFMoistureMode MoistureMode;
        /// <summary>
        /// The run of floats packs four bytes apart, and CropFlow, a double, is aligned to 8 after
        /// them.
        /// </summary>
        public float ManualMoistureContent;
        public float AutoMoistureContent;
        public float MoistureOffset;
        public float HeadHeight;
        public float Temperature;
        public float ElevatorSpeed;
        public double CropFlow;
    }

    /// <summary>
    /// Interfaces supported by AgLFHarvGrainModeInstClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFHarvGrainModeInst</c></item>
    ///     <item><c>IAgLFHarvGrainModeInst</c></item>
    ///     <item><c>IAgLFModeInstance</c></item>
    ///     <item><c>IAgLFHarvGrainModeInstStruct</c></item>
    ///     <item><c>IAgLFModeInstanceStruct</c></item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("30151CFD-C517-11D2-86A3-006008BF1B1A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AgLFHarvGrainModeInstClass : IAgLFHarvGrainModeInst, AgLFHarvGrainModeInst, IAgLFModeInstance, IAgLFHarvGrainModeInstStruct, IAgLFModeInstanceStruct
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFHarvGrainModeInstStruct pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFModeInstanceStruct pVal);
    }

    /// <summary>
    /// Data structure for Harvest Grain Mode Instance
    /// </summary>
    [Guid("B51B7A0C-1F45-40AB-8CBC-C4BF98003772")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct AgLFHarvGrainModeInstStruct
    {
        /// <summary>
        /// Sequential with Pack = 8; the BSTR Name is a pointer-sized field, so its offset and
        /// everything after it depend on pointer width.
        /// </summary>
        public int size;
        public int ModeInstanceID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        public int ModeInstanceNumber;
        public double TotalArea;
        public double AreaCalFactor;
        public double TotalDistance;
        public int ModeInstanceUOID;
        public AgLFObjectType ModeInstanceType;
        /// <summary>
        /// The three DateTime fields are marshalled as OLE Automation DATE values, doubles, rather
        /// than as .NET ticks.
        /// </summary>
        public System.DateTime DateStamp;
        public System.DateTime DateObjCreated;
        public System.DateTime DateObjModified;
        /// <summary>
        /// A plain int carried alongside the DateTime fields, laid out in sequence like the others.
        /// </summary>
        public int RawDateObjModified;
        public short DataVersion;
        public double EstWetMass;
        public double DryVolume;
        public double WetVolume;
        public float AvgMoisture;
        public double AvgYield;
        public double AvgTemperature;
        public double ActualMass;
        public double ActualMoisture;
        /// <summary>
        /// Both flags are shorts, two bytes each, unlike the bool parameters elsewhere.
        /// </summary>
        public short MassCalibrated;
        public short MoistureCalibrated;
        public AgLFMoistureMode MoistureMode;
        public float ManualMoisture;
        /// <summary>
        /// The struct ends with the data-type enum; adding fields after it still changes the native
        /// size.
        /// </summary>
        public AgLFYLDDataType YLDDataType;
    }

    /// <summary>
    /// Interfaces supported by AgLFHarvGrainSampleClass:
    ///     <list type="bullet">
    ///     <item><c>AgLFHarvGrainSample</c></item>
    ///     <item><c>IAgLFHarvGrainSample</c></item>
    ///     <item><c>IAgLFSample</c></item>
    ///     <item><c>IAgLFHarvGrainSampleStruct</c></item>
    ///     <item><c>IAgLFSampleStruct</c></item>
    ///     </list>
    /// </summary>
    [ComImport]
    [Guid("DF1B8591-E2EA-11D2-86BF-006008BF1B1A")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AgLFHarvGrainSampleClass : IAgLFHarvGrainSample, AgLFHarvGrainSample, IAgLFSample, IAgLFHarvGrainSampleStruct, IAgLFSampleStruct
    {
        /// <summary>
        /// The FCanCreate flag on this class marks it as creatable; GetStruct fills the grain
        /// sample struct by in/out ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFHarvGrainSampleStruct pVal);

        /// <summary>
        /// Fills the general sample struct through the other implemented interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStruct([In, Out] ref AgLFSampleStruct pVal);
    }
}
