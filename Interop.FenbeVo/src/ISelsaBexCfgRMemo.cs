/*
 * Declares the dual COM interface ISelsaBexCfgRMemo, which extends ISelsaBexCfgRelated and
 * re-exposes only the hidden value accessor pair.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F5177F5E-C03D-47D5-ACAF-2F5C58524FE2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface ISelsaBexCfgRMemo : ISelsaBexCfgRelated
    {
        /// <summary>
        /// The get and set share DispId 10 as one indexed property keyed by an int code, with
        /// values passed as VARIANT; new hides any base member with the same signature.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(10), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In] int code);
        [DispId(10), SpecialName, TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
