/*
 * Declares the dual COM interface ISelsaBexCfgRImplement, which extends ISelsaBexCfgRelated. It
 * offers read-only identity and timestamp properties, classification enums, and getters indexed by
 * segment or section that return widths, offsets and layout structs. Nothing here checks index
 * ranges; the COM object decides which indexes it accepts. Writes are limited to PC_ID, the
 * __Internal indexer and set___InternalValue.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order fixes the vtable slot of each call, so inserting or reordering members would
    /// send calls to the wrong slots.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("97FC4D0A-D1AC-44EE-BDE6-EB335B7DB1CF"), ComImport]
    public interface ISelsaBexCfgRImplement : ISelsaBexCfgRelated
    {
        [DispId(1)]
        string Name { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Description { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int UOID { [DispId(3)] get; }
        /// <summary>
        /// PC_ID is the only writable named property here; its get and set share DispId 4.
        /// </summary>
        [DispId(4)]
        int PC_ID { [DispId(4)] get; [param: In] [DispId(4)] set; }
        /// <summary>
        /// COM DATE values arrive as DateTime through standard interop marshaling, as do those of
        /// DateModified below.
        /// </summary>
        [DispId(5)]
        DateTime DateCreated { [DispId(5)] get; }
        [DispId(6)]
        DateTime DateModified { [DispId(6)] get; }
        [DispId(7)]
        short DataVersion { [DispId(7)] get; }
        [DispId(8)]
        int ObjType { [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(8)] get; }
        /// <summary>
        /// IndexerName gives this indexer the metadata name __Internal. It carries objects as
        /// IUnknown pointers under DispId 9, separate from the VARIANT-typed accessors at DispId
        /// 10.
        /// </summary>
        [DispId(9), IndexerName("__Internal")]
        object this[[In] int code] { [DispId(9), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(9)] [param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
        /// <summary>
        /// The get and set below share DispId 10, forming one hidden indexed property keyed by an
        /// int code, with values passed as VARIANT.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get___InternalValue([In] int code);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [DispId(10), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(11)]
        bool IsValid { [DispId(11)] get; }
        [DispId(12)]
        bool SignaledForDelete { [DispId(12)] get; }
        /// <summary>
        /// HeaderFlags is hidden from object browsers but, unlike ObjType, not restricted.
        /// </summary>
        [DispId(13)]
        byte HeaderFlags { [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(13)] get; }
        [DispId(15)]
        SelsaBexCfgRelatedType ConfigRelatedType { [DispId(15)] get; }
        [DispId(0x15)]
        SelsaBexImplementClassType ImplementClass { [DispId(0x15)] get; }
        [DispId(0x16)]
        SelsaBexAttachmentMethodType AttachmentMethod { [DispId(0x16)] get; }
        [DispId(0x17)]
        SelsaBexVehicleClassType CompatibleVehicleClass { [DispId(0x17)] get; }
        [DispId(0x18)]
        SelsaBexSwathType SwathType { [DispId(0x18)] get; }
        [DispId(0x19)]
        int VehicleLockUOID { [DispId(0x19)] get; }
        [DispId(0x1a)]
        short NumberOfSegments { [DispId(0x1a)] get; }
        /// <summary>
        /// The per-segment getters take consecutive DispIds 0x1b to 0x20; the decimal 30 on the
        /// height getter equals 0x1e, so the run has no gap.
        /// </summary>
        [DispId(0x1b), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentWidth([In] short segIndex);
        [DispId(0x1c), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentXOffset([In] short segIndex);
        [DispId(0x1d), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentYOffset([In] short segIndex);
        [DispId(30), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentHeightOffset([In] short segIndex);
        [DispId(0x1f), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SegmentSectionNum([In] short segIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20), SpecialName]
        SelsaBexImplementSegmentStruct get_SegmentStruct([In] short segIndex);
        [DispId(0x21)]
        string Make { [DispId(0x21)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x22)]
        string Model { [DispId(0x22)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// DispId 0x23 places the section-struct getter between Model at 0x22 and NumberOfSections
        /// at 0x24, so the DispIds follow the declaration order here too.
        /// </summary>
        [SpecialName, DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SelsaBexImplementSectionStruct get_SectionStruct([In] short sectionIndex);
        [DispId(0x24)]
        short NumberOfSections { [DispId(0x24)] get; }
        [DispId(0x25), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SectionNumSegments([In] short sectionIndex);
        [DispId(0x26), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SectionWidth([In] short sectionIndex);
        [DispId(0x27), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SectionXOffset([In] short sectionIndex);
        /// <summary>
        /// Decimal 40 is 0x28, which continues the run from 0x27 to the rear-hitch properties at
        /// 0x29 and 0x2a.
        /// </summary>
        [DispId(40), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SectionYOffset([In] short sectionIndex);
        [DispId(0x29)]
        double RearHitchXOffset { [DispId(0x29)] get; }
        [DispId(0x2a)]
        double RearHitchYOffset { [DispId(0x2a)] get; }
    }
}
