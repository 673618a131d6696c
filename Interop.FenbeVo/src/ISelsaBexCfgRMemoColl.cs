/*
 * Declares a dual COM collection of SelsaBexCfgRMemo objects that can be walked with foreach, read
 * by int index, or searched by UOID.
 */
namespace FenbeVo
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("F7D1C11B-38B7-466F-B2A4-375B2BDC2EAB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface ISelsaBexCfgRMemoColl : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum id; the custom marshaler turns the returned IEnumVARIANT
        /// into an IEnumerator, which is what lets foreach work.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        [DispId(2), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexCfgRMemo get_Entry([In] int Index);
        /// <summary>
        /// foundObj is marshaled in and out, so the callee may replace the reference the caller
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        bool IsMemoInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgRMemo foundObj);
    }
}
