/*
 * Wraps the COM collection of product objects; `new` activates the coclass registered under the
 * GUID. Each member is an extern stub forwarded to COM. Entries come from foreach, from get_Entry
 * by position, or from IsProductInColl by UOID.
 */
namespace FenbeVo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImportAttribute()]
    [GuidAttribute("9AF84D89-ED67-4B2A-BBF4-E88D2AB1738E")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class SelsaBexCfgRProductCollClass : ISelsaBexCfgRProductColl, SelsaBexCfgRProductColl, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 marks the new-enum member that foreach calls. The marshaler turns IEnumVARIANT
        /// into IEnumerator, yielding items as object.
        /// </summary>
        [DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)1))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// No managed range check is made on Index; the entry returns as an interface pointer.
        /// </summary>
        [DispIdAttribute(2)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexCfgRProduct get_Entry([InAttribute()] int Index);
        
        /// <summary>
        /// foundObj is passed by ref in both directions; inspect it after the call along with the
        /// bool.
        /// </summary>
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsProductInColl([InAttribute()] int UOID, [InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgRProduct foundObj);
    }
}
