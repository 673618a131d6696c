/*
 * Declares the dual COM interface ISelsaBexCfgROperConfig, which extends ISelsaBexCfgRelated.
 * Three settable indexed properties hold a UOID, a connection UOID and a SelsaBexCfgRelatedType
 * value for each short index. Four methods compute vehicle offsets for a given EquipConfigUOID,
 * either all at once into a struct or one axis at a time.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("FA41E969-7428-47B2-8A61-4B3DE559C4EE"), ComImport]
    public interface ISelsaBexCfgROperConfig : ISelsaBexCfgRelated
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get___InternalValue([In] int code);
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Each getter and setter pair shares one DispId (30, 0x1f, 0x20) and forms one indexed
        /// property; the 30 is decimal, equal to 0x1e.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30), SpecialName]
        int get_EquipConfigUOID([In] short Index);
        [DispId(30), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_EquipConfigUOID([In] short Index, [In] int pVal);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        int get_EquipConfigConnectionUOID([In] short Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f), SpecialName]
        void set_EquipConfigConnectionUOID([In] short Index, [In] int pVal);
        /// <summary>
        /// This per-index type uses the SelsaBexCfgRelatedType enum, the same type
        /// ISelsaBexCfgRImplement reports as ConfigRelatedType.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        SelsaBexCfgRelatedType get_EquipConfigType([In] short Index);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void set_EquipConfigType([In] short Index, [In] SelsaBexCfgRelatedType pVal);
        /// <summary>
        /// vehicleOffsets is marshaled in and out, so the caller supplies a struct variable that
        /// the callee may overwrite.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        void CalculateVehicleOffsetsForEquipConfig([In] int EquipConfigUOID, [In, Out] ref SelsaBexOffsetsStruct vehicleOffsets);
        /// <summary>
        /// These are single-axis counterparts to the struct-filling call above; each takes the same
        /// UOID and returns one double.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double CalculateVehicleXOffsetForEquipConfig([In] int EquipConfigUOID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        double CalculateVehicleYOffsetForEquipConfig([In] int EquipConfigUOID);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double CalculateVehicleHeightOffsetForEquipConfig([In] int EquipConfigUOID);
    }
}
