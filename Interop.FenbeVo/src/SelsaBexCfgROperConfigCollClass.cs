/*
 * Wraps a COM collection coclass for managed code: `new` on this ComImport type activates the
 * coclass registered under the GUID below. Each member is an extern stub that the runtime forwards
 * to the COM object. Items are reached by foreach, by position through get_Entry, or through
 * IsOperConfigInColl.
 */
namespace FenbeVo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImportAttribute()]
    [GuidAttribute("2C526838-01BE-48E0-BE6A-3F11FD98BA5F")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class SelsaBexCfgROperConfigCollClass : ISelsaBexCfgROperConfigColl, SelsaBexCfgROperConfigColl, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM new-enum slot, which is what foreach binds to. The custom marshaler
        /// wraps the returned IEnumVARIANT as an IEnumerator, and items arrive as object that
        /// callers must cast.
        /// </summary>
        [DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)1))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// No managed check is made on Index. The entry comes back as a COM interface pointer.
        /// </summary>
        [DispIdAttribute(2)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexCfgROperConfig get_Entry([InAttribute()] int Index);
        
        /// <summary>
        /// foundObj is marshalled in and out, so pass a variable by ref and read it after the call
        /// alongside the bool result.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsOperConfigInColl([InAttribute()] int UOID, [InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgROperConfig foundObj);
    }
}
