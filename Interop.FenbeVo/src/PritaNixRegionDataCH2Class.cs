/*
 * Binds a managed type to the COM region-data class whose class id is the Guid attribute.
 * Instantiating PritaNixRegionDataCH2Class has the runtime create the COM object, and every extern
 * member forwards to it rather than running managed code. Since the class stores nothing itself,
 * reads always reflect the component's current data. Name, identifiers, dates and flags come
 * through the explicitly implemented IFenreNoObject members, while the code-keyed value pair is
 * public.
 */
namespace FenbeVo
{

    /// <summary>The CoClass PritaNixRegionDataCH2Class.</summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("425126B9-3063-4A29-B0A8-F4826E567850")]
    public class PritaNixRegionDataCH2Class : FenbeVo.IPritaNixRegionDataCH2, FenbeVo.PritaNixRegionDataCH2, FenbeVo.IPritaNixRegionData2, FenbeVo.IFenreNoObject
    {
        /// <summary>
        /// Looks up the value stored under code and receives it as a VARIANT, which the runtime
        /// unpacks into a boxed value or null. The shared dispatch id 10 with the next method marks
        /// them as the read and write of one COM property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code);

        /// <summary>
        /// pVal is packed into a VARIANT before the call; a type with no VARIANT form causes an
        /// interop exception and the component is not reached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Explicit implementation: cast to IFenreNoObject before reading this or the properties
        /// that follow.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name
        {
            // The marshaler copies the component's BSTR into a managed string and frees the
            // original.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        extern string FenbeVo.IFenreNoObject.Description
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// There is no setter, so the wrapper cannot change this identifier. The collection's
        /// IsFRegionDataInColl search takes an int with this name.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.UOID
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern int FenbeVo.IFenreNoObject.PC_ID
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The one writable shared detail; the assigned int is passed to the component by
            // value.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Arrives through the runtime's default DateTime marshaling. As with DateModified, there
        /// is no setter.
        /// </summary>
        extern global::System.DateTime FenbeVo.IFenreNoObject.DateCreated
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern global::System.DateTime FenbeVo.IFenreNoObject.DateModified
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern short FenbeVo.IFenreNoObject.DataVersion
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Restricted and hidden in the type library, which hides it only from browsers and script
        /// hosts; it stays callable from C# via IFenreNoObject.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Keyed by the same kind of int code as get___InternalValue, but values cross as IUnknown
        /// pointers, not VARIANTs, so they are COM object references.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[global::System.Runtime.InteropServices.InAttribute()] int code]
        {
            // Null from the component stays null; otherwise the caller receives a runtime-callable
            // wrapper and casts it as needed.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // If the value is an ordinary managed object, the runtime wraps it in a COM-callable
            // wrapper before handing it over.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// Fetched from the component each time, as SignaledForDelete is; the class keeps no copy.
        /// </summary>
        extern bool FenbeVo.IFenreNoObject.IsValid
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern bool FenbeVo.IFenreNoObject.SignaledForDelete
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Only hidden, where ObjType and the code-keyed members are also restricted.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
