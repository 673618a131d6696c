/*
 * Declares runtime-callable wrappers for COM collection, sample-group and sample objects, plus a
 * sequential struct and an enum that cross the COM boundary. No method has a managed body: each
 * extern method marked InternalCall with MethodCodeType.Runtime is supplied by the runtime, which
 * forwards the call to the wrapped COM object and converts arguments as its MarshalAs attributes
 * direct. The collection classes hand out items through an Entry getter and through an enumerator
 * built from the COM object's IEnumVARIANT. The sample-group classes step through samples by
 * reference parameters that are passed in and written back, and the sample classes copy their
 * fields into SelsaBexSampleWAreaStruct in one GetStruct call.
 */
namespace FenbeVo
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with ClassInterfaceType.None means the runtime generates no class interface, so
    /// callers reach the COM object only through the listed interfaces. The class implements both
    /// the I-prefixed interface and the same-named interface without the prefix, plus IEnumerable,
    /// which is what lets foreach work on it.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("33B98E80-B015-4CBE-BDB3-F2577AB57499")]
    public class SelsaBexSamplesGHClass : ISelsaBexSamplesGH, SelsaBexSamplesGH, ISelsaBexSamples, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for the new-enum member.
        /// EnumeratorToEnumVariantMarshaler wraps the IEnumVARIANT the COM object returns as a .NET
        /// IEnumerator, so each step of a foreach loop is a call into the COM enumerator.
        /// TypeLibFunc flag 1 is FRestricted, which hides the member from scripting clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// C# cannot declare a named indexed property, so the Entry property getter appears as a
        /// method that takes the index. The result is marshaled as a COM interface pointer and
        /// typed as ISelsaBexSampleGH. Valid index ranges and the behavior on a bad index are
        /// decided by the COM object, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelsaBexSampleGH get_Entry([In] int Index);
        /// <summary>
        /// The explicit implementation serves calls made through an ISelsaBexSamples reference. It
        /// carries no DispId here, unlike the public GetEnumerator above, but it uses the same
        /// enumerator marshaler, so both paths yield a .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator ISelsaBexSamples.GetEnumerator();
    }

    /// <summary>
    /// Follows the same collection pattern for sample groups, but implements only the group
    /// interfaces and IEnumerable, with no ISelsaBexSamples base, so it has no explicit
    /// GetEnumerator.
    /// </summary>
    [Guid("849E1782-2A77-449C-ACDD-A8787B653387"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class SelsaBexSampleGrpsClass : ISelsaBexSampleGrps, SelsaBexSampleGrps, IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Entry items come back typed as the ISelsaBexSampleGrp interface, so callers must cast to
        /// a more specific group interface to reach its extra members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelsaBexSampleGrp get_Entry([In] int Index);
    }

    /// <summary>
    /// Follows the same collection pattern as SelsaBexSamplesGHClass, with an AR-specific item
    /// type.
    /// </summary>
    [Guid("2CD97A3D-B980-4C92-AABE-F46D39205606"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class SelsaBexSamplesARClass : ISelsaBexSamplesAR, SelsaBexSamplesAR, ISelsaBexSamples, IEnumerable
    {
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SelsaBexSampleAR get_Entry([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator ISelsaBexSamples.GetEnumerator();
    }

    /// <summary>
    /// Follows the same collection pattern for the CH sample type. Entry returns SelsaBexSampleCH,
    /// and a second GetEnumerator serves the ISelsaBexSamples path.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("80358BA7-AF6F-4F9B-AFC4-1E9739C4FB87"), ComImport]
    public class SelsaBexSamplesCHClass : ISelsaBexSamplesCH, SelsaBexSamplesCH, ISelsaBexSamples, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SelsaBexSampleCH get_Entry([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator ISelsaBexSamples.GetEnumerator();
    }

    /// <summary>
    /// Follows the same collection pattern for the SV sample type. Items from Entry are typed as
    /// SelsaBexSampleSV, the same type that NextSampleSV fills in on the group classes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("951FBE28-A06E-453E-A44B-7A222F23FD1F"), ComImport]
    public class SelsaBexSamplesSVClass : ISelsaBexSamplesSV, SelsaBexSamplesSV, ISelsaBexSamples, IEnumerable
    {
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SelsaBexSampleSV get_Entry([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator ISelsaBexSamples.GetEnumerator();
    }

    /// <summary>
    /// The base collection has only the enumerator and no Entry getter, so its items can be reached
    /// only by enumeration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("BB62FACA-0418-46CC-B1CF-EC443715EBAF"), ComImport]
    public class SelsaBexSamplesClass : ISelsaBexSamples, SelsaBexSamples, IEnumerable
    {
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// ComSourceInterfaces names _ISelsaBexSampleGrpEvents as the outgoing event interface in a
    /// null-terminated list. Implementing _ISelsaBexSampleGrpEvents_Event lets .NET handlers
    /// subscribe to those COM events through connection points.
    /// </summary>
    [Guid("197AC900-68AF-43F0-BAFA-8B2FE76226E5"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrpEvents\x0\0"), ComImport]
    public class SelsaBexSampleGrpSVClass : ISelsaBexSampleGrpSV, SelsaBexSampleGrpSV, _ISelsaBexSampleGrpEvents_Event, ISelsaBexSampleGrp
    {
        /// <summary>
        /// The ref object parameter is marshaled as a VARIANT in both directions. Whatever the
        /// caller passes goes in, and the VARIANT the COM object leaves is copied back into the
        /// same variable, which is typically an array. The bool result comes straight from the COM
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern bool GenerateNextSampleArray([MarshalAs(UnmanagedType.Struct), Out, In] ref object valueArray);
        /// <summary>
        /// Both header methods fill their ref VARIANT argument in place and return nothing, so the
        /// caller reads the result from the variable after the call.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateUnitHeader([MarshalAs(UnmanagedType.Struct), In, Out] ref object unitStrArray);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateSampleHeader([Out, In, MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        /// <summary>
        /// The dispatch ids here (0x10, 0x11, 0x12) differ from those of the same-named methods on
        /// SelsaBexSampleGrpSV2Class (14, 15, 0x10). Ids belong to each interface and must not be
        /// copied between the two classes.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSamples();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetToSampleStart();
        /// <summary>
        /// The sample goes in and comes out as a COM interface pointer. The COM object may update
        /// the referenced object or replace the reference, so callers should read updatedSample
        /// after each call rather than keep the earlier reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        public virtual extern bool NextSample([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        /// <summary>
        /// These getters take a short index, unlike the int index of the collections' Entry
        /// getters, so callers indexing with an int must narrow it.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexSwathSampleType get_AvailableSwathSampleType([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        public virtual extern SelsaBexAddlDataType get_AddlDataType([In] short Index);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_AddlDataDescUOID([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern void RecalculateOffsets();
        /// <summary>
        /// Works like NextSample, but the reference is typed as SelsaBexSampleSV, so the caller
        /// needs no cast to reach the SV-specific members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x33)]
        public virtual extern bool NextSampleSV([Out, In, MarshalAs(UnmanagedType.Interface)] ref SelsaBexSampleSV updatedSample);
        /// <summary>
        /// Explicit implementations serve calls made through an ISelsaBexSampleGrp reference. They
        /// carry no DispId here and repeat the same marshaling as the public methods. The index
        /// getters and NextSampleSV are not re-declared for this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp.GenerateNextSampleArray([MarshalAs(UnmanagedType.Struct), Out, In] ref object valueArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.GenerateUnitHeader([Out, In, MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.GenerateSampleHeader([Out, MarshalAs(UnmanagedType.Struct), In] ref object headerStrArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.ClearSamples();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.ResetToSampleStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp.NextSample([MarshalAs(UnmanagedType.Interface), Out, In] ref ISelsaBexSample updatedSample);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.RecalculateOffsets();
    }

    /// <summary>
    /// Follows the same pattern as SelsaBexSampleGrpSVClass, but against the second group interface
    /// and its own event interface, _ISelsaBexSampleGrp2Events. It adds methods that clear
    /// pre-samples, post-samples and an async collection.
    /// </summary>
    [Guid("2122763B-AD92-4711-9A74-61D101C71A07"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrp2Events\x0\0"), ComImport]
    public class SelsaBexSampleGrpSV2Class : ISelsaBexSampleGrpSV2, SelsaBexSampleGrpSV2, _ISelsaBexSampleGrp2Events_Event, ISelsaBexSampleGrp2
    {
        /// <summary>
        /// The dispatch ids for the shared methods do not all match SelsaBexSampleGrpSVClass. For
        /// example, get_AvailableSwathSampleType is 0x1b here and 0x19 there, while
        /// RecalculateOffsets is 0x29 on both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern bool GenerateNextSampleArray([Out, In, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateUnitHeader([MarshalAs(UnmanagedType.Struct), Out, In] ref object unitStrArray);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateSampleHeader([MarshalAs(UnmanagedType.Struct), Out, In] ref object headerStrArray);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSamples();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void ResetToSampleStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern bool NextSample([Out, In, MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        public virtual extern SelsaBexSwathSampleType get_AvailableSwathSampleType([In] short Index);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexAddlDataType get_AddlDataType([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        public virtual extern int get_AddlDataDescUOID([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern void RecalculateOffsets();
        /// <summary>
        /// Each of the three extra clear methods takes no arguments and returns nothing, so any
        /// effect shows up only in later calls on the group.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearPreSamples();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        public virtual extern void ClearPostSamples();
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSampleAsyncColl();
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool NextSampleSV([In, Out, MarshalAs(UnmanagedType.Interface)] ref SelsaBexSampleSV updatedSample);
        /// <summary>
        /// Explicit implementations serve calls made through an ISelsaBexSampleGrp2 reference, and
        /// they cover the three extra clear methods as well as the shared ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp2.GenerateNextSampleArray([In, Out, MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.GenerateUnitHeader([Out, In, MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.GenerateSampleHeader([In, Out, MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearSamples();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ResetToSampleStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp2.NextSample([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.RecalculateOffsets();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearPreSamples();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearPostSamples();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearSampleAsyncColl();
    }

    /// <summary>
    /// TypeLibType flag 2 is FCanCreate. The class implements both the area-sample interface and
    /// the struct interface, so an SV sample can serve wherever an ISelsaBexSampleWArea is
    /// expected.
    /// </summary>
    [Guid("9A5B2972-D33A-4773-98AC-BD1E081A534A"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2), ComImport]
    public class SelsaBexSampleSVClass : ISelsaBexSampleSV, SelsaBexSampleSV, ISelsaBexSampleWArea, ISelsaBexSample, ISelsaBexSampleWAreaStruct
    {
        /// <summary>
        /// Both getters take a short index, and the string getter returns a BSTR, which the
        /// marshaler converts to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern double get_ExpDoubleValue([In] short Index);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern string get_ExpBSTRValue([In] short Index);
        /// <summary>
        /// The struct is passed by reference In and Out, so the caller's copy is sent to the COM
        /// object and the values it writes are copied back into pVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetStruct([In, Out] ref SelsaBexSampleWAreaStruct pVal);
    }

    /// <summary>
    /// The values are fixed by the type library. Undefined is 255, not the next number after 2, so
    /// code must not treat the values as a contiguous range.
    /// </summary>
    [Guid("27A77876-888D-46C5-BD97-03CF6DBCB99D")]
    public enum SelsaBexSampleGrpSwitchType
    {
        SelsaBexSampleGrpSwitchTypeNormal = 0,
        SelsaBexSampleGrpSwitchTypeByOperator = 1,
        SelsaBexSampleGrpSwitchTypeAutomatic = 2,
        SelsaBexSampleGrpSwitchTypeUndefined = 255
    }

    /// <summary>
    /// Has the same sample members as SelsaBexSampleSVClass, without the SV interfaces, and carries
    /// no TypeLibType flag.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("E01F00CB-8622-4B63-BE15-BBB8A6F40F88")]
    public class SelsaBexSampleWAreaClass : ISelsaBexSampleWArea, SelsaBexSampleWArea, ISelsaBexSample, ISelsaBexSampleWAreaStruct
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern double get_ExpDoubleValue([In] short Index);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ExpBSTRValue([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetStruct([In, Out] ref SelsaBexSampleWAreaStruct pVal);
    }

    /// <summary>
    /// Sequential layout with Pack 8 keeps the fields in declared order and pads each to at most
    /// 8-byte alignment. That layout is what GetStruct hands across the boundary, so reordering,
    /// inserting or retyping fields changes the memory image the COM side reads and writes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8), Guid("73BF61E2-36E5-4A6A-90B0-9EA9881ECF0E")]
    public struct SelsaBexSampleWAreaStruct
    {
        /// <summary>
        /// Each short field named IsModeDataValid, IsGPSDifferentialValid,
        /// SwathSamplesAndAreaInfoValid or similar is declared as short rather than bool, so any
        /// nonzero test must be done by the caller.
        /// </summary>
        public int size;
        public short IsModeDataValid;
        public SelsaBexObjectType SampleType;
        public short DataVersion;
        public short UTCHour;
        public short UTCMinute;
        public short UTCSecond;
        public short NumSatellites;
        public float GPSTrueTrack;
        public double GPSGroundSpeed;
        public short IsGPSDifferentialValid;
        public double Latitude;
        public double Longitude;
        public double Elevation;
        /// <summary>
        /// Both a long RawTimeStamp and a DateTime TimeStamp are carried. Their relation is defined
        /// by the COM object, not by this struct.
        /// </summary>
        public long RawTimeStamp;
        public short NumberOfFractionalSec;
        public DateTime TimeStamp;
        public short ErrorCondition;
        public short SwathSamplesAndAreaInfoValid;
        public short AreaCountOn;
        public short AreaCountSwitchOn;
        public float Duration;
        public SelsaBexDistanceSourceType DistanceSource;
        public double Distance;
        public double MainSwathWidth;
        public SelsaBexSwathWidthSource MainSwathWidthSource;
        public double XOffset;
        public double YOffset;
        public double HeightOffset;
    }

    /// <summary>
    /// Declares a single hidden member beyond what its two interfaces provide.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("B6651D15-001D-47F8-B5C5-723DCCF92D30")]
    public class SelsaBexSnapShot2Class : ISelsaBexSnapShot2, SelsaBexSnapShot2
    {
        /// <summary>
        /// TypeLibFunc flag 0x40 is FHidden, which keeps the member out of browsers. The file name
        /// is marshaled as a BSTR, and the int is passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(0x16)]
        public virtual extern void __PerformCalibration([In] int param, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
    }
}
