/*
 * Wraps the CH variant of a COM controller object. Instances are created by CLSID, and every
 * member is an extern InternalCall stub whose call the runtime marshals to the COM object. Callers
 * can read or write VARIANT values by integer code through __InternalValue and read a double with
 * SpeedCalValue. Identity, timestamps and status come from the explicitly implemented
 * IFenreNoObject members after a cast. Because it implements ISelsaBexCfgRController, it matches
 * the type that the controller collection's get_Entry returns.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Value 0 is ClassInterfaceType.None, so no class interface is generated; the Guid is the
    /// CLSID for activation.
    /// </summary>
    [ClassInterface((short)0), Guid("3E5D49F5-6DCD-43A6-8981-4B08298A1033")]
    [ComImport]
    public class SelsaBexCfgRControllerCHClass : ISelsaBexCfgRControllerCH, SelsaBexCfgRControllerCH, ISelsaBexCfgRController, ISelsaBexCfgRelated, IFenreNoObject
    {
        /// <summary>
        /// Get and set both use DispId 10, which makes them one indexed property to IDispatch
        /// callers; 0x441 combines restricted, hidden and nonbrowsable.
        /// </summary>
        [TypeLibFunc((short)0x441)]
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual  extern object  get___InternalValue([In] int code);
        /// <summary>
        /// UnmanagedType.Struct sends pVal as a VARIANT, converting boxed primitives, strings or
        /// COM objects by the standard VARIANT rules.
        /// </summary>
        [TypeLibFunc((short)0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual  extern void  set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// calIndex is a 16-bit short, so callers holding an int must cast it explicitly; DispId
        /// 0x1a is shared with the other controller classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1a)]
        public virtual  extern double  get_SpeedCalValue([In] short calIndex);

        #region IFenreNoObject Members

        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// PC_ID has a setter, so together with the indexer it is one of two writable
        /// IFenreNoObject members here.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// COM DATE values are converted to DateTime by the marshaler.
        /// </summary>
        extern DateTime IFenreNoObject.DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern DateTime IFenreNoObject.DateModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.ObjType
        {
            [TypeLibFunc((short)0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The indexer marshals through IUnknown rather than VARIANT, so it expects COM object
        /// references.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [TypeLibFunc((short)0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [TypeLibFunc((short)0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.IUnknown)]
            set;
        }

        extern bool IFenreNoObject.IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// 0x440 sets hidden and nonbrowsable without the restricted flag.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [TypeLibFunc((short)0x440)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        #endregion
    }
}
