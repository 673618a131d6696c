/*
 * Wraps a COM collection of controllers. Managed code can enumerate it, take an entry by index as
 * ISelsaBexCfgRController, or search it by UOID, and every member is forwarded to the COM object.
 */
namespace FenbeVo
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("AC78C4B1-A767-42C4-A1C2-F1C2841D8167"), ClassInterface((short)0)]
    [ComImport]
    public class SelsaBexCfgRControllerCollClass : ISelsaBexCfgRControllerColl, SelsaBexCfgRControllerColl, IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; the custom marshaler wraps the COM IEnumVARIANT as an
        /// IEnumerator so foreach works.
        /// </summary>
        [TypeLibFunc((short)1), DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual  extern IEnumerator  GetEnumerator();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual  extern ISelsaBexCfgRController  get_Entry([In] int Index);
        /// <summary>
        /// foundObj is marshaled both ways, so any object the COM side writes back replaces the
        /// reference the caller passed in.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual  extern bool  IsControllerInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISelsaBexCfgRController foundObj);
    }
}
