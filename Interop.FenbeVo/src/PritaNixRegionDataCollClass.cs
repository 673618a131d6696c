/*
 * Lets managed code walk, index and search the region records held by the COM collection class
 * identified by the Guid attribute. Every call is forwarded to the COM object, and the class holds
 * no items itself. GetEnumerator uses dispatch id -4, the COM new-enum id. Its custom marshaler
 * adapts the component's enumerator into an IEnumerator, which is what lets foreach work over the
 * collection.
 */
namespace FenbeVo
{

    /// <summary>The CoClass PritaNixRegionDataCollClass.</summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("F5EB4496-39EE-42E3-BB1E-15A507049494")]
    public class PritaNixRegionDataCollClass : FenbeVo.IPritaNixRegionDataColl, FenbeVo.PritaNixRegionDataColl, global::System.Collections.IEnumerable
    {
        /// <summary>Returns an enumerator over the items of the collection.</summary>
        /// <returns>An enumerator of type <see cref="T:System.Collections.IEnumerator" />.</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>Retrieves IPritaNixRegionData at the specified index.</summary>
        /// <param name="Index">Index to item you want to retrieve.</param>
        /// <returns>The item at the index.</returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FenbeVo.IPritaNixRegionData get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);

        /// <summary>
        /// Returns true when the component finds a record with the given UOID. foundFRD is passed
        /// both in and out by reference, so the caller must pass an assigned variable, which may be
        /// null, and reads the found record from it afterwards. Check the return value before using
        /// foundFRD, since what it holds on a false result is up to the component.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern bool IsFRegionDataInColl([global::System.Runtime.InteropServices.InAttribute()] int UOID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref FenbeVo.IPritaNixRegionData foundFRD);
    }
}
