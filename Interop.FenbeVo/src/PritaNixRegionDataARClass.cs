/*
 * Gives managed code a handle on the COM region-data class identified by the Guid attribute.
 * Creating PritaNixRegionDataARClass asks the runtime to instantiate that COM class, and each
 * extern member passes its call through to the instance. No managed state is held, so every
 * property returns what the component reports at that moment. The common record details are
 * explicit IFenreNoObject members. The code-keyed value getter and setter are public on the class.
 */
namespace FenbeVo
{

    /// <summary>The CoClass PritaNixRegionDataARClass.</summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("2A6D1F25-40D2-4B34-9FA9-075DE24EE003")]
    public class PritaNixRegionDataARClass : FenbeVo.IPritaNixRegionDataAR, FenbeVo.PritaNixRegionDataAR, FenbeVo.IPritaNixRegionData, FenbeVo.IFenreNoObject
    {
        /// <summary>
        /// Hands code to the component and receives a VARIANT back, which the runtime converts to a
        /// boxed managed value or null. Dispatch id 10 is shared with the setter below, the way COM
        /// links the get and put sides of a single property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code);

        /// <summary>
        /// Sends pVal under code as a VARIANT. A value the runtime cannot convert to a VARIANT
        /// fails in interop before the component sees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void set___InternalValue([global::System.Runtime.InteropServices.InAttribute()] int code, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Because these members are explicit, a caller holding the class type must first cast it
        /// to IFenreNoObject to read Name or any later property.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name
        {
            // The returned BSTR is turned into a managed string and freed by the marshaler.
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
        /// Read-only here, unlike PC_ID. An int of the same name is what the collection's
        /// IsFRegionDataInColl search expects.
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
            // The setter sends the int straight to the component; PC_ID is the only shared detail
            // the wrapper can assign.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Produced by the runtime's default DateTime conversion. DateModified below is read-only
        /// in the same way.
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
        /// The restricted and hidden type-library flags only keep this out of browsers and
        /// scripting tools; C# can still call it through IFenreNoObject.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Uses the same int code as the value accessors above, but marshals as IUnknown instead of
        /// VARIANT, so what passes is a COM object reference.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[global::System.Runtime.InteropServices.InAttribute()] int code]
        {
            // A null interface pointer comes back as null; anything else is a runtime-callable
            // wrapper for the caller to cast.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // A plain managed object given here is exposed to the component through a COM-callable
            // wrapper that the runtime builds.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// Each read goes to the component, like SignaledForDelete below; no value is cached in the
        /// class.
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
        /// Marked hidden only, not restricted as ObjType and the code-keyed members are.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.TypeLibFunc(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | global::System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
