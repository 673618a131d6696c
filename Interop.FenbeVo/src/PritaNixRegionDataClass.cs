/*
 * Makes the plain region-data COM class, identified by the Guid attribute, usable from managed
 * code. Constructing PritaNixRegionDataClass makes the runtime create the COM object, and every
 * extern member forwards to it. The class has no managed fields, so each read returns the
 * component's current state. Unlike the variant classes, it implements only IPritaNixRegionData
 * and IFenreNoObject. Its shared details are read through an IFenreNoObject reference.
 */
namespace FenbeVo
{

    /// <summary>The CoClass PritaNixRegionDataClass.</summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("D4FC1D33-79C4-484A-905F-5AB47DE8FCAC")]
    public class PritaNixRegionDataClass : FenbeVo.IPritaNixRegionData, FenbeVo.PritaNixRegionData, FenbeVo.IFenreNoObject
    {
        /// <summary>
        /// Gets the component's value for code as a VARIANT, which the runtime maps to a boxed
        /// managed value or null. It pairs with the setter below through the shared dispatch id 10,
        /// as COM does for a property's get and put.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code);

        /// <summary>
        /// pVal travels as a VARIANT; types the runtime cannot express that way throw in interop
        /// before the component is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Explicit, so a cast to IFenreNoObject is needed to reach this and each following
        /// property.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name
        {
            // The BSTR result is copied into a managed string and released by the marshaler.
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
        /// Cannot be assigned through the wrapper, as there is no setter. The collection's
        /// IsFRegionDataInColl search takes an int of this name.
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
            // PC_ID is the only shared detail with a setter; the int is sent to the component by
            // value.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Converted by default DateTime interop marshaling. Read-only, like DateModified.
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
        /// The restricted and hidden flags only affect type-library browsers and scripting hosts;
        /// C# can still read it through IFenreNoObject.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Shares the int code idea with the value accessors, but marshals as IUnknown instead of
        /// VARIANT, carrying COM object references.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[global::System.Runtime.InteropServices.InAttribute()] int code]
        {
            // Returns null for a null pointer from the component; otherwise a runtime-callable
            // wrapper to cast to the needed interface.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // A managed object that is not a COM wrapper is given to the component through a
            // COM-callable wrapper made by the runtime.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// Read from the component on each access, along with SignaledForDelete; nothing is cached.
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
        /// Hidden only, not restricted like ObjType and the code-keyed members.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
