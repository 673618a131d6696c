/*
 * Gives managed code access to the COM region-data class whose class id is in the Guid attribute.
 * Creating PritaNixRegionDataGH2Class has the runtime instantiate that COM object, and each extern
 * member hands its call to it. With no managed fields, every property read reflects the
 * component's current data. The shared record details are explicit IFenreNoObject members, while
 * the code-keyed value accessors are public on the class.
 */
namespace FenbeVo
{

    /// <summary>The CoClass PritaNixRegionDataGH2Class.</summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("368A42D6-62C5-47CC-8D84-78BCC2602B38")]
    public class PritaNixRegionDataGH2Class : FenbeVo.IPritaNixRegionDataGH2, FenbeVo.PritaNixRegionDataGH2, FenbeVo.IPritaNixRegionData2, FenbeVo.IFenreNoObject
    {
        /// <summary>
        /// Asks the component for the value under code, received as a VARIANT that the runtime
        /// turns into a boxed value or null. It shares dispatch id 10 with the following setter,
        /// which is COM's way of joining a property's read and write.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code);

        /// <summary>
        /// Packs pVal into a VARIANT; a value the runtime cannot convert raises an interop
        /// exception before the component is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Explicitly implemented, so callers cast to IFenreNoObject to read this and the
        /// properties after it.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name
        {
            // The marshaler turns the component's BSTR into a managed string and frees it.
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
        /// Without a setter, this identifier cannot be changed through the wrapper. The
        /// collection's IsFRegionDataInColl search takes an int of the same name.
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
            // The only settable shared detail; the int goes to the component by value.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Produced by the runtime's default DateTime marshaling, and read-only like DateModified.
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
        /// hosts; C# can still reach it through IFenreNoObject.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Same int code as get___InternalValue, but values move as IUnknown pointers instead of
        /// VARIANTs, so they are COM object references.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[global::System.Runtime.InteropServices.InAttribute()] int code]
        {
            // A null pointer becomes null; otherwise the caller gets a runtime-callable wrapper to
            // cast.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // An ordinary managed object is passed to the component inside a COM-callable wrapper
            // created by the runtime.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// Read fresh from the component each time, as is SignaledForDelete; the class caches
        /// neither.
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
        /// Hidden but not restricted, unlike ObjType and the code-keyed accessors.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
