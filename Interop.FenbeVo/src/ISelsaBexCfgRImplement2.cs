/*
 * Declares a dual COM interface under its own GUID that extends ISelsaBexCfgRImplement. It
 * redeclares the base's hidden value accessors and its segment and section getters with the same
 * DispIds. Members it does not repeat, such as Make, Model and NumberOfSections, stay reachable
 * through the base interface by C# inheritance.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order fixes the vtable slots of this interface, so the redeclared getters must stay
    /// in this sequence.
    /// </summary>
    [Guid("3240A5B1-1AF3-427B-A8C4-2D96351CA137"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface ISelsaBexCfgRImplement2 : ISelsaBexCfgRImplement
    {
        /// <summary>
        /// Marked new, so on a reference of this type these accessors hide the base accessors with
        /// the same signature.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(10), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In] int code);
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void set___InternalValue([In] int code, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// Same signature and DispId 0x1b as in the base; a call made through this interface type
        /// binds to this declaration, not to the base one.
        /// </summary>
        [DispId(0x1b), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentWidth([In] short segIndex);
        [DispId(0x1c), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentXOffset([In] short segIndex);
        [DispId(0x1d), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentYOffset([In] short segIndex);
        /// <summary>
        /// Decimal 30 equals 0x1e, which matches the base height getter.
        /// </summary>
        [DispId(30), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SegmentHeightOffset([In] short segIndex);
        [DispId(0x1f), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SegmentSectionNum([In] short segIndex);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        SelsaBexImplementSegmentStruct get_SegmentStruct([In] short segIndex);
        /// <summary>
        /// The section getters skip 0x24, which the base uses for NumberOfSections, a property not
        /// repeated here.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        SelsaBexImplementSectionStruct get_SectionStruct([In] short sectionIndex);
        [DispId(0x25), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_SectionNumSegments([In] short sectionIndex);
        [DispId(0x26), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SectionWidth([In] short sectionIndex);
        [DispId(0x27), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SectionXOffset([In] short sectionIndex);
        [DispId(40), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_SectionYOffset([In] short sectionIndex);
    }
}
