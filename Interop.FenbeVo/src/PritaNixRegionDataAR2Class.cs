/*
 * Lets managed code create and use the COM region-data object whose class id is in the Guid
 * attribute. Constructing PritaNixRegionDataAR2Class makes the runtime create that COM object, and
 * every extern member forwards its call to it. The class keeps no managed fields, so each read
 * returns the component's current state. The shared record details, such as name, identifiers,
 * dates and flags, are reached through an IFenreNoObject reference. The pair of code-keyed value
 * accessors stays public on the class itself.
 */
namespace FenbeVo
{

    /// <summary>The CoClass PritaNixRegionDataAR2Class.</summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("B3E18CE2-E047-4E64-AB1F-0DA5ECA3EDBB")]
    public class PritaNixRegionDataAR2Class : FenbeVo.IPritaNixRegionDataAR2, FenbeVo.PritaNixRegionDataAR2, FenbeVo.IPritaNixRegionData2, FenbeVo.IFenreNoObject
    {
        /// <summary>
        /// Returns the value the component holds for code as a VARIANT, which the runtime turns
        /// into a boxed managed value or null. It shares dispatch id 10 with the setter below,
        /// which is how COM pairs the read and write halves of one property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code);

        /// <summary>
        /// Stores pVal under code. pVal must be a type the runtime can pack into a VARIANT;
        /// otherwise interop raises an exception before the component is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Implemented explicitly, so this and every property after it can only be read after
        /// casting the object to IFenreNoObject.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name
        {
            // The marshaler copies the BSTR from the component into a managed string and then
            // releases it.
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
        /// Has no setter, unlike PC_ID, so this identifier cannot be assigned through the wrapper.
        /// The collection's IsFRegionDataInColl search takes an int argument of the same name.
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
            // The only assignable property among the shared details; the int goes to the component
            // by value.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Converted by the runtime's default DateTime marshaling. Read-only, like DateModified
        /// below.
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
        /// The restricted and hidden flags only hide this from type-library browsers and scripting
        /// hosts; C# can still read it through IFenreNoObject.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Takes the same kind of code as get___InternalValue, but moves values as IUnknown
        /// interface pointers rather than VARIANTs, so values travel as COM object references.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[global::System.Runtime.InteropServices.InAttribute()] int code]
        {
            // A null pointer from the component arrives as null; otherwise the caller gets a
            // runtime-callable wrapper to cast to the interface it expects.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // A managed object that is not already a COM wrapper reaches the component through a
            // COM-callable wrapper the runtime creates for it.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// Read from the component on every access, as is SignaledForDelete; nothing here caches
        /// either flag.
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
        /// Hidden but, unlike ObjType and the code-keyed accessors, not restricted.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
