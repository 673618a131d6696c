/*
 * Declares a dual COM interface that extends ISelsaBexCfgREquipConfig and is bound to a COM object
 * by its GUID. The runtime forwards every call to that object. Besides a hidden value accessor
 * pair, it adds three getters indexed by a short: one returns a flag byte, and two report
 * availability by section and by segment index.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order fixes the vtable slot of each call, so inserting or reordering members here
    /// would shift every later call to the wrong slot.
    /// </summary>
    [Guid("ACD699E2-BCEE-4010-88E8-2B057371CCCC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface ISelsaBexCfgREquipConfigSV : ISelsaBexCfgREquipConfig
    {
        /// <summary>
        /// This getter shares DispId 10 with the setter below, so together they form one hidden
        /// indexed property whose value travels as a VARIANT.
        /// </summary>
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In] int code);
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void set___InternalValue([In] int code, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(0x1c), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte get_SwathSegmentFlagByte([In] short Index);
        [DispId(0x24), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_SectionAvailable([In] short sectionIndex);
        [DispId(0x25), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_SegmentAvailable([In] short segIndex);
    }
}
