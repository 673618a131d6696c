/*
 * Lets managed code create and call three kinds of equipment configuration objects that live in
 * COM servers; each class carries its own CLSID in a GuidAttribute, and constructing one with new
 * asks COM to activate that CLSID. Every method and accessor is extern with InternalCall and has
 * no managed body, so each call crosses the interop boundary to the COM object, with arguments
 * converted as the MarshalAs and In attributes direct. All three classes declare the same members:
 * an internal value keyed by an int code, a per-index flag byte, section and segment availability
 * tests, and the IFenreNoObject header properties. The classes differ only in CLSID and in the
 * specific interface pair each implements. No fields are declared, so values are not kept on the
 * managed side and each read asks the COM object again.
 */
namespace FenbeVo {
    
    
    /// <summary>
    /// Binds this type to the COM class whose CLSID is in the GuidAttribute below, so new
    /// SelsaBexCfgREquipConfigGHClass() makes the runtime activate that CLSID and wrap the result.
    /// ClassInterfaceType.None means no extra class interface is exposed, so only the listed
    /// interfaces are reachable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("B8A4E817-F50B-4ADA-BB65-5297BAD1C370")]
    public class SelsaBexCfgREquipConfigGHClass : FenbeVo.ISelsaBexCfgREquipConfigGH, FenbeVo.SelsaBexCfgREquipConfigGH, FenbeVo.ISelsaBexCfgREquipConfig, FenbeVo.ISelsaBexCfgRelated, FenbeVo.IFenreNoObject {
        
        /// <summary>
        /// Getter half of a dispatch property that shares DispId 10 with set___InternalValue below;
        /// the int code picks which value is read. The result comes back as a VARIANT
        /// (UnmanagedType.Struct on object) and is unboxed into whatever managed type it held, so a
        /// VT_I4 arrives as a boxed int and a VT_BSTR as a string. The TypeLibFunc flags mark it
        /// restricted and hide it from object browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.InAttribute()] int code);
        
        /// <summary>
        /// Put half of DispId 10: the same int code addresses the slot, and pVal is packed into a
        /// VARIANT according to its runtime type, so passing 5 sends VT_I4 and passing "x" sends
        /// VT_BSTR. Both parameters are marked In, so nothing is copied back into the caller's
        /// arguments after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.InAttribute()] int code, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Read-only indexed accessor (DispId 28, no setter declared) that returns one unsigned
        /// byte, 0 to 255. Index is a 16-bit short, so a caller holding an int must cast it, and in
        /// an unchecked context 40000 wraps to -25536 before it reaches the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Availability test for one section under DispId 36; the bool return crosses COM as a
        /// VARIANT_BOOL, the default for bool in COM interop methods, and is turned into true or
        /// false on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern bool get_SectionAvailable([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Same shape as get_SectionAvailable but under DispId 37 with its own segIndex argument;
        /// nothing in this code ties a segment index to a section index, so neither can be derived
        /// from the other here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern bool get_SegmentAvailable([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Explicit implementation of IFenreNoObject.Name, so it can only be called through an
        /// interface-typed reference, e.g. ((FenbeVo.IFenreNoObject)cfg).Name; the runtime converts
        /// the BSTR returned by the COM side into a managed string.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only text property marshalled the same way as Name, from a BSTR into a managed
        /// string; no setter is declared, so it cannot be changed through this class.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only int identifier; each read is a fresh call across the interop boundary, so a
        /// caller reading it in a tight loop can keep it in a local.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Apart from the indexer, this is the only IFenreNoObject member here with a setter, so
        /// PC_ID is the one header value that managed code can assign directly.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Marked In, the new value flows only to the COM object; no managed field stores it,
            // so a later get reads it back from the COM side.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Returned as an OLE Automation DATE, the default marshalling for DateTime in COM interop:
        /// a double whose whole part counts days and whose fraction is the time of day, so a
        /// fraction of 0.25 becomes 06:00.
        /// </summary>
        extern System.DateTime FenbeVo.IFenreNoObject.DateCreated {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Converted from a DATE the same way as DateCreated; with no setter declared, managed
        /// callers can only read it.
        /// </summary>
        extern System.DateTime FenbeVo.IFenreNoObject.DateModified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A 16-bit signed version number, so it ranges from -32768 to 32767 and widens to int
        /// without loss.
        /// </summary>
        extern short FenbeVo.IFenreNoObject.DataVersion {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hidden and restricted int type tag; the flags only keep it out of object browsers, and
        /// it can still be called through the interface.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.ObjType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        
        /// <summary>
        /// Keyed by an int code like get___InternalValue, but values travel as IUnknown interface
        /// pointers instead of VARIANTs, so each value crosses as an object reference rather than
        /// as a VARIANT-packed number or string.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // A managed object assigned here is handed over as IUnknown; for an object that is not
            // already a COM wrapper, the runtime exposes it through a COM callable wrapper before
            // the call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }
        
        /// <summary>
        /// Read-only validity flag, marshalled as a VARIANT_BOOL like get_SectionAvailable.
        /// </summary>
        extern bool FenbeVo.IFenreNoObject.IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only flag supplied by the COM object; no member in this class sets it.
        /// </summary>
        extern bool FenbeVo.IFenreNoObject.SignaledForDelete {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// One unsigned byte of header flags, hidden and non-browsable but, unlike ObjType and the
        /// indexer, not marked restricted.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
    
    /// <summary>
    /// Second COM class, with its own CLSID and the ISelsaBexCfgREquipConfigSV2 interface pair.
    /// Like the other two classes it also implements ISelsaBexCfgREquipConfig, ISelsaBexCfgRelated
    /// and IFenreNoObject, so code typed against those shared interfaces can hold an instance of
    /// any of the three.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("CB0A9A39-D623-4BF7-8F19-E1889C3EBC45")]
    public class SelsaBexCfgREquipConfigSV2Class : FenbeVo.ISelsaBexCfgREquipConfigSV2, FenbeVo.SelsaBexCfgREquipConfigSV2, FenbeVo.ISelsaBexCfgREquipConfig, FenbeVo.ISelsaBexCfgRelated, FenbeVo.IFenreNoObject {
        
        /// <summary>
        /// Reads the VARIANT-typed value for code under DispId 10; the VARIANT type decides the
        /// managed type, so check the returned object's type before casting, because a wrong cast
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.InAttribute()] int code);
        
        /// <summary>
        /// Writes the value for code; the VARIANT type is taken from pVal's runtime type, so a
        /// boxed short 3 is sent as VT_I2 and a boxed int 3 as VT_I4, and the boxed type the caller
        /// chooses decides what is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.InAttribute()] int code, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Returns the byte at Index; no managed check runs before the call, so negative shorts are
        /// passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// DispId 36 availability test; because sectionIndex is a short, a constant such as 2
        /// converts implicitly, while an int variable needs an explicit cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern bool get_SectionAvailable([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// DispId 37 availability test for a segment index, answered by the COM object on every
        /// call without managed caching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern bool get_SegmentAvailable([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        extern string FenbeVo.IFenreNoObject.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.IFenreNoObject.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter and setter are separate extern accessors, so a read right after a write goes back
        /// to the COM object for the value.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Converted from an OLE DATE, so a DATE of 2.5 becomes two days and twelve hours after the
        /// DATE base.
        /// </summary>
        extern System.DateTime FenbeVo.IFenreNoObject.DateCreated {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern System.DateTime FenbeVo.IFenreNoObject.DateModified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern short FenbeVo.IFenreNoObject.DataVersion {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.ObjType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        
        /// <summary>
        /// On get, a COM object returned as IUnknown reaches managed code as a runtime callable
        /// wrapper that can be cast to the COM interfaces it supports.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }
        
        extern bool FenbeVo.IFenreNoObject.IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern bool FenbeVo.IFenreNoObject.SignaledForDelete {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read once per access as a single byte, 0 to 255, with no conversion beyond copying it.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
    
    /// <summary>
    /// Third COM class, with the same members as the GH and SV2 classes but bound to its own CLSID
    /// and the ISelsaBexCfgREquipConfigSV interface pair; creating it with new activates that CLSID
    /// and not either of the other two.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("59002001-0954-45E2-B235-4A1278F9DF42")]
    public class SelsaBexCfgREquipConfigSVClass : FenbeVo.ISelsaBexCfgREquipConfigSV, FenbeVo.SelsaBexCfgREquipConfigSV, FenbeVo.ISelsaBexCfgREquipConfig, FenbeVo.ISelsaBexCfgRelated, FenbeVo.IFenreNoObject {
        
        /// <summary>
        /// DispId 10 getter; code is a full 32-bit int, so unlike the short index arguments below
        /// it accepts values up to 2147483647 without a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.InAttribute()] int code);
        
        /// <summary>
        /// DispId 10 setter; a null pVal is marshalled as an empty VARIANT (VT_EMPTY) rather than
        /// being refused on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.InAttribute()] int code, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Same byte accessor under DispId 28; the byte return maps directly onto an unsigned 8-bit
        /// COM value, so no widening or sign change happens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Section availability under DispId 36, returned as a VARIANT_BOOL and converted to a
        /// managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern bool get_SectionAvailable([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Segment availability under DispId 37; its short segIndex has the same -32768 to 32767
        /// range as the section index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern bool get_SegmentAvailable([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Reachable only through an IFenreNoObject reference, because the implementation is
        /// explicit; a plain SelsaBexCfgREquipConfigSVClass variable does not show Name.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.IFenreNoObject.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The one header value with a setter besides the indexer; both accessors call straight
        /// into the COM object.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DateTime values come from OLE DATE doubles, where the fractional part gives the time of
        /// day.
        /// </summary>
        extern System.DateTime FenbeVo.IFenreNoObject.DateCreated {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern System.DateTime FenbeVo.IFenreNoObject.DateModified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern short FenbeVo.IFenreNoObject.DataVersion {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.ObjType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        
        /// <summary>
        /// Both accessors use the int code and IUnknown marshalling, so values set here are COM
        /// object references and not VARIANTs.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }
        
        /// <summary>
        /// Validity flag returned as a VARIANT_BOOL and read fresh on every access.
        /// </summary>
        extern bool FenbeVo.IFenreNoObject.IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here; the value can only be read through this class.
        /// </summary>
        extern bool FenbeVo.IFenreNoObject.SignaledForDelete {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hidden, non-browsable header byte, read directly from the COM object on each access.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
