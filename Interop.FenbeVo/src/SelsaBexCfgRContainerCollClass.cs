/*
 * Wraps a COM collection of container objects so managed code can walk it with foreach, fetch an
 * entry by index, or look one up by UOID; each member is extern and forwarded to the COM object.
 */
namespace FenbeVo
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface((short)0), Guid("CC035887-BC86-4CF8-9EC8-A1DA85FDD171")]
    [ComImport]
    public class SelsaBexCfgRContainerCollClass : ISelsaBexCfgRContainerColl, SelsaBexCfgRContainerColl, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, and the custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual  extern IEnumerator  GetEnumerator();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual  extern SelsaBexCfgRContainer  get_Entry([In] int Index);
        /// <summary>
        /// foundObj is marshaled in and out, so whatever the COM side writes back replaces the
        /// caller's reference.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual  extern bool  IsContainerInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgRContainer foundObj);
    }
}
