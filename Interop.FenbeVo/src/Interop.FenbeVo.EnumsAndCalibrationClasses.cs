/*
 * Declares the managed side of a COM type library: enums whose integer values cross the COM
 * boundary unchanged, a bounding-box struct copied field by field, and ComImport classes that have
 * no managed bodies. Each extern InternalCall member is routed by the runtime to the COM object
 * created from the class Guid, through the interface that declares that member. The collection
 * classes hand out entries typed as the interfaces that the item classes implement. The item
 * classes share one object contract, IFenreNoObject, implemented explicitly, so its members are
 * reached only through a cast to that interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace FenbeVo
{
    /// <summary>
    /// Each enum carries its own Guid so the type library can identify it, and each member's number
    /// is the value COM callers see. Renumbering a member silently changes what is exchanged with
    /// the COM side.
    /// </summary>
    [Guid("6B401390-D1E0-49BA-A655-D13D6496B8F2")]
    public enum SelsaBexAddlDataDescType
    {
        SelsaBexAddlDataDescTypeGeneric = 0,
        SelsaBexAddlDataDescTypeMarkerSet = 1,
        SelsaBexAddlDataDescTypeAttribInfo = 2,
        SelsaBexAddlDataDescTypeAttribData = 3,
        /// <summary>
        /// 32767 is the largest value a 16-bit signed integer can hold. The same value marks the
        /// undefined case in most enums here; the exceptions use 255.
        /// </summary>
        SelsaBexAddlDataDescTypeUndefined = 32767
    }
    [Guid("A7C35368-A6CD-4A36-A436-5CA03A864067")]
    public enum SelsaBexAddlDataType
    {
        SelsaBexAddlDataTypeGeneric = 0,
        SelsaBexAddlDataTypeMarker = 1,
        SelsaBexAddlDataTypeAttribValues = 5,
        SelsaBexAddlDataTypeFreeFormText = 7,
        SelsaBexAddlDataTypeUndefined = 32767
    }
    [Guid("9514EA99-38D6-4F0D-97E0-73D469AF461B")]
    public enum SelsaBexAttachmentMethodType
    {
        SelsaBexAttachmentMethodPullType = 0,
        SelsaBexAttachmentMethodLiftType = 1,
        SelsaBexAttachmentMethodFrontPullType = 2,
        SelsaBexAttachmentMethodFrontLiftType = 3,
        SelsaBexAttachmentMethodFrameMountType = 4,
        SelsaBexAttachmentMethodUndefined = 32767
    }
    [Guid("88C77904-019C-47B0-B29E-FAB85567BA2D")]
    public enum SelsaBexAttribDataValueType
    {
        SelsaBexAttribDataValueTypeGeneric = 0,
        SelsaBexAttribDataValueTypeEnum = 1,
        SelsaBexAttribDataValueTypeText = 2,
        SelsaBexAttribDataValueTypeInt = 3,
        SelsaBexAttribDataValueTypeDouble = 4,
        SelsaBexAttribDataValueTypeUndefined = 32767
    }
    [Guid("C16ADB35-2F5F-4FC1-8720-37F6167CBDD6")]
    public enum SelsaBexAttribInfoAssocObjectType
    {
        SelsaBexAttribInfoAssocObjectTypeRegionData = 0,
        SelsaBexAttribInfoAssocObjectTypeRegion = 1,
        /// <summary>
        /// Here the undefined marker is 255, the largest 8-bit unsigned value, rather than 32767.
        /// Code that tests for "undefined" must use the member of the enum at hand, not a shared
        /// constant.
        /// </summary>
        SelsaBexAttribInfoAssocObjectTypeUndefined = 255
    }
    [Guid("F540B1B4-C5AC-422E-B8D3-91D5187DBF6C")]
    public enum SelsaBexAttribInfoCategoryType
    {
        SelsaBexAttribInfoCategoryTypeGeneric = 0,
        SelsaBexAttribInfoCategoryTypeWeather = 1,
        SelsaBexAttribInfoCategoryTypeSoil = 2,
        SelsaBexAttribInfoCategoryTypeUndefined = 32767
    }
    /// <summary>
    /// The values are sparse, not consecutive. Casting an arbitrary integer to this enum can give
    /// an unnamed value, so a switch over it needs a default branch.
    /// </summary>
    [Guid("4DAFA0A0-5B85-4A15-85D7-6D8970FCECDF")]
    public enum SelsaBexAttribInfoIDType
    {
        SelsaBexAttribInfoIDTypeGeneric = 0,
        SelsaBexAttribInfoIDTypeBoomPressureNum = 110,
        SelsaBexAttribInfoIDTypeSprayBoomHeightNum = 111,
        SelsaBexAttribInfoIDTypeSoilTempNum = 345,
        SelsaBexAttribInfoIDTypeSeedPopulationNum = 440,
        SelsaBexAttribInfoIDTypeSeedSpacingNum = 441,
        SelsaBexAttribInfoIDTypeAirTempNum = 700,
        SelsaBexAttribInfoIDTypeWindSpeedNum = 701,
        SelsaBexAttribInfoIDTypeWindDirectionEnum = 703,
        SelsaBexAttribInfoIDTypeSkyConditionsEnum = 704,
        SelsaBexAttribInfoIDTypeHumidityNum = 705,
        SelsaBexAttribInfoIDTypeTillageTypeEnum = 720,
        SelsaBexAttribInfoIDTypeSoilMoistureLevEnum = 721,
        SelsaBexAttribInfoIDTypeSoilConditionEnum = 722,
        SelsaBexAttribInfoIDTypeCropResidueLevEnum = 723,
        SelsaBexAttribInfoIDTypePlacementDepthNum = 5000,
        SelsaBexAttribInfoIDTypeSeedSizeText = 5001,
        SelsaBexAttribInfoIDTypeGerminationNum = 5002,
        SelsaBexAttribInfoIDTypeSeedTreatmentText = 5003,
        SelsaBexAttribInfoIDTypeInsecticideSetText = 5004,
        SelsaBexAttribInfoIDTypeFertilizerSetText = 5005,
        SelsaBexAttribInfoIDTypeSprayNozzlePNumText = 5006,
        SelsaBexAttribInfoIDTypeGateOpeningNum = 5007,
        SelsaBexAttribInfoIDTypeMeteringGearSetText = 5008,
        SelsaBexAttribInfoIDTypeGrowthStageText = 5009,
        SelsaBexAttribInfoIDTypeApplTimingEnum = 5010,
        SelsaBexAttribInfoIDTypeCropNameText = 5011,
        SelsaBexAttribInfoIDTypeCropRotationResEnum = 5012,
        SelsaBexAttribInfoIDTypeREINum = 5013,
        SelsaBexAttribInfoIDTypeAppPlaceMethodEnum = 5014,
        SelsaBexAttribInfoIDTypeTgtPest1Text = 5015,
        SelsaBexAttribInfoIDTypeTgtPest2Text = 5016,
        SelsaBexAttribInfoIDTypeTgtPest3Text = 5017,
        SelsaBexAttribInfoIDTypeTgtPest4Text = 5018,
        SelsaBexAttribInfoTypeIDUndefined = 32767
    }
    [Guid("DD8D1B76-0D62-4981-89F4-E17E797BE5FD")]
    public enum SelsaBexAttribInfoInstantaneousType
    {
        SelsaBexAttribInfoInstantaneousTypeNotInstantaneous = 0,
        SelsaBexAttribInfoInstantaneousTypeInstantaneous = 1,
        /// <summary>
        /// As in the associated-object enum above, the undefined marker here is 255 rather than
        /// 32767.
        /// </summary>
        SelsaBexAttribInfoInstantaneousTypeUndefined = 255
    }
    /// <summary>
    /// The defined values are single bits from 1 to 0x80, so OR-ing several gives a distinguishable
    /// combination; for example, Planting | Spraying is 2 | 8 = 10. The enum has no Flags
    /// attribute, so ToString on such a combination prints the number rather than member names.
    /// </summary>
    [Guid("325B2B15-BD01-4593-92A1-B01A02A54975")]
    public enum SelsaBexAttribInfoOperUsedType
    {
        SelsaBexAttribInfoOperUsedTypeHarvest = 1,
        SelsaBexAttribInfoOperUsedTypePlanting = 2,
        SelsaBexAttribInfoOperUsedTypeTilling = 4,
        SelsaBexAttribInfoOperUsedTypeSpraying = 8,
        SelsaBexAttribInfoOperUsedTypeSpreading = 0x10,
        SelsaBexAttribInfoOperUsedTypeScouting = 0x20,
        SelsaBexAttribInfoOperUsedTypeSoilSampling = 0x40,
        SelsaBexAttribInfoOperUsedTypeAmmonia = 0x80,
        /// <summary>
        /// 32767 is 0x7FFF, which has all eight defined bits set. A mask test such as (value &amp;
        /// Spraying) != 0 is therefore true for Undefined, so compare against Undefined first.
        /// </summary>
        SelsaBexAttribInfoOperUsedUndefined = 32767
    }
    [Guid("1940956F-7868-475C-882B-4FF341DC6059")]
    public enum SelsaBexAttribInfoType
    {
        SelsaBexAttribInfoTypeGeneric = 0,
        SelsaBexAttribInfoTypeEnum = 1,
        SelsaBexAttribInfoTypeText = 2,
        SelsaBexAttribInfoTypeNumeric = 3,
        SelsaBexAttribInfoTypeUndefined = 32767
    }
    [Guid("D20600D1-1A4F-457F-8320-1CE23019274B")]
    public enum SelsaBexBoomControlState
    {
        SelsaBexBoomControlStateManual = 0,
        SelsaBexBoomControlStateAuto = 1,
        SelsaBexBoomControlStateDisabled = 2,
        /// <summary>
        /// Manual, Auto and Disabled are 0 to 2, while the not-available marker sits apart at 255.
        /// </summary>
        SelsaBexBoomControlStateNotAvailable = 255
    }
    [Guid("5D9C9BEF-ED48-4E05-9E5F-6775D3C92B4A")]
    public enum SelsaBexBoomHeightReference
    {
        SelsaBexBoomHeightRefGround = 0,
        SelsaBexBoomHeightRefCropCanopy = 1,
        /// <summary>
        /// The error marker is 255, not the next value after CropCanopy.
        /// </summary>
        SelsaBexBoomHeightRefError = 255
    }
    /// <summary>
    /// Sequential layout with Pack = 8 puts four 8-byte doubles back to back in declaration order,
    /// 32 bytes with no padding. Reordering or adding fields changes which value the COM side reads
    /// in each position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("84C935B9-A58F-4DBF-B5B7-3244E7266E32")]
    public struct SelsaBexBoundsBoxStruct
    {
        public double North;
        public double South;
        public double East;
        public double West;
    }
    /// <summary>
    /// ComImport with ClassInterfaceType.None means no class interface is generated. Using new
    /// creates the COM object by this Guid, and members are reached only through the listed
    /// interfaces; implementing IEnumerable lets a foreach loop walk the collection.
    /// </summary>
    [Guid("51D11853-E02F-4A9F-B144-AB219B450FA8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SelsaBexAddlDataDescCollClass : ISelsaBexAddlDataDescColl, SelsaBexAddlDataDescColl, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum dispatch id. The custom marshaler wraps the IEnumVARIANT
        /// the COM object returns in a managed IEnumerator, and that is what foreach uses.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName marks this as the getter of an indexed Entry property on the interfaces. The
        /// int index is passed straight to the COM side, so its valid range and base are decided
        /// there.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern ISelsaBexAddlDataDesc get_Entry([In] int Index);

        /// <summary>
        /// The object argument is marshalled both in and out, so the caller's variable may be
        /// replaced when the call returns. The bool result is separate from that argument; check it
        /// before relying on the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool IsAddlDataDescInColl([In] int UOID, [In][Out][MarshalAs(UnmanagedType.Interface)] ref ISelsaBexAddlDataDesc foundADDObj);
    }
    /// <summary>
    /// Every IFenreNoObject member below is an explicit interface implementation. Calling one
    /// requires a reference typed as IFenreNoObject; a reference of this class type or another
    /// interface will not expose them.
    /// </summary>
    [ComImport()]
    [Guid("7F280316-EB6D-4B65-948B-546BA6CC5064")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SelsaBexCfgRCalibrationClass : ISelsaBexCfgRCalibration, SelsaBexCfgRCalibration, ISelsaBexCfgRelated, IFenreNoObject
    {
        /// <summary>
        /// BStr marshalling turns the COM BSTR into a managed string; the interop layer frees the
        /// native copy.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// PC_ID is the only IFenreNoObject property here with a setter; the others are read-only
        /// from managed code.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// DateTime marshals as a COM DATE by default, so precision and range follow that
        /// representation rather than the full DateTime range.
        /// </summary>
        extern DateTime IFenreNoObject.DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern DateTime IFenreNoObject.DateModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ObjType and the indexer below are restricted, hidden and non-browsable. This keeps them
        /// out of type library browsers and late-bound scripting clients, but managed code compiled
        /// against the interface can still call them.
        /// </summary>
        extern int IFenreNoObject.ObjType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// The indexer exchanges values as raw IUnknown pointers keyed by an int code. Passing a
        /// managed object that is not a COM object to the setter hands the COM side a runtime-made
        /// wrapper.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }

        extern bool IFenreNoObject.IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// HeaderFlags is hidden and non-browsable but not restricted, unlike ObjType.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// The getter and setter share DispId 10, forming one property get/put pair in IDispatch
        /// terms. The value travels as a VARIANT, unlike the IUnknown used by the indexer above.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);

        /// <summary>
        /// The setter pairs with the getter above under the same DispId and int code. A value
        /// written with one code is read back with that same code.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [SpecialName]
        public virtual extern void set___InternalValue([In] int code, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    /// <summary>
    /// This class has the same shape as the additional-data collection above, but its entries are
    /// typed as ISelsaBexCfgRCalibration. Any of the three calibration classes in this file can be
    /// used through that interface.
    /// </summary>
    [Guid("3E0C9813-9AAF-44BE-8E7D-B8529E63B26B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SelsaBexCfgRCalibrationCollClass : ISelsaBexCfgRCalibrationColl, SelsaBexCfgRCalibrationColl, System.Collections.IEnumerable
    {
        /// <summary>
        /// As above, DispId -4 with the enumerator marshaler is what lets a foreach loop walk this
        /// COM collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern ISelsaBexCfgRCalibration get_Entry([In] int Index);

        /// <summary>
        /// The attributes on the ref argument are in a different order from those in the other
        /// collection, but the meaning is the same: the interface pointer is marshalled both in and
        /// out.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsCalibrationInColl([In] int UOID, [Out][MarshalAs(UnmanagedType.Interface)][In] ref ISelsaBexCfgRCalibration foundCalObj);
    }
    /// <summary>
    /// This class also lists ISelsaBexCfgRCalibration, so an instance can be passed wherever that
    /// interface is expected. Its IFenreNoObject members mirror those of
    /// SelsaBexCfgRCalibrationClass and follow the same explicit-implementation rules.
    /// </summary>
    [Guid("EA3CB24B-A4EC-4223-9B40-9DAC9216597C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SelsaBexCfgRCalibrationCHClass : ISelsaBexCfgRCalibrationCH, SelsaBexCfgRCalibrationCH, ISelsaBexCfgRCalibration, ISelsaBexCfgRelated, IFenreNoObject
    {
        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern DateTime IFenreNoObject.DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern DateTime IFenreNoObject.DateModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.ObjType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        extern object IFenreNoObject.this[[In] int code]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// IsValid and SignaledForDelete are read-only flags; nothing declared here changes them.
        /// </summary>
        extern bool IFenreNoObject.IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern byte IFenreNoObject.HeaderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// The same DispId 10 get/put pair as in SelsaBexCfgRCalibrationClass, with the value
        /// exchanged as a VARIANT.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [SpecialName]
        public virtual extern void set___InternalValue([In] int code, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }
    /// <summary>
    /// Like the class above, this one also lists ISelsaBexCfgRCalibration and the shared
    /// IFenreNoObject contract; only its Guid and its own interface differ.
    /// </summary>
    [Guid("DE5A3F4A-8EA1-416C-9B15-DC779866C14C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SelsaBexCfgRCalibrationGHClass : ISelsaBexCfgRCalibrationGH, SelsaBexCfgRCalibrationGH, ISelsaBexCfgRCalibration, ISelsaBexCfgRelated, IFenreNoObject
    {
        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern DateTime IFenreNoObject.DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern DateTime IFenreNoObject.DateModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.ObjType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// This is the same IUnknown-valued, int-keyed indexer as in the other calibration classes,
        /// hidden from browsers and restricted.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }

        extern bool IFenreNoObject.IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern byte IFenreNoObject.HeaderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// The getter and the setter below share DispId 10 and exchange the value as a VARIANT, so
        /// both must be given the same int code.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [SpecialName]
        public virtual extern void set___InternalValue([In] int code, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
