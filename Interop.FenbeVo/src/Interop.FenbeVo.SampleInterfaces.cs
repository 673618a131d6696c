/*
 * Declares COM interfaces through which managed code reaches a native component: sample records, a
 * sample group that steps through samples, typed collections, a file reader and a base object with
 * identity, date and status fields. Each interface's Guid is what the runtime passes to
 * QueryInterface when a COM object is cast to it, and each DispId is the ID late-bound callers
 * use. No member has a managed body; every call goes to the COM object, and since PreserveSig is
 * not set, a failing HRESULT is thrown as an exception while the declared return value comes from
 * the retval. Members sit in vtable order, so reordering, inserting or removing one shifts which
 * native slot later calls reach.
 */
namespace FenbeVo
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Collection of SelsaBexProductMixElement items: GetEnumerator lets foreach walk it, and
    /// get_Entry fetches one item by index.
    /// </summary>
    [ComImport, Guid("ABAE045E-4F5C-4E3B-A7B4-893F02990753"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelsaBexProductMixElementColl : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard dispatch ID for a collection's enumerator member; the custom
        /// marshaler wraps the IEnumVARIANT the object returns as a .NET IEnumerator, and
        /// TypeLibFunc 1 (FRestricted) marks it restricted. The new modifier hides
        /// IEnumerable.GetEnumerator so foreach binds to this slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
[DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the item at Index as an interface pointer; out-of-range handling belongs to the
        /// COM object, and if it fails, the HRESULT surfaces as an exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        SelsaBexProductMixElement get_Entry([In] int Index);
    }

    /// <summary>
    /// Derives from ISelsaBexSampleWArea and redeclares only the two Exp value getters, at DispIds
    /// 5 and 6.
    /// </summary>
    [ComImport, Guid("9E63A9FC-8DD3-4178-82C2-B196ADB3FACC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelsaBexSampleAR : ISelsaBexSampleWArea
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        double get_ExpDoubleValue([In] short Index);
        /// <summary>
        /// The result crosses as a BSTR, which the marshaler converts to a managed string and
        /// frees.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        string get_ExpBSTRValue([In] short Index);
    }

    /// <summary>
    /// Same shape as the product-mix collection, but its items are SelsaBexSampleAsync objects.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F7924FAB-2873-498F-8114-764EDA2B660B"), ComImport]
    public interface ISelsaBexSampleAsyncColl : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
[DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        SelsaBexSampleAsync get_Entry([In] int Index);
    }

    /// <summary>
    /// Sample interface with no parent; ISelsaBexSampleGrp.NextSample passes one of these through
    /// its ref parameter.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("C85DE614-8EEC-4863-9055-B2D80E995847")]
    public interface ISelsaBexSample
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        double get_ExpDoubleValue([In] short Index);
        [return: MarshalAs(UnmanagedType.BStr)]
[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        string get_ExpBSTRValue([In] short Index);
    }

    /// <summary>
    /// Unlike the other sample interfaces here, the Exp value getters sit at DispIds 3 and 4, so a
    /// late-bound caller must use 3 and 4 on this interface, not the 5 and 6 used elsewhere.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F519C993-2B26-40A1-A205-84F92EFED30F")]
    public interface ISelsaBexSampleAsync
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        double get_ExpDoubleValue([In] short Index);
        [return: MarshalAs(UnmanagedType.BStr)]
[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string get_ExpBSTRValue([In] short Index);
    }

    /// <summary>
    /// Reads the file at fileName, passed as a BSTR; with no return value, failure is reported only
    /// by exception.
    /// </summary>
    [ComImport, Guid("7E9174A1-47D4-4C05-B341-9B8B05DD1885"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFenreNoFile
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ReadFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
    }

    /// <summary>
    /// Same ReadFile signature as IFenreNoFile under a different Guid; because a cast queries by
    /// Guid, an object may answer one of the two and not the other, so code must cast to the one it
    /// needs.
    /// </summary>
    [ComImport, Guid("5B1BEA07-8FC1-425D-96A9-D170FA456BCE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFenreNoFile2
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ReadFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
    }

    /// <summary>
    /// Derives from ISelsaBexSampleGH and redeclares its two Exp value getters at the same DispIds
    /// 5 and 6.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("DDE4DEE2-AAF5-48DB-8FD6-86232E8A20AF")]
    public interface ISelsaBexSampleGH2 : ISelsaBexSampleGH
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        double get_ExpDoubleValue([In] short Index);
        [return: MarshalAs(UnmanagedType.BStr)]
[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        string get_ExpBSTRValue([In] short Index);
    }

    /// <summary>
    /// Same shape as the other collections, with SelsaBexProduct2Element items.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("9E39487A-99F7-4E24-A49D-D6B25CAA167E")]
    public interface ISelsaBexProduct2ElementColl : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
[DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        SelsaBexProduct2Element get_Entry([In] int Index);
    }

    /// <summary>
    /// Read-only view of one sample: mode-data validity, type, Exp values, UTC time parts, GPS fix,
    /// position, timestamps, swath and area-count state, distance, swath width and offsets. Every
    /// member is a getter, so nothing can be written back through this interface.
    /// </summary>
    [ComImport, Guid("8E10BAEA-CB6A-4577-AE6D-6D503EAAEF21"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelsaBexSampleGH : ISelsaBexSampleWArea
    {
        /// <summary>
        /// bool members marshal by default as VARIANT_BOOL in COM interop.
        /// </summary>
        [DispId(1)]
        bool IsModeDataValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        SelsaBexObjectType SampleType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        short DataVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// COM sees this as the parameterized property ExpLongValue, while C# reads it as
        /// sample[index]; it returns a 32-bit int next to the double and string getters at DispIds
        /// 5 and 6, which take the same short Index.
        /// </summary>
        [IndexerName("ExpLongValue"), DispId(4)]
        int this[[In] short Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        double get_ExpDoubleValue([In] short Index);
        [return: MarshalAs(UnmanagedType.BStr)]
[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        string get_ExpBSTRValue([In] short Index);
        /// <summary>
        /// UTC second, minute and hour arrive as three separate 16-bit values, not one time value.
        /// </summary>
        [DispId(7)]
        short UTCSecond { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        short UTCMinute { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        short UTCHour { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10)]
        short NumSatellites { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        [DispId(11)]
        float GPSTrueTrack { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        double GPSGroundSpeed { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        [DispId(13)]
        bool IsGPSDifferentialValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
        [DispId(14)]
        double Elevation { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
        [DispId(15)]
        double Longitude { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }
        [DispId(0x10)]
        double Latitude { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] get; }
        /// <summary>
        /// RawTimeStamp is a 32-bit int, while RawTimeStampFull at the next DispId is a 64-bit
        /// long.
        /// </summary>
        [DispId(0x11)]
        int RawTimeStamp { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; }
        [DispId(0x12)]
        long RawTimeStampFull { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; }
        [DispId(0x13)]
        short NumberOfFractionalSec { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; }
        /// <summary>
        /// DateTime is marshaled from an OLE Automation DATE; NumberOfFractionalSec is read
        /// separately.
        /// </summary>
        [DispId(20)]
        DateTime TimeStamp { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; }
        [DispId(0x15)]
        bool ErrorCondition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; }
        /// <summary>
        /// Returned as an interface pointer wrapped by the runtime, not as a VARIANT.
        /// </summary>
        [DispId(0x16)]
        SelsaBexAddlDataColl AddlDataColl
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
            get;
        }
        /// <summary>
        /// Also returned as an interface pointer; SwathSamplesAndAreaInfoValid below is a separate
        /// getter and is not consulted by this call.
        /// </summary>
        [DispId(0x17)]
        SelsaBexSwathSamples SwathSamples
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
            get;
        }
        [DispId(0x18)]
        bool SwathSamplesAndAreaInfoValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; }
        [DispId(0x1e)]
        bool AreaCountOn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1e)] get; }
        [DispId(0x1f)]
        bool AreaCountSwitchOn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] get; }
        [DispId(0x20)]
        float Duration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] get; }
        [DispId(0x21)]
        SelsaBexDistanceSourceType DistanceSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] get; }
        [DispId(0x22)]
        double Distance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)] get; }
        [DispId(0x23)]
        double MainSwathWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)] get; }
        [DispId(0x24)]
        SelsaBexSwathWidthSource MainSwathWidthSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] get; }
        [DispId(0x25)]
        double XOffset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)] get; }
        [DispId(0x26)]
        double YOffset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)] get; }
        [DispId(0x27)]
        double HeightOffset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)] get; }
    }

    /// <summary>
    /// Group-level operations: generating value, unit and header arrays through VARIANT parameters,
    /// clearing, rewinding and stepping samples, per-index type lookups, and recalculating offsets.
    /// Any required order among ClearSamples, ResetToSampleStart and NextSample is kept by the COM
    /// object, not by this declaration.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("9471938C-EDBA-4369-9CF3-85D3661B549D"), ComImport]
    public interface ISelsaBexSampleGrp
    {
        /// <summary>
        /// valueArray is marshaled as a VARIANT in both directions: the caller's value goes in and
        /// the object's value is copied back into the same variable; the bool is the method's
        /// return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool GenerateNextSampleArray([In, Out, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        /// <summary>
        /// Like the method above, fills the caller's variable through an in/out VARIANT, but
        /// returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void GenerateUnitHeader([In, Out, MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GenerateSampleHeader([In, Out, MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearSamples();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetToSampleStart();
        /// <summary>
        /// updatedSample is an in/out interface pointer, so the object can replace the caller's
        /// reference.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        bool NextSample([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        SelsaBexSwathSampleType get_AvailableSwathSampleType([In] short Index);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        SelsaBexAddlDataType get_AddlDataType([In] short Index);
        /// <summary>
        /// DispId 30 equals 0x1e, between the 0x1d and 0x29 used beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        int get_AddlDataDescUOID([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        void RecalculateOffsets();
    }

    /// <summary>
    /// Identity, date and status fields; PC_ID, the __Internal indexer and set___InternalValue are
    /// the only writers in this file.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("CEF20D5C-FAA0-4B08-A878-D7A4B7AC74B0"), ComImport]
    public interface IFenreNoObject
    {
        [DispId(1)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get;
        }
        [DispId(2)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            get;
        }
        [DispId(3)]
        int UOID { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// Getter and setter share DispId 4, as a COM property get/put pair does.
        /// </summary>
        [DispId(4)]
        int PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            set;
        }
        [DispId(5)]
        DateTime DateCreated { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        DateTime DateModified { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        short DataVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        /// <summary>
        /// TypeLibFunc 0x441 combines FRestricted, FHidden and FNonBrowsable, so type browsers do
        /// not list the member.
        /// </summary>
        [DispId(8)]
        int ObjType { [MethodImpl(MethodImplOptions.InternalCall), DispId(8), TypeLibFunc(0x441)] get; }
        /// <summary>
        /// COM sees a parameterized property __Internal keyed by an int code that carries raw
        /// IUnknown pointers both ways; C# uses it as obj[code].
        /// </summary>
        [IndexerName("__Internal"), DispId(9)]
        object this[[In] int code]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9), TypeLibFunc(0x441)]
            get;
            [param: In, MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9), TypeLibFunc(0x441)]
            set;
        }
        /// <summary>
        /// Get and set share DispId 10 but are exposed as two methods; unlike the indexer above,
        /// the value is a VARIANT, so any automation type can pass.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
[DispId(10), TypeLibFunc(0x441), MethodImpl(MethodImplOptions.InternalCall)]
        object get___InternalValue([In] int code);
        [TypeLibFunc(0x441), DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(11)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        bool SignaledForDelete { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        /// <summary>
        /// 0x440 is FHidden with FNonBrowsable, without the FRestricted bit used on the members
        /// above.
        /// </summary>
        [DispId(13)]
        byte HeaderFlags { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x440), DispId(13)] get; }
    }

    /// <summary>
    /// Derives from ISelsaBexSampleWArea like ISelsaBexSampleAR, redeclaring the same two getters
    /// at DispIds 5 and 6.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("A9118101-BEA5-4BDE-9272-8942632DC657")]
    public interface ISelsaBexSampleCH : ISelsaBexSampleWArea
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        double get_ExpDoubleValue([In] short Index);
        [return: MarshalAs(UnmanagedType.BStr)]
[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        string get_ExpBSTRValue([In] short Index);
    }
}
