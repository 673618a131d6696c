/*
 * Declares managed wrappers for four COM classes: SelsaBexCfgRImplementClass,
 * SelsaBexCfgRMemoClass, SelsaBexCfgRMemoCollClass and SelsaBexCfgROperConfigClass. .NET code can
 * create and call them like ordinary objects. Each class is marked for COM import with a fixed
 * class GUID, so `new` on it asks COM to create the native object. Every member is an extern
 * InternalCall whose body the runtime supplies by forwarding the call to the matching COM method,
 * converting arguments and results on the way. Shared record properties such as Name, UOID and
 * PC_ID are explicit interface implementations, so callers cast to the interface first. Indexed
 * properties, which C# cannot declare, appear as get_/set_ methods sharing one DispId.
 */
namespace FenbeVo {
    /// <summary>
    /// The GUID is the class identifier handed to COM when this class is constructed, so changing
    /// it would make `new` create a different native class or fail. ClassInterfaceType.None stops
    /// the runtime from generating a class interface. COM and late-bound callers therefore see only
    /// the interfaces listed here, including both ISelsaBexCfgRImplement2 and
    /// ISelsaBexCfgRImplement.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2CFBBFCB-348D-4DEC-93E5-61EC2C3011BA")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexCfgRImplementClass : FenbeVo.ISelsaBexCfgRImplement2, FenbeVo.SelsaBexCfgRImplement, FenbeVo.ISelsaBexCfgRImplement, FenbeVo.ISelsaBexCfgRelated, FenbeVo.IFenreNoObject {
        
        /// <summary>
        /// Reads a value selected by an integer code. MarshalAs Struct makes the native result a
        /// VARIANT, which the runtime converts to a boxed managed value, so callers must check or
        /// cast its runtime type. SpecialName plus DispId 10, shared with set___InternalValue,
        /// marks the two methods as the get and put accessors of one indexed property. The
        /// TypeLibFunc flags hide it from object browsers and restrict it from scripting clients.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.InAttribute()] int code);
        
        /// <summary>
        /// Writes the value for a code as a VARIANT, the counterpart of get___InternalValue under
        /// the same DispId. The code comes first and the value last, the order COM uses for
        /// property-put accessors, so the arguments must not be swapped. A null pVal is marshaled
        /// as an empty VARIANT rather than rejected by the wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.InAttribute()] int code, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Per-segment read-only indexed property; no setter is declared, so segment geometry
        /// cannot be changed through this class. segIndex is a 16-bit short passed through
        /// unchanged. Which index values are accepted, and what happens outside them, is decided by
        /// the COM object. NumberOfSegments on ISelsaBexCfgRImplement reports the count to iterate
        /// against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern double get_SegmentWidth([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Follows the same per-segment pattern as get_SegmentWidth under its own DispId. Reading
        /// width and the X, Y and height offsets for one segment takes four separate COM calls,
        /// whereas get_SegmentStruct returns a whole segment value in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern double get_SegmentXOffset([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Same per-segment read-only accessor shape as get_SegmentXOffset, returning a double for
        /// the given segIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern double get_SegmentYOffset([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Last of the per-segment double accessors; like the others it has no matching setter in
        /// this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern double get_SegmentHeightOffset([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Returns a short per segment, the same integer type the section accessors below take,
        /// unlike the double-valued segment accessors above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern short get_SegmentSectionNum([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Returns a value-type struct, so the caller receives a copy. Changing its fields
        /// afterwards does not change the COM object, and a fresh call is needed to see new data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern FenbeVo.SelsaBexImplementSegmentStruct get_SegmentStruct([System.Runtime.InteropServices.InAttribute()] short segIndex);
        
        /// <summary>
        /// Per-section counterpart of get_SegmentStruct, keyed by sectionIndex instead of segIndex.
        /// The result is likewise a copy of the struct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern FenbeVo.SelsaBexImplementSectionStruct get_SectionStruct([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Per-section read-only short. It and the section double accessors below take
        /// sectionIndex, with NumberOfSections giving the count to iterate against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern short get_SectionNumSegments([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Per-section read-only double, one COM call per section and value, keyed the same way as
        /// get_SectionNumSegments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern double get_SectionWidth([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Section X offset, same shape as get_SectionWidth.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern double get_SectionXOffset([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Section Y offset, same shape as get_SectionWidth.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern double get_SectionYOffset([System.Runtime.InteropServices.InAttribute()] short sectionIndex);
        
        /// <summary>
        /// Explicit implementation, reachable only through an ISelsaBexCfgRImplement reference. The
        /// BStr marshaling copies the native BSTR into a managed string, so the string holds no
        /// link back to the COM object. A separate Name for IFenreNoObject is declared further down
        /// because each explicit implementation binds to one interface's method slot.
        /// </summary>
        extern string FenbeVo.ISelsaBexCfgRImplement.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.ISelsaBexCfgRImplement.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only int identifier; the memo collection's IsMemoInColl takes a value of this same
        /// int kind to look entries up.
        /// </summary>
        extern int FenbeVo.ISelsaBexCfgRImplement.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The only member in this shared group with a setter. The InAttribute on the value marks
        /// it as flowing into the COM object only.
        /// </summary>
        extern int FenbeVo.ISelsaBexCfgRImplement.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The runtime converts the COM date value to System.DateTime; no time-zone adjustment is
        /// done by the wrapper.
        /// </summary>
        extern System.DateTime FenbeVo.ISelsaBexCfgRImplement.DateCreated {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern System.DateTime FenbeVo.ISelsaBexCfgRImplement.DateModified {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern short FenbeVo.ISelsaBexCfgRImplement.DataVersion {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hidden and restricted from browsers and scripting, like the InternalValue pair, but
        /// still callable from C# through the interface.
        /// </summary>
        extern int FenbeVo.ISelsaBexCfgRImplement.ObjType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        
        /// <summary>
        /// Indexer keyed by an int code like get___InternalValue, but values cross as IUnknown
        /// interface pointers rather than VARIANTs. The getter yields a COM object wrapper or null,
        /// and the setter expects an object that can be exposed to COM as an interface pointer.
        /// Boxed numbers or strings read through get___InternalValue are therefore not
        /// interchangeable with this indexer.
        /// </summary>
        extern object FenbeVo.ISelsaBexCfgRImplement.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }
        
        /// <summary>
        /// bool here is marshaled by COM interop as a VARIANT_BOOL, which the runtime maps to true
        /// or false.
        /// </summary>
        extern bool FenbeVo.ISelsaBexCfgRImplement.IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern bool FenbeVo.ISelsaBexCfgRImplement.SignaledForDelete {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Carries FHidden and FNonBrowsable but not FRestricted. So unlike ObjType and the indexer
        /// it stays callable from scripting clients, only hidden from browsers.
        /// </summary>
        extern byte FenbeVo.ISelsaBexCfgRImplement.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        
        /// <summary>
        /// Enum results cross as their underlying integer. A value the native side returns that
        /// matches no member of SelsaBexCfgRelatedType still arrives unchanged, so switches over it
        /// need a default branch. The same holds for the other enum-typed properties that follow.
        /// </summary>
        extern FenbeVo.SelsaBexCfgRelatedType FenbeVo.ISelsaBexCfgRImplement.ConfigRelatedType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern FenbeVo.SelsaBexImplementClassType FenbeVo.ISelsaBexCfgRImplement.ImplementClass {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern FenbeVo.SelsaBexAttachmentMethodType FenbeVo.ISelsaBexCfgRImplement.AttachmentMethod {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern FenbeVo.SelsaBexVehicleClassType FenbeVo.ISelsaBexCfgRImplement.CompatibleVehicleClass {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern FenbeVo.SelsaBexSwathType FenbeVo.ISelsaBexCfgRImplement.SwathType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int FenbeVo.ISelsaBexCfgRImplement.VehicleLockUOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Segment count as a short, the bound to iterate segIndex against when calling the
        /// per-segment accessors above.
        /// </summary>
        extern short FenbeVo.ISelsaBexCfgRImplement.NumberOfSegments {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern string FenbeVo.ISelsaBexCfgRImplement.Make {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.ISelsaBexCfgRImplement.Model {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Section count as a short, the bound for the sectionIndex accessors above.
        /// </summary>
        extern short FenbeVo.ISelsaBexCfgRImplement.NumberOfSections {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only double. This and RearHitchYOffset are single values, not indexed per segment
        /// or section.
        /// </summary>
        extern double FenbeVo.ISelsaBexCfgRImplement.RearHitchXOffset {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern double FenbeVo.ISelsaBexCfgRImplement.RearHitchYOffset {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Second explicit Name, bound to IFenreNoObject. A variable typed IFenreNoObject calls
        /// this one, a variable typed ISelsaBexCfgRImplement calls the one above, and the class
        /// type exposes neither without a cast.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.IFenreNoObject.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Settable PC_ID through IFenreNoObject. Being a separate explicit implementation, it
        /// calls that interface's own COM method rather than the ISelsaBexCfgRImplement one.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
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
        /// Same IUnknown-based indexer shape as the ISelsaBexCfgRImplement one, bound to
        /// IFenreNoObject so it applies to any object viewed through that interface.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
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
        
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
    
    /// <summary>
    /// Wrapper for a second COM class with its own GUID, so `new SelsaBexCfgRMemoClass()` creates a
    /// different native object than the implement class. Its body declares only the InternalValue
    /// pair and the IFenreNoObject record properties. Instances are also what get_Entry and
    /// IsMemoInColl on the memo collection hand back, typed as SelsaBexCfgRMemo.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("27D7EEB4-3E8F-4BAF-924C-332B69E3F980")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexCfgRMemoClass : FenbeVo.ISelsaBexCfgRMemo, FenbeVo.SelsaBexCfgRMemo, FenbeVo.ISelsaBexCfgRelated, FenbeVo.IFenreNoObject {
        
        /// <summary>
        /// VARIANT-based read by code, with the same attributes as on SelsaBexCfgRImplementClass.
        /// Reusing DispId 10 is valid because dispatch identifiers only have to be unique within
        /// one interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.InAttribute()] int code);
        
        /// <summary>
        /// Put accessor paired with get___InternalValue under DispId 10; pVal is converted to a
        /// VARIANT and comes after the code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.InAttribute()] int code, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Reached only through an IFenreNoObject reference, with the BSTR copied into a managed
        /// string.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.IFenreNoObject.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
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
        /// IUnknown-based indexer as on the implement class; code selects the entry and values
        /// cross as COM interface pointers.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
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
        
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
    
    /// <summary>
    /// Implements System.Collections.IEnumerable, so a C# foreach over an instance goes through
    /// GetEnumerator below. Each element comes back as object and must be cast, for example to
    /// SelsaBexCfgRMemo.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("37C0CDA6-288F-472A-A8AB-3835D9A3E22A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexCfgRMemoCollClass : FenbeVo.ISelsaBexCfgRMemoColl, FenbeVo.SelsaBexCfgRMemoColl, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM identifier for a new enumerator. The custom marshaler
        /// wraps the IEnumVARIANT returned by COM in a managed IEnumerator, so MoveNext and Current
        /// become COM calls on that enumerator. FRestricted hides it from scripting, which reaches
        /// enumeration by its DispId instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Read-only indexed access by an int position, returning the entry as a COM interface
        /// wrapped for .NET. The accepted Index range is enforced by the COM object, not by this
        /// wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FenbeVo.SelsaBexCfgRMemo get_Entry([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Looks an entry up by its int UOID and reports the outcome as the bool result. foundObj
        /// is [In, Out] ref, so the caller's current value is sent and whatever the COM side writes
        /// is copied back. C# requires the variable to be assigned before the call, typically to
        /// null. Test the returned bool before using foundObj rather than relying on its value when
        /// nothing is found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern bool IsMemoInColl([System.Runtime.InteropServices.InAttribute()] int UOID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref FenbeVo.SelsaBexCfgRMemo foundObj);
    }
    
    /// <summary>
    /// Wrapper for the operating-configuration COM class, with its own GUID. It pairs indexed
    /// equipment-config slots, settable here, with calculation methods that look a configuration up
    /// by UOID and return vehicle offsets.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("373EB761-3C00-4A69-B8FF-EDD10853B3FC")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexCfgROperConfigClass : FenbeVo.ISelsaBexCfgROperConfig, FenbeVo.SelsaBexCfgROperConfig, FenbeVo.ISelsaBexCfgRelated, FenbeVo.IFenreNoObject {
        
        /// <summary>
        /// VARIANT-based read by code; DispId 10 again, unique only within this class's interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.InAttribute()] int code);
        
        /// <summary>
        /// Put accessor for the same code-keyed VARIANT values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.InAttribute()] int code, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Indexed read of an int UOID stored in slot Index. The slot index is a short while the
        /// stored value is an int, so the two must not be confused. The get and set share DispId 30
        /// as the two halves of one property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int get_EquipConfigUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Stores an int UOID into slot Index; the value comes after the index, as COM property-put
        /// requires.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void set_EquipConfigUOID([System.Runtime.InteropServices.InAttribute()] short Index, [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        /// <summary>
        /// Second per-slot int property under DispId 31. It is read and written by the same short
        /// Index as get_EquipConfigUOID, so a caller filling a slot sets both through one index
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern int get_EquipConfigConnectionUOID([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Put half of DispId 31, writing the int for slot Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern void set_EquipConfigConnectionUOID([System.Runtime.InteropServices.InAttribute()] short Index, [System.Runtime.InteropServices.InAttribute()] int pVal);
        
        /// <summary>
        /// Per-slot enum property under DispId 32, using the SelsaBexCfgRelatedType enum that
        /// ISelsaBexCfgRImplement also returns as ConfigRelatedType. Values outside the enum's
        /// members still arrive unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern FenbeVo.SelsaBexCfgRelatedType get_EquipConfigType([System.Runtime.InteropServices.InAttribute()] short Index);
        
        /// <summary>
        /// Writes the enum for slot Index. It is marshaled as its underlying integer, so an
        /// out-of-range enum value is passed through rather than stopped here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void set_EquipConfigType([System.Runtime.InteropServices.InAttribute()] short Index, [System.Runtime.InteropServices.InAttribute()] FenbeVo.SelsaBexCfgRelatedType pVal);
        
        /// <summary>
        /// Takes the int UOID, the kind of value stored with set_EquipConfigUOID, not the short
        /// slot Index. vehicleOffsets is [In, Out] ref on a value type, so the struct is copied
        /// into the call and the COM result is copied back into the caller's variable after return.
        /// The caller must pass an assigned variable, for example `var o = new
        /// SelsaBexOffsetsStruct();`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void CalculateVehicleOffsetsForEquipConfig([System.Runtime.InteropServices.InAttribute()] int EquipConfigUOID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref FenbeVo.SelsaBexOffsetsStruct vehicleOffsets);
        
        /// <summary>
        /// Returns one double for the config with the given UOID. Calling this together with the Y
        /// and height methods costs three COM calls, whereas CalculateVehicleOffsetsForEquipConfig
        /// fills a struct in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern double CalculateVehicleXOffsetForEquipConfig([System.Runtime.InteropServices.InAttribute()] int EquipConfigUOID);
        
        /// <summary>
        /// Same UOID-keyed shape as CalculateVehicleXOffsetForEquipConfig, returning a single
        /// double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern double CalculateVehicleYOffsetForEquipConfig([System.Runtime.InteropServices.InAttribute()] int EquipConfigUOID);
        
        /// <summary>
        /// Same UOID-keyed shape, returning a single double; it sits beside the X and Y methods as
        /// the third single-value counterpart to CalculateVehicleOffsetsForEquipConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern double CalculateVehicleHeightOffsetForEquipConfig([System.Runtime.InteropServices.InAttribute()] int EquipConfigUOID);
        
        /// <summary>
        /// Reached only through an IFenreNoObject reference; the BSTR is copied into a managed
        /// string.
        /// </summary>
        extern string FenbeVo.IFenreNoObject.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern string FenbeVo.IFenreNoObject.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        extern int FenbeVo.IFenreNoObject.UOID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Settable PC_ID for this class, with the value flowing into the COM object only.
        /// </summary>
        extern int FenbeVo.IFenreNoObject.PC_ID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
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
        /// IUnknown-based indexer keyed by an int code, like on the other two record classes.
        /// </summary>
        extern object FenbeVo.IFenreNoObject.this[[System.Runtime.InteropServices.InAttribute()] int code] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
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
        /// Hidden and non-browsable but not restricted, unlike ObjType and the indexer in this
        /// class.
        /// </summary>
        extern byte FenbeVo.IFenreNoObject.HeaderFlags {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
