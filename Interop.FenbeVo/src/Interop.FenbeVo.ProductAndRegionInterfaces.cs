/*
 * Declares COM interfaces through which managed code reaches native objects, with no managed
 * bodies. Calls go through the runtime's COM interop. The item interfaces derive from
 * ISelsaBexCfgRelated, IPritaNixRegionFilter or IFenreNoObject. Each redeclares its base's
 * __InternalValue accessor pair with new before adding its own members. The Coll interfaces offer
 * enumeration through DispId -4 and indexed access through get_Entry. All but
 * ISelsaBexCfgRelatedColl also offer a lookup by UOID that returns a found flag and hands the
 * match back through a ref parameter. Dispatch identifiers are fixed per interface, so the same
 * member name can sit at different DispIds on sibling interfaces.
 */
namespace FenbeVo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4160 is FDispatchable plus FDual, so the interface can be called through its
    /// vtable or through IDispatch by DispId. ComImport with the Guid makes the runtime obtain it
    /// by QueryInterface on that IID instead of treating it as a managed interface.
    /// </summary>
    [Guid("86CD75FF-335A-409B-9309-5450780A1F3A"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgROperConfigColl : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, and TypeLibFunc 1 marks the member restricted.
        /// The custom marshaler wraps the native IEnumVARIANT in a managed IEnumerator, which is
        /// what lets foreach walk the collection. The new keyword makes callers reach this COM slot
        /// instead of the inherited IEnumerable member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Indexed entry access is written as a method with SpecialName, so it behaves as a
        /// property getter. The result crosses as an interface pointer. Which Index values are
        /// accepted is decided by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexCfgROperConfig get_Entry([In()] int Index);
        
        /// <summary>
        /// Looks up an entry by UOID, and the bool reports whether it was found. Because foundObj
        /// is [In, Out] by ref, the caller's current reference goes in and whatever the native side
        /// writes back replaces it, so test the return value before using foundObj.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool IsOperConfigInColl([In()] int UOID, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgROperConfig foundObj);
    }
    
    /// <summary>
    /// A ComImport interface does not inherit vtable slots from its base, so the base members are
    /// repeated here first. The member order fixes the slot layout and must not be reordered or
    /// trimmed.
    /// </summary>
    [Guid("FE74330F-D23F-4BB3-93F5-2B3E8DC87889"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRProduct : FenbeVo.ISelsaBexCfgRelated
    {
        
        /// <summary>
        /// TypeLibFunc 1089 is FRestricted, FHidden and FNonBrowsable combined. This getter and the
        /// setter below share DispId 10, which makes them the get and put halves of one indexed
        /// property keyed by code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Getter and setter share DispId 34 as one indexed property keyed by a short Index.
        /// Late-bound callers must use 34 here, because the same name sits at 46 on
        /// ISelsaBexCfgRProduct2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34), SpecialName]
        double get_AddlCalibrationFactor([In()] short Index);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34), SpecialName]
        void set_AddlCalibrationFactor([In()] short Index, [In()] double pVal);
    }
    
    /// <summary>
    /// Same member shape as ISelsaBexCfgRProduct but with its own IID and DispIds. A reference to
    /// one converts to the other only if the native object answers QueryInterface for both IIDs.
    /// </summary>
    [Guid("2C7123E9-F7DA-4E78-A6C2-6D711739928C"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRProduct2 : FenbeVo.ISelsaBexCfgRelated
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(((short)(1089))), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(((short)(1089))), DispId(10)]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// AddlCalibrationFactor is at DispId 46 on this interface, not 34. Vtable callers are
        /// unaffected, but IDispatch callers must use the number that matches the interface they
        /// hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(46)]
        double get_AddlCalibrationFactor([In()] short Index);
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(46)]
        void set_AddlCalibrationFactor([In()] short Index, [In()] double pVal);
    }
    
    [Guid("AAFA6AE6-15ED-4936-8DBA-0E623AD550B5"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRProduct2Coll : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Same DISPID_NEWENUM enumerator contract as the other collections, yielding the native
        /// entries wrapped for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexCfgRProduct2 get_Entry([In()] int Index);
        
        /// <summary>
        /// Same found-flag plus ref-result contract as IsOperConfigInColl, with the match typed as
        /// SelsaBexCfgRProduct2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool IsProductInColl([In()] int UOID, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgRProduct2 foundObj);
    }
    
    /// <summary>
    /// Parallel to ISelsaBexCfgRProduct2Coll, but its entries are SelsaBexCfgRProduct. The two
    /// collections have different IIDs, so neither can stand in for the other.
    /// </summary>
    [Guid("E4FE8C4F-0354-433B-862E-72BDE6152F0A"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRProductColl : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexCfgRProduct get_Entry([In()] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool IsProductInColl([In()] int UOID, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgRProduct foundObj);
    }
    
    /// <summary>
    /// Declares nothing beyond the redeclared base accessors, so through this interface only
    /// __InternalValue is reachable. Its distinct IID is what QueryInterface matches on.
    /// </summary>
    [Guid("A50B90B8-F3D8-4A12-8BA3-22B2C92D3272"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRProductMix : FenbeVo.ISelsaBexCfgRelated
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    
    [Guid("4BAA26C4-8750-4A16-B735-9CEEBCBB9B71"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRProductMixColl : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexCfgRProductMix get_Entry([In()] int Index);
        
        /// <summary>
        /// Same found-flag plus ref-result lookup by UOID, returning a SelsaBexCfgRProductMix
        /// through foundObj.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool IsProductMixInColl([In()] int UOID, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref SelsaBexCfgRProductMix foundObj);
    }
    
    /// <summary>
    /// Like ISelsaBexCfgRProductMix, this exposes only the redeclared base accessor pair at DispId
    /// 10.
    /// </summary>
    [Guid("91F48E9B-E03D-40A5-A562-59F156BF572F"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRVehicle : FenbeVo.ISelsaBexCfgRelated
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    
    /// <summary>
    /// Base for the three ISelsaBexCfgR interfaces above, and itself a redeclaration of
    /// IFenreNoObject's __InternalValue pair. Every interface in the chain repeats that pair first
    /// at DispId 10, so the leading vtable slots line up across them.
    /// </summary>
    [Guid("9EF9B5FF-2733-407A-9DA1-05E8A3359BA3"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRelated : FenbeVo.IFenreNoObject
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    
    /// <summary>
    /// Unlike the other collections, this one has no lookup by UOID. Its entries are typed as the
    /// ISelsaBexCfgRelated interface rather than a concrete type, so reaching a derived interface's
    /// members needs a cast, which performs a QueryInterface.
    /// </summary>
    [Guid("197D6BC9-EA21-46DC-8081-CC0C771CF61B"), TypeLibType(((short)(4160))), ComImport()]
    public interface ISelsaBexCfgRelatedColl : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelsaBexCfgRelated get_Entry([In()] int Index);
    }
    
    /// <summary>
    /// Region filter interfaces derive from IPritaNixRegionFilter and follow the same
    /// redeclare-then-extend layout as the ISelsaBexCfgR interfaces.
    /// </summary>
    [Guid("FF3E9D59-C633-4103-ACA8-7CA36721EEE0"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegFiltFarm : FenbeVo.IPritaNixRegionFilter
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10), TypeLibFunc(((short)(1089)))]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10), TypeLibFunc(((short)(1089)))]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Read-only indexed value keyed by a short Index, with no setter declared. Its DispId is
        /// 23 here, 26 on IPritaNixRegFiltField, 37 on IPritaNixRegion and 35 on IPritaNixRegion2,
        /// so late-bound code must pick the one for the interface it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23), SpecialName]
        double get_BoundsBoxValue([In()] short Index);
    }
    
    /// <summary>
    /// Same shape as IPritaNixRegFiltFarm under a different IID, with BoundsBoxValue at a different
    /// DispId.
    /// </summary>
    [Guid("A53B939A-8143-4287-93E3-E8953834F0E1"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegFiltField : FenbeVo.IPritaNixRegionFilter
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispId 26 here, unlike the 23 used by IPritaNixRegFiltFarm for the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26), SpecialName]
        double get_BoundsBoxValue([In()] short Index);
    }
    
    /// <summary>
    /// Carries only the redeclared base accessor pair, like IPritaNixRegFiltPerson2 and
    /// IPritaNixRegFiltSeason below.
    /// </summary>
    [Guid("4BF0FEC7-AC42-49E3-B28F-CD1EF087B3E4"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegFiltPerson : FenbeVo.IPritaNixRegionFilter
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    
    /// <summary>
    /// Same members as IPritaNixRegFiltPerson but a separate IID, so the two cannot be substituted
    /// for each other in a cast.
    /// </summary>
    [Guid("4AF2E6EB-AF00-47AE-96AF-2B477F8D954A"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegFiltPerson2 : FenbeVo.IPritaNixRegionFilter
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(((short)(1089))), DispId(10), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(((short)(1089))), DispId(10), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    
    /// <summary>
    /// Another filter interface with only the base accessor pair.
    /// </summary>
    [Guid("70898C5E-E9AC-40F2-A372-099E636E6934"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegFiltSeason : FenbeVo.IPritaNixRegionFilter
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10), TypeLibFunc(((short)(1089)))]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10), TypeLibFunc(((short)(1089)))]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    
    /// <summary>
    /// Derives from IFenreNoObject directly rather than from IPritaNixRegionFilter, so a region
    /// reference cannot be used where a filter interface is expected.
    /// </summary>
    [Guid("B4A374A6-1114-42C5-935E-721048D9A6E4"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegion : FenbeVo.IFenreNoObject
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(((short)(1089))), SpecialName]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// BoundsBoxValue sits at DispId 37 on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(37), SpecialName]
        double get_BoundsBoxValue([In()] short Index);
    }
    
    /// <summary>
    /// Separate IID from IPritaNixRegion with the same members, and BoundsBoxValue at DispId 35
    /// instead of 37.
    /// </summary>
    [Guid("E68E558C-6FD9-406A-A775-5F178785F537"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegion2 : FenbeVo.IFenreNoObject
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(((short)(1089))), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get___InternalValue([In()] int code);
        
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(((short)(1089))), DispId(10)]
        new void set___InternalValue([In()] int code, [In(), MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35), SpecialName]
        double get_BoundsBoxValue([In()] short Index);
    }
    
    /// <summary>
    /// Collection whose entries are typed PritaNixRegion2. Enumeration, indexing and lookup follow
    /// the same pattern as the ISelsaBexCfg collections.
    /// </summary>
    [Guid("A68E7FA1-136D-44EA-9651-83587CF4302D"), TypeLibType(((short)(4160))), ComImport()]
    public interface IPritaNixRegion2Coll : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(((short)(1))), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        PritaNixRegion2 get_Entry([In()] int Index);
        
        /// <summary>
        /// Lookup by UOID into foundFRegion under the same contract: true means the ref argument
        /// now holds the match. On false, its value should not be relied on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool IsFRegionInColl([In()] int UOID, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref PritaNixRegion2 foundFRegion);
    }
}
