/*
 * Declares a second dual COM interface with the same members and DispIds as
 * ISelsaBexCfgREquipConfigSV but its own GUID. Casting a COM object to it therefore asks that
 * object for this GUID rather than the other one.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Both interfaces extend ISelsaBexCfgREquipConfig; because member order fixes vtable slots,
    /// the order of the members below must stay as it is.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("35323DD8-0698-41F9-9E95-4AA7B559A145"), ComImport]
    public interface ISelsaBexCfgREquipConfigSV2 : ISelsaBexCfgREquipConfig
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(10), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In] int code);
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void set___InternalValue([In] int code, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// Late-bound callers reach these three getters by DispId 0x1c, 0x24 and 0x25, the same
        /// numbers the SV interface uses.
        /// </summary>
        [DispId(0x1c), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        byte get_SwathSegmentFlagByte([In] short Index);
        [DispId(0x24), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_SectionAvailable([In] short sectionIndex);
        [DispId(0x25), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_SegmentAvailable([In] short segIndex);
    }
}
