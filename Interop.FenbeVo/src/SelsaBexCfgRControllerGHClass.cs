/*
 * Wraps the GH variant of a COM controller object, activated by its CLSID. Each member is extern
 * with InternalCall, so the runtime forwards the call to COM and marshals the data. The
 * __InternalValue pair gets and sets VARIANTs keyed by an integer code, and SpeedCalValue yields a
 * double for a short index. IFenreNoObject is implemented explicitly, so its properties are
 * reached through a cast. It also implements ISelsaBexCfgRController, the type returned by the
 * controller collection.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface 0 is ClassInterfaceType.None; the Guid is the CLSID used to create the COM
    /// object.
    /// </summary>
    [Guid("8D0F113B-BF61-4483-A581-E4E56452FB07"), ClassInterface((short)0)]
    [ComImport]
    public class SelsaBexCfgRControllerGHClass : ISelsaBexCfgRControllerGH, SelsaBexCfgRControllerGH, ISelsaBexCfgRController, ISelsaBexCfgRelated, IFenreNoObject
    {
        /// <summary>
        /// DispId 10 pairs this getter with the setter below as one indexed property; 0x441
        /// combines restricted, hidden and nonbrowsable.
        /// </summary>
        [DispId(10), TypeLibFunc((short)0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual  extern object  get___InternalValue([In] int code);
        /// <summary>
        /// pVal goes across as a VARIANT because of UnmanagedType.Struct.
        /// </summary>
        [TypeLibFunc((short)0x441), DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual  extern void  set___InternalValue([In] int code, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// DispId 0x1a is the same id SpeedCalValue has on the other controller classes.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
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
        /// PC_ID is writable, as is the indexer; the other IFenreNoObject properties are read-only.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The marshaler converts the COM DATE to DateTime.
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
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
            get;
        }

        /// <summary>
        /// The indexer passes values as IUnknown, not VARIANT, so it expects COM object references.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x441)]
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

        extern byte IFenreNoObject.HeaderFlags
        {
            // 0x440 hides this getter and marks it nonbrowsable without restricting it.
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x440)]
            get;
        }

        #endregion
    }
}
