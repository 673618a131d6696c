/*
 * Wraps a COM collection of ISelsaBexSampleGrp2 objects, which can be walked with foreach through
 * IEnumerable or read one entry at a time by index.
 */
namespace FenbeVo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("207ED97A-DAEE-48A2-88DE-FBB79A84CABA")]
    public class SelsaBexSampleGrp2sClass : ISelsaBexSampleGrp2s, SelsaBexSampleGrp2s, System.Collections.IEnumerable {
            
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaller turns the COM enumerator
        /// into an IEnumerator so that foreach works, and FRestricted hides the member from
        /// type-library browsers.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Index is an int here rather than the short used elsewhere. Which index the first entry
        /// has is decided by the COM object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelsaBexSampleGrp2 get_Entry([In()] int Index);
    }
}
