/*
 * Exposes a COM vehicle coclass through its own interface and IFenreNoObject. `new` activates the
 * coclass registered under the GUID. Each member is an extern runtime stub with no managed body.
 * The __InternalValue accessors are its only public members. IFenreNoObject members are explicit
 * implementations, so callers must cast to that interface to use them.
 */
namespace FenbeVo {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImportAttribute()]
    [GuidAttribute("B4640B7A-3926-44C0-B160-014A56697C95")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class SelsaBexCfgRVehicleClass : ISelsaBexCfgRVehicle, SelsaBexCfgRVehicle, ISelsaBexCfgRelated, IFenreNoObject {
        
        /// <summary>
        /// Returns a VARIANT chosen by code. Getter and setter share DispId 10 to form one
        /// parameterised COM property, hidden and restricted by the TypeLibFunc flags.
        /// </summary>
        [DispIdAttribute(10)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        [TypeLibFuncAttribute(((System.Int16)0x441))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object get___InternalValue([InAttribute()] int code);
        
        /// <summary>
        /// The value goes out as a VARIANT; no managed check ties it to the code.
        /// </summary>
        [DispIdAttribute(10)]
        [TypeLibFuncAttribute(((System.Int16)0x441))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set___InternalValue([InAttribute()] int code, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The COM BSTR is turned into a managed string.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern string FenbeVo.IFenreNoObject.Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.UOID {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Apart from the code indexer, PC_ID is the only IFenreNoObject member here with a setter.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// The default COM DATE to DateTime conversion applies here and to DateModified, since no
        /// MarshalAs is given.
        /// </summary>
        extern System.DateTime FenbeVo.IFenreNoObject.DateCreated {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern System.DateTime FenbeVo.IFenreNoObject.DateModified {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short FenbeVo.IFenreNoObject.DataVersion {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Flagged restricted and hidden, as __InternalValue is.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType {
            [TypeLibFuncAttribute(((System.Int16)0x441))]
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Values pass as IUnknown object pointers rather than VARIANTs, so this indexer carries
        /// object references.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[InAttribute()] int code] {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFuncAttribute(((System.Int16)0x441))]
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            // A managed object assigned here reaches COM through a callable wrapper.
            [TypeLibFuncAttribute(((System.Int16)0x441))]
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        
        /// <summary>
        /// Marshalled by default as a VARIANT_BOOL and converted to bool.
        /// </summary>
        extern bool FenbeVo.IFenreNoObject.IsValid {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool FenbeVo.IFenreNoObject.SignaledForDelete {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Hidden and non-browsable, but not restricted like ObjType.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [TypeLibFuncAttribute(((System.Int16)0x440))]
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}
