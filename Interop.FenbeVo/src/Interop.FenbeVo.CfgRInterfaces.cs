/*
 * Declares managed views of unmanaged COM interfaces for calibration, container, controller and
 * equipment-configuration objects and their collections, so .NET code can call those objects
 * through runtime callable wrappers. Each collection interface offers enumeration, positional
 * access through get_Entry, and a lookup by int UOID that returns a bool and writes the match into
 * a by-reference argument. The item interfaces share an int-keyed VARIANT property on dispatch id
 * 10, and the controller and equipment-configuration families add getters keyed by 16-bit indices.
 * Derived interfaces repeat inherited members with new, because a ComImport interface binds its
 * methods to vtable slots by its own declaration order. No method has a managed body: every call
 * crosses into the COM object, and a failing HRESULT is raised as an exception.
 */
namespace FenbeVo
{
    /// <summary>
    /// The Guid must equal the unmanaged interface ID, because casting a COM object to this type
    /// makes the runtime call QueryInterface with it, and the cast throws InvalidCastException if
    /// the object refuses. TypeLibType 4160 is 4096 + 64, the FDispatchable and FDual flags, so the
    /// interface is dual and early-bound calls go through its vtable. Every interface here carries
    /// the same value.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("B69E97B5-1237-484D-8875-9CC3C6E5EE7E")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRCalibrationColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Redeclared with new so that foreach over the collection uses the COM enumerator rather
        /// than a managed one. Dispatch id -4 is the standard DISPID_NEWENUM, and
        /// EnumeratorToEnumVariantMarshaler wraps the returned IEnumVARIANT as an IEnumerator whose
        /// Current values are the items as objects. TypeLibFunc 1 is FRestricted, which keeps the
        /// member out of scripting clients' view.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName marks this as the getter of an indexed Entry property, which C# cannot
        /// declare, so callers write get_Entry(i). The index is passed unchanged. The COM object
        /// decides whether it counts from zero or one and what an out-of-range value does, and a
        /// failure HRESULT arrives as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        ISelsaBexCfgRCalibration get_Entry([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// Searches by an int UOID rather than by position. The bool return travels as a
        /// VARIANT_BOOL, and foundCalObj is marshalled in both directions as an interface pointer.
        /// The caller must therefore pass an assignable variable, which afterwards holds whatever
        /// object the COM side wrote back into it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCalibrationInColl([System.Runtime.InteropServices.In] int UOID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
            ref ISelsaBexCfgRCalibration foundCalObj);
    }
    /// <summary>
    /// Calibration variant whose only own members are the internal value accessors. The runtime
    /// reaches it only through QueryInterface on this Guid, so an object that does not implement it
    /// fails the cast even when it implements ISelsaBexCfgRCalibration.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("281B9F8B-DB4E-4D4C-BE25-1EAEB9A4F82F")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRCalibrationGH : ISelsaBexCfgRCalibration
    {
        /// <summary>
        /// Getter of a property keyed by an int code. TypeLibFunc 1089 is 1024 + 64 + 1, the
        /// FNonBrowsable, FHidden and FRestricted flags, so browsers and scripting clients do not
        /// list it. The VARIANT result is converted according to its variant type, for example
        /// VT_I4 to a boxed int and VT_BSTR to a string, so callers must cast it to the type they
        /// expect.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get___InternalValue([System.Runtime.InteropServices.In] int code);
        /// <summary>
        /// Shares dispatch id 10 with the getter because both are accessors of one property. The
        /// variant type sent is chosen from pVal's runtime type: a boxed int goes as VT_I4, a
        /// double as VT_R8, a string as VT_BSTR and null as VT_EMPTY. The managed type chosen here
        /// therefore decides what the COM object receives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }
    /// <summary>
    /// Container item interface. Although it inherits from ISelsaBexCfgRelated, it repeats the
    /// internal value accessors with new. The runtime does not lay out base interface methods in a
    /// derived ComImport interface, so each member must be declared here, in the order of the
    /// unmanaged vtable.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("C22F6116-A32B-4DE6-9B48-DFE2C7ECA312")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRContainer : ISelsaBexCfgRelated
    {
        /// <summary>
        /// Hides the inherited getter that has an identical signature; calls made through an
        /// ISelsaBexCfgRContainer reference bind to this declaration's slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        /// <summary>
        /// Setter counterpart on the same dispatch id. Slot order follows declaration order, so
        /// moving this line above the getter would shift its vtable slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }
    /// <summary>
    /// Container collection with the same three-member layout as the calibration collection:
    /// enumerator, positional getter, then UOID lookup.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("257D6A4F-BF76-4499-BCBD-23A2F4899E69")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRContainerColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same COM enumeration hook as the other collections, so foreach works on this interface
        /// directly.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Typed as SelsaBexCfgRContainer rather than ISelsaBexCfgRContainer, unlike the other
        /// collections. The returned pointer is still marshalled as an interface and wrapped for
        /// that declared type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        SelsaBexCfgRContainer get_Entry([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// UOID lookup whose by-reference foundObj uses the same SelsaBexCfgRContainer type as
        /// get_Entry; both its incoming and its outgoing values cross the boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsContainerInColl([System.Runtime.InteropServices.In] int UOID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
            ref SelsaBexCfgRContainer foundObj);
    }
    /// <summary>
    /// Base controller interface: the int-keyed internal value property plus one calibration value
    /// getter indexed by a short.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("2D0998E4-585A-44D4-8660-8B423C4129C0")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRController : ISelsaBexCfgRelated
    {
        /// <summary>
        /// Redeclared from ISelsaBexCfgRelated for slot placement. The dispatch id stays 10, so
        /// late-bound callers reach the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Getter of an indexed SpeedCalValue property. calIndex is a 16-bit short, so it can only
        /// carry -32768 to 32767, and an int argument must be cast before the call. The result is
        /// returned as a double.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        double get_SpeedCalValue([System.Runtime.InteropServices.In] short calIndex);
    }
    /// <summary>
    /// Controller variant that repeats all three ISelsaBexCfgRController members in the same order:
    /// getter, setter, then get_SpeedCalValue. The AR, CH, GH and SV controller interfaces have
    /// this same shape and differ only in their Guid, which decides the variant for which a
    /// QueryInterface succeeds.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("7D5C2F88-9C68-4A8A-936C-EFDF5342B0BD")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRControllerAR : ISelsaBexCfgRController
    {
        /// <summary>
        /// Hides the base controller getter. Dispatch id 10 is unchanged, so late-bound calls land
        /// on the same member whichever controller interface is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        /// <summary>
        /// The attributes here are in a different order from the getter's, which has no effect;
        /// only the position of the declaration sets the slot.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Declared last, matching its position in the base controller interface; swapping it with
        /// the accessors above would change which slot each call uses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new double get_SpeedCalValue([System.Runtime.InteropServices.In] short calIndex);
    }
    /// <summary>
    /// Same member layout as the AR controller interface, under its own Guid.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("DC6E86EF-07F8-4DD6-BFB4-71C93BAED7ED")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRControllerCH : ISelsaBexCfgRController
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new double get_SpeedCalValue([System.Runtime.InteropServices.In] short calIndex);
    }
    /// <summary>
    /// Controller collection whose get_Entry and UOID lookup both hand back the base
    /// ISelsaBexCfgRController type.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("FD19BED6-F043-4910-BC0C-C818259CAFAC")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRControllerColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Enumeration hook identical to the other collections; each item the enumerator yields is
        /// an object that callers cast to the controller interface they need.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the base controller interface. Casting the result to ISelsaBexCfgRControllerAR,
        /// CH, GH or SV triggers QueryInterface, and the cast throws InvalidCastException when the
        /// object does not support that variant.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISelsaBexCfgRController get_Entry([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// VARIANT_BOOL result plus an interface pointer passed in and out, as in the other
        /// collections' lookups; foundObj is typed as the base controller interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        bool IsControllerInColl([System.Runtime.InteropServices.In] int UOID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
            ref ISelsaBexCfgRController foundObj);
    }
    /// <summary>
    /// Same three-member controller layout under another Guid.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("8AC5681C-D3AE-4451-B1FD-40E32B2854F6")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRControllerGH : ISelsaBexCfgRController
    {
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new double get_SpeedCalValue([System.Runtime.InteropServices.In] short calIndex);
    }
    /// <summary>
    /// Same controller layout again; only the Guid sets it apart from the AR, CH and GH interfaces.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("4342D899-E531-408B-AAE3-D03BBE8D2B88")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgRControllerSV : ISelsaBexCfgRController
    {
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new double get_SpeedCalValue([System.Runtime.InteropServices.In] short calIndex);
    }
    /// <summary>
    /// Equipment configuration item: the code-keyed internal value property plus three getters
    /// keyed by 16-bit indices, on dispatch ids 28, 36 and 37.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("96BF3529-BF99-4CCF-8C20-F8F655FF4B01")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgREquipConfig : ISelsaBexCfgRelated
    {
        /// <summary>
        /// Redeclared from ISelsaBexCfgRelated, as in the container and controller interfaces, so
        /// that it occupies this interface's first slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Returns a single unsigned byte for a short Index. The value comes back raw, with no
        /// managed decoding, so callers do any bit tests on it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.In] short Index);
        /// <summary>
        /// Each bool result here crosses as a VARIANT_BOOL, where -1 is true and 0 is false, and
        /// the marshaler turns it into a managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(36)]
        bool get_SectionAvailable([System.Runtime.InteropServices.In] short sectionIndex);
        /// <summary>
        /// Keyed by its own segIndex; nothing in this declaration ties segment indices to the
        /// section indices used above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        bool get_SegmentAvailable([System.Runtime.InteropServices.In] short segIndex);
    }
    /// <summary>
    /// Equipment configuration variant that repeats all five ISelsaBexCfgREquipConfig members in
    /// their base order; the GH variant below has the same layout.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("FD8B192F-ED78-41CE-A995-8EE97F6EB712")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgREquipConfigAR : ISelsaBexCfgREquipConfig
    {
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Declared at the same relative position as in the base interface, after the two
        /// accessors, so that it binds to the matching slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.In] short Index);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(36)]
        new bool get_SectionAvailable([System.Runtime.InteropServices.In] short sectionIndex);
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new bool get_SegmentAvailable([System.Runtime.InteropServices.In] short segIndex);
    }
    /// <summary>
    /// Equipment configuration variant that repeats the five base members and then adds four sensor
    /// getters on dispatch ids 53 to 56, each keyed by a short sensorIndex. The sensor getters come
    /// after the inherited members, in line with COM's rule that a derived interface's vtable
    /// begins with the methods of its base.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("ACE73205-890C-4CC9-BBAD-5DF4EAF82511")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgREquipConfigCH : ISelsaBexCfgREquipConfig
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(28)]
        new byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.In] short Index);
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new bool get_SectionAvailable([System.Runtime.InteropServices.In] short sectionIndex);
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool get_SegmentAvailable([System.Runtime.InteropServices.In] short segIndex);
        /// <summary>
        /// Returns the SelsaBexEquipConfigSensorLocationType enum, marshalled as its underlying
        /// integer. A number with no named member still arrives unchanged, because a C# enum can
        /// hold any value of its underlying type, so switches over the result need a default
        /// branch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(53)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        SelsaBexEquipConfigSensorLocationType get_SensorLocationType([System.Runtime.InteropServices.In] short sensorIndex);
        /// <summary>
        /// Detector count for one sensor, returned as a 16-bit short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(54)]
        short get_SensorNumDetectors([System.Runtime.InteropServices.In] short sensorIndex);
        /// <summary>
        /// Returns a short, the same type that get_SegmentAvailable takes as its segIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(55)]
        short get_SensorSegmentIndex([System.Runtime.InteropServices.In] short sensorIndex);
        /// <summary>
        /// Returned as a VARIANT_BOOL like the availability getters, on dispatch id 56, the last of
        /// the four sensor getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(56)]
        bool get_SensorActive([System.Runtime.InteropServices.In] short sensorIndex);
    }
    /// <summary>
    /// Equipment configuration collection with the same enumerator, positional getter and UOID
    /// lookup as the other collections.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("A07A765E-8FCA-480F-BB44-8348C487DC5E")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgREquipConfigColl : System.Collections.IEnumerable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the base ISelsaBexCfgREquipConfig. A cast to the AR, CH or GH variant goes
        /// through QueryInterface and throws InvalidCastException if the object lacks that variant.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        ISelsaBexCfgREquipConfig get_Entry([System.Runtime.InteropServices.In] int Index);
        /// <summary>
        /// UOID lookup in which foundFRD is passed in and back out as an interface pointer, and the
        /// bool result is the COM object's answer for that UOID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsEquipConfigInColl([System.Runtime.InteropServices.In] int UOID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
            ref ISelsaBexCfgREquipConfig foundFRD);
    }
    /// <summary>
    /// Same five-member layout as the AR equipment configuration interface; only its Guid sets it
    /// apart.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("EDC8868F-A1C7-40C0-B226-FF0E304E0AB2")]
    [System.Runtime.InteropServices.ComImport]
    public interface ISelsaBexCfgREquipConfigGH : ISelsaBexCfgREquipConfig
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue([System.Runtime.InteropServices.In] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1089)]
        new void set___InternalValue([System.Runtime.InteropServices.In] int code, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new byte get_SwathSegmentFlagByte([System.Runtime.InteropServices.In] short Index);
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        new bool get_SectionAvailable([System.Runtime.InteropServices.In] short sectionIndex);
        /// <summary>
        /// Last slot of this interface; this variant adds no members beyond those it repeats from
        /// its base.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new bool get_SegmentAvailable([System.Runtime.InteropServices.In] short segIndex);
    }
}
