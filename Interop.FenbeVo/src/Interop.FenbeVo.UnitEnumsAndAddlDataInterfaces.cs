/*
 * Declares the .NET view of a COM type library: enums for units, vehicle classes and yield data,
 * and dual COM interfaces for reading collections of attribute values, attribute descriptors,
 * marker sets and calibration objects. Collections can be walked with foreach, read by index
 * through get_Entry, or searched by id with bool methods that return the match through ref or out
 * parameters. The descriptor interfaces derive from ISelsaBexAddlDataDesc, and each derived
 * descriptor interface declares the inherited get/set___InternalValue pair again, ahead of its own
 * members. Numeric results such as dataUnits from FindAttribInfoBasicNumericInfo arrive as values
 * of the enums declared here. Warning 1591 (missing XML comments) is turned off for the whole file
 * and restored at its end.
 */
#pragma warning disable 1591

namespace FenbeVo
{
    /// <summary>
    /// Enum SelsaBexUnitType
    /// </summary>
    [System.Runtime.InteropServices.Guid("BCC9D871-88CF-4F18-9815-7977299201E5")]
    public enum SelsaBexUnitType
    {
        /// <summary>
        /// This member is 0, so default(SelsaBexUnitType), or any unassigned field of this type,
        /// reads as seed and not as SelsaBexUnitTypeUndefined. Code that means "no unit" must
        /// assign the Undefined member explicitly.
        /// </summary>
        SelsaBexUnitType_seed = 0,
        SelsaBexUnitType_floz = 1,
        SelsaBexUnitType_pint = 2,
        SelsaBexUnitType_quart = 3,
        SelsaBexUnitType_gal = 4,
        SelsaBexUnitType_bu = 5,
        /// <summary>
        /// The values are not contiguous: after 6 the next value is 17. Don't step through them
        /// with a numeric loop or derive one unit from another by arithmetic. Use Enum.GetValues or
        /// Enum.IsDefined instead.
        /// </summary>
        SelsaBexUnitType_ft_3 = 6,
        SelsaBexUnitType_L = 17,
        SelsaBexUnitType_mL = 18,
        SelsaBexUnitType_m_3 = 19,
        /// <summary>
        /// Casting an undeclared number, such as 20, to SelsaBexUnitType raises no error. The
        /// result matches no member, and ToString gives "20", so values received from the COM side
        /// should be checked with Enum.IsDefined.
        /// </summary>
        SelsaBexUnitType_oz = 33,
        SelsaBexUnitType_lb = 34,
        SelsaBexUnitType_ton = 35,
        SelsaBexUnitType_g = 49,
        SelsaBexUnitType_Kg = 50,
        SelsaBexUnitType_tonne = 51,
        SelsaBexUnitType_in = 64,
        SelsaBexUnitType_ft = 65,
        SelsaBexUnitType_mi = 66,
        SelsaBexUnitType_mm = 72,
        SelsaBexUnitType_cm = 73,
        SelsaBexUnitType_m = 74,
        SelsaBexUnitType_km = 75,
        SelsaBexUnitType_miPerHr = 80,
        SelsaBexUnitType_kmPerHr = 88,
        SelsaBexUnitType_deg_F = 96,
        SelsaBexUnitType_deg_C = 104,
        SelsaBexUnitType_psi = 112,
        SelsaBexUnitType_Pa = 120,
        SelsaBexUnitType_kPa = 121,
        SelsaBexUnitType_ms = 128,
        SelsaBexUnitType_s = 129,
        SelsaBexUnitType_min = 130,
        SelsaBexUnitType_hr = 131,
        SelsaBexUnitType_da = 132,
        SelsaBexUnitType_seedsPerac = 144,
        SelsaBexUnitType_seedsPerha = 152,
        /// <summary>
        /// 254 sits just below the Undefined value, so a check such as value &lt; 255 treats
        /// Percentage as a defined unit.
        /// </summary>
        SelsaBexUnitType_Percentage = 254,
        /// <summary>
        /// 255 is the largest value, so every member fits in 0..255, although the underlying type
        /// of the enum is int.
        /// </summary>
        SelsaBexUnitTypeUndefined = 255,
    }

    /// <summary>
    /// Enum SelsaBexVehicleClassType
    /// </summary>
    [System.Runtime.InteropServices.Guid("9EFA0043-D799-4324-8340-BFED3F7717A8")]
    public enum SelsaBexVehicleClassType
    {
        /// <summary>
        /// Combine is 0, so default(SelsaBexVehicleClassType) reads as Combine, not as Undefined.
        /// </summary>
        SelsaBexVehicleClassCombine = 0,
        SelsaBexVehicleClassPicker = 1,
        SelsaBexVehicleClassTractor = 2,
        SelsaBexVehicleClassSelfPropSprayer = 3,
        SelsaBexVehicleClassSpreader = 4,
        SelsaBexVehicleClassATV = 5,
        /// <summary>
        /// The declared classes run without gaps from 0 to 6. Any other number except 32767 is an
        /// undeclared value.
        /// </summary>
        SelsaBexVehicleClassTruck = 6,
        /// <summary>
        /// 32767 equals short.MaxValue and is far from the 0..6 run of real classes.
        /// </summary>
        SelsaBexVehicleClassUndefined = 32767,
    }

    /// <summary>
    /// Enum AgLIYLDDataType
    /// </summary>
    [System.Runtime.InteropServices.Guid("AEE423F7-C7A0-4540-9FFF-B934199E6431")]
    public enum AgLIYLDDataType
    {
        /// <summary>
        /// Unknown is declared first but has the largest value, 32767. Enum.GetValues sorts members
        /// by value, so it comes last, after Undefined (32766).
        /// </summary>
        AgLIYLDDataTypeUnknown = 32767,
        /// <summary>
        /// GH is 0, so default(AgLIYLDDataType) reads as GH, not as Unknown or Undefined.
        /// </summary>
        AgLIYLDDataTypeGH = 0,
        AgLIYLDDataTypeAR = 1,
        AgLIYLDDataTypeSV = 2,
        AgLIYLDDataTypeHarvM = 3,
        /// <summary>
        /// GSeed at 4 is the last value in the 0..4 run of real data types.
        /// </summary>
        AgLIYLDDataTypeGSeed = 4,
        /// <summary>
        /// Undefined (32766) and Unknown (32767) are two distinct values. A test against one of
        /// them does not catch the other.
        /// </summary>
        AgLIYLDDataTypeUndefined = 32766,
    }

    /// <summary>
    /// Enum AgLIYLDUnitType
    /// </summary>
    [System.Runtime.InteropServices.Guid("0D0104A5-FE30-45B0-98BD-6F30A13251E8")]
    public enum AgLIYLDUnitType
    {
        /// <summary>
        /// Values 0..7 form one run of names ending in Pac. Values 8..14 continue with names ending
        /// in Pha, so together the rate units cover 0..14 with no gaps.
        /// </summary>
        AgLIYLDUnitType_unitPac = 0,
        AgLIYLDUnitType_seedPacP1000 = 1,
        AgLIYLDUnitType_lbPac = 2,
        AgLIYLDUnitType_galPac = 3,
        AgLIYLDUnitType_qPac = 4,
        AgLIYLDUnitType_pintPac = 5,
        AgLIYLDUnitType_flozPac = 6,
        AgLIYLDUnitType_tonPac = 7,
        /// <summary>
        /// The second run starts here at 8, directly after tonPac at 7.
        /// </summary>
        AgLIYLDUnitType_unitPha = 8,
        AgLIYLDUnitType_seedPhaP1000 = 9,
        AgLIYLDUnitType_KgPha = 10,
        AgLIYLDUnitType_gPha = 11,
        AgLIYLDUnitType_LPha = 12,
        AgLIYLDUnitType_mLPha = 13,
        AgLIYLDUnitType_tonnePha = 14,
        /// <summary>
        /// 32767 (short.MaxValue) is the only value outside 0..14.
        /// </summary>
        AgLIYLDUnitTypeUndefined = 32767,
    }

    /// <summary>
    /// Interface IAgLIADAttribDataValueColl
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("330B395C-0906-4568-9400-2DF8DB7AA690")]
    public interface IAgLIADAttribDataValueColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the COM
        /// IEnumVARIANT that it returns as a .NET IEnumerator, which is what lets foreach work over
        /// the collection. The new keyword hides IEnumerable.GetEnumerator so the marshaling
        /// attributes can be attached. Items arrive typed as object and must be cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Fetches one value object by position. The valid index range and its base are set by the
        /// COM server. A failing HRESULT is raised as an exception by the interop layer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IAgLIADAttribDataValue get_Entry(int Index);

        /// <summary>
        /// Searches by attribute-info UOID, not by position. The bool result and the ref argument
        /// both come back from the COM side. Because the parameter is ref, the caller must assign
        /// the variable first (null is allowed) and check the bool before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        bool IsADAttribDataValueInCollByInfoUOID(int AttribInfoUOID, ref IAgLIADAttribDataValue foundADDObj);
    }

    /// <summary>
    /// Interface IAgLIADDescAttribData
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("00993522-22B8-4BDB-A775-8C4DCDDA210F")]
    public interface IAgLIADDescAttribData : ISelsaBexAddlDataDesc
    {
        /// <summary>
        /// Shares DispId 10 with the setter below, so over IDispatch the pair acts as the getter
        /// and setter of one property indexed by code. The object is marshaled as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The restricted, hidden and non-browsable flags keep this pair out of type browsers and
        /// scripting clients. The vtable slot is still present and must stay in this position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Returns the initial-value collection as an interface pointer. The declared return type
        /// is AgLIADAttribDataValueColl, not the IAgLIADAttribDataValueColl interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AgLIADAttribDataValueColl AttribInitialDataValueColl();

        /// <summary>
        /// Returns the average-value collection in the same way as the initial-value call above,
        /// through DispId 22 instead of 21.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AgLIADAttribDataValueColl AttribAverageDataValueColl();
    }

    /// <summary>
    /// Interface IAgLIADDescAttribDataColl
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("59D62234-F380-48E4-96E4-ECB04FAE92B7")]
    public interface IAgLIADDescAttribDataColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Works the same way as the enumerator of the attribute-value collection: foreach is
        /// backed by the wrapped IEnumVARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns AgLIADDescAttribData, so the caller gets the descriptor type directly and needs
        /// no cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AgLIADDescAttribData get_Entry(int Index);

        /// <summary>
        /// Looks up by UOID. The match is written into a ref variable of type AgLIADDescAttribData
        /// that the caller must initialize.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        bool IsADDescAttribDataInColl(int UOID, ref AgLIADDescAttribData foundADDObj);
    }

    /// <summary>
    /// Interface IAgLIADDescAttribInfo
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("1B2BCF54-B333-4D17-9109-1C1E9EEC32D2")]
    public interface IAgLIADDescAttribInfo : ISelsaBexAddlDataDesc
    {
        /// <summary>
        /// Declared again as new because .NET COM interfaces do not inherit their base interface's
        /// vtable slots. Removing or reordering these declarations would shift the slots of every
        /// later member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The setter half of the DispId 10 pair. It takes the value in as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// Interface IAgLIADDescAttribInfoColl
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("7107EC13-6514-4DFE-AA77-9AF23DBD09CF")]
    public interface IAgLIADDescAttribInfoColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Backs foreach over the attribute-info collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the base IAgLIADDescAttribInfo. The enum, numeric and text interfaces derive
        /// from it, so the caller must cast to reach their extra members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IAgLIADDescAttribInfo get_Entry(int Index);

        /// <summary>
        /// The same ref lookup by UOID as the other collections, typed to IAgLIADDescAttribInfo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        bool IsADDescAttribInfoInColl(int UOID, ref IAgLIADDescAttribInfo foundADDObj);

        /// <summary>
        /// Returns the name and type id of one attribute info by UOID in a single call. The name is
        /// marshaled as a BSTR. As out parameters, both are assigned after the call, but check the
        /// bool before trusting them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        bool FindAttribInfoBasicInfo(int AttribInfoUOID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string attribInfoName, out SelsaBexAttribInfoIDType attribInfoTypeID);

        /// <summary>
        /// Adds a short enumIndex to the basic lookup. It returns that entry's enumID and value
        /// name together with the attribute name and type, so the caller needs no separate call to
        /// get_enumID and get_EnumName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        bool FindAttribInfoBasicEnumInfo(int AttribInfoUOID, short enumIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string attribInfoName, out SelsaBexAttribInfoIDType attribInfoTypeID, out int enumID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string enumValueName);

        /// <summary>
        /// The numeric variant returns dataUnits as a SelsaBexUnitType together with a text label.
        /// A unit number not declared in that enum still comes through as an undeclared enum value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        bool FindAttribInfoBasicNumericInfo(int AttribInfoUOID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string attribInfoName, out SelsaBexAttribInfoIDType attribInfoTypeID, out SelsaBexUnitType dataUnits, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dataUnitsLabel);
    }

    /// <summary>
    /// Interface IAgLIADDescAttribInfoEnum
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("3D1FBF57-9F97-4962-B219-48A21E70566D")]
    public interface IAgLIADDescAttribInfoEnum : IAgLIADDescAttribInfo
    {
        /// <summary>
        /// Declared again here as well so that this interface's slot layout starts with the
        /// inherited pair.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The setter half, which must stay directly after the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Maps a short enumIndex to the integer enumID. The position and the id are separate
        /// values, so don't use one in place of the other.
        /// </summary>
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        int get_enumID(short enumIndex);

        /// <summary>
        /// Returns the display name for the same enumIndex that get_enumID takes, as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(42)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_EnumName(short enumIndex);
    }

    /// <summary>
    /// Interface IAgLIADDescAttribInfoNumeric
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("BBE47397-996A-4F76-8B43-443274B8967B")]
    public interface IAgLIADDescAttribInfoNumeric : IAgLIADDescAttribInfo
    {
        /// <summary>
        /// Declares no members of its own beyond the inherited pair declared again. Its role comes
        /// from the interface type itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The setter of the pair, kept in the same order as in the base interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// Interface IAgLIADDescAttribInfoText
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("E98EBA85-39EA-4D39-BDD7-9ACD90DB4E33")]
    public interface IAgLIADDescAttribInfoText : IAgLIADDescAttribInfo
    {
        /// <summary>
        /// Like the numeric interface, this one adds only the pair declared again.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The setter half. Its slot follows the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// Interface IAgLIADDescMarkerSet
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("F035AB3E-9958-4650-8C82-07567894BEF7")]
    public interface IAgLIADDescMarkerSet : ISelsaBexAddlDataDesc
    {
        /// <summary>
        /// The pair declared again comes first, before the marker getters that follow.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The setter for the DispId 10 property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Marker data is read through parallel indexed getters (DispIds 22..26) that all take the
        /// same short markerIndex. Reading one marker means calling each getter with one index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        SelsaBexMarkerType get_MarkerType(short markerIndex);

        /// <summary>
        /// The name of the marker at markerIndex, as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MarkerName(short markerIndex);

        /// <summary>
        /// The description text for the same index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_MarkerDesc(short markerIndex);

        /// <summary>
        /// Returns a double radius for the marker at markerIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        double get_MarkerHazardRadius(short markerIndex);

        /// <summary>
        /// Returns a short icon id for the marker.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        short get_MarkerIconID(short markerIndex);
    }

    /// <summary>
    /// Interface ISelsaBexAddlDataColl
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C8FCF474-1B88-4727-BFCD-AADEFE1A9432")]
    public interface ISelsaBexAddlDataColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Backs foreach over ISelsaBexAddlData entries.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// This collection offers only enumeration and access by position. It has no lookup by id
        /// like the descriptor collections.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ISelsaBexAddlData get_Entry(int Index);
    }

    /// <summary>
    /// Interface ISelsaBexAddlDataDesc
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("EFD18788-F248-4015-8305-E5D048C68268")]
    public interface ISelsaBexAddlDataDesc : IFenreNoObject
    {
        /// <summary>
        /// Root of the descriptor hierarchy. It declares the DispId 10 pair without new, and every
        /// derived descriptor interface declares it again.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get___InternalValue(int code);

        /// <summary>
        /// The setter of the root pair, taking the value as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// Interface ISelsaBexAddlDataDescColl
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("DB52BE74-9A3D-4E2A-8EBF-FDF0391FFB2E")]
    public interface ISelsaBexAddlDataDescColl : System.Collections.IEnumerable
    {
        /// <summary>
        /// Backs foreach over descriptors of any kind.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the base descriptor interface. Cast to a derived interface such as
        /// IAgLIADDescMarkerSet to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ISelsaBexAddlDataDesc get_Entry(int Index);

        /// <summary>
        /// Looks up a descriptor by UOID and writes the match into a ref variable typed to the base
        /// descriptor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        bool IsAddlDataDescInColl(int UOID, ref ISelsaBexAddlDataDesc foundADDObj);
    }

    /// <summary>
    /// Interface ISelsaBexCfgRCalibration
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("158318DD-F8AC-4849-AF07-77EAD41594B5")]
    public interface ISelsaBexCfgRCalibration : ISelsaBexCfgRelated
    {
        /// <summary>
        /// Declared without new in this interface, which derives from ISelsaBexCfgRelated, not from
        /// the descriptor root.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get___InternalValue(int code);

        /// <summary>
        /// The setter of the calibration pair at DispId 10.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// Interface ISelsaBexCfgRCalibrationCH
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("F0AAF9E5-78CE-49D8-A725-D4D714EBB0F2")]
    public interface ISelsaBexCfgRCalibrationCH : ISelsaBexCfgRCalibration
    {
        /// <summary>
        /// Declared again as new so the derived calibration interface keeps the same slot order as
        /// ISelsaBexCfgRCalibration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object get___InternalValue(int code);

        /// <summary>
        /// The setter half. It must stay after the getter to keep the slots aligned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        new void set___InternalValue(int code, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }
}

#pragma warning restore 1591
