/*
 * Declares managed bindings for COM classes and enums of the FenbeVo type library, so .NET code
 * can create the native objects and call them like ordinary classes. Each class is a [ComImport]
 * coclass whose members have no managed body: the runtime forwards every call through the listed
 * COM interfaces and marshals arguments and results as the attributes direct. The object classes
 * expose the shared IFenreNoObject members only as explicit interface implementations, so callers
 * must cast to IFenreNoObject to reach them. The collection class hands out ISelsaBexCfgRelated
 * items by index or through a foreach-compatible enumerator, and the enums supply the numeric
 * codes passed to and from the native side.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FenbeVo
{
    /// <summary>
    /// Writing `new SelsaBexCfgRelatedClass()` makes the runtime create the native object whose
    /// class ID is the Guid below, and a failed creation surfaces as a COMException.
    /// ClassInterfaceType.None means no class interface is generated, so the object is reachable
    /// only through the interfaces it lists.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2409588C-37C0-4541-BE61-F26BC6760F5B")]
    public class SelsaBexCfgRelatedClass : ISelsaBexCfgRelated, SelsaBexCfgRelated, IFenreNoObject
    {
        // Methods

        [TypeLibFunc(0x441), DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);
        /// <summary>
        /// The getter above and this setter share DispId 10, so late-bound callers see them as the
        /// get and put halves of one property indexed by code. Values cross as VARIANTs
        /// (UnmanagedType.Struct), which is why they are typed object. TypeLibFunc 0x441 combines
        /// the restricted, hidden and nonbrowsable flags, keeping the member out of normal
        /// listings.
        /// </summary>
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        // Properties

        extern string IFenreNoObject.Name
        {
            // BStr marshalling turns the native BSTR into a managed string; being an explicit
            // implementation, it is not visible on a variable typed as the class.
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
        /// <summary>
        /// Only a getter is declared, so managed code can read this identifier but not assign it.
        /// </summary>
        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// PC_ID is the only IFenreNoObject property in this class with both accessors; [In] on the
        /// setter's value marks it as flowing to the native side only.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// DateTime uses the default COM mapping, an OLE Automation DATE, which the runtime
        /// converts to and from DateTime at the boundary.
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
        /// <summary>
        /// Typed short, so a version is limited to the 16-bit signed range, at most 32767.
        /// </summary>
        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern int IFenreNoObject.ObjType
        {
            // Carries the same 0x441 flags as get___InternalValue, hiding it from type browsers
            // while leaving it callable.
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Indexed by an int code like get___InternalValue, but values move as raw IUnknown
        /// pointers rather than VARIANTs, so only COM objects fit, not numbers or strings.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            // The value is marked [In] and marshalled as IUnknown, so the native side receives an
            // interface pointer and nothing is copied back.
            [param: In]
            [TypeLibFunc(0x441)]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// In COM interop a bool defaults to a VARIANT_BOOL, which the runtime maps to true or
        /// false.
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
            // 0x440 sets hidden and nonbrowsable but not restricted, unlike the 0x441 members.
            [TypeLibFunc(0x440)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Created by class ID like the other coclasses. GetEnumerator uses DispId -4, the standard
    /// new-enum ID, and the EnumeratorToEnumVariantMarshaler wraps the native IEnumVARIANT as an
    /// IEnumerator, which is what lets foreach walk the items; TypeLibFunc(1) marks it restricted.
    /// </summary>
    [Guid("98A77840-13C4-4945-A03C-08246A9F7EE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SelsaBexCfgRelatedCollClass : ISelsaBexCfgRelatedColl, SelsaBexCfgRelatedColl, IEnumerable
    {
        // Methods

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The managed side performs no range check on Index; a failing HRESULT from the native
        /// call is raised as an exception, and the returned interface pointer is wrapped as
        /// ISelsaBexCfgRelated.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISelsaBexCfgRelated get_Entry([In] int Index);
    }

    /// <summary>
    /// The Guid only identifies the enum in the type library and has no effect on the values.
    /// Values are grouped by high byte: below 0x100 plain kinds, then 0x100 equip config, 0x200
    /// controller, 0x300 calibration, 0x400 run time. Suffixed members add a fixed low byte (GH 1,
    /// AR 2, SV 3, CH 5), e.g. ControllerAR is 0x200 + 2 = 0x202.
    /// </summary>
    [Guid("F10A5B83-71DF-4728-AD22-3800B8793CF5")]
    public enum SelsaBexCfgRelatedType
    {
        SelsaBexCfgRelatedTypeGeneric = 0,
        SelsaBexCfgRelatedTypeOperatingConfig = 1,
        SelsaBexCfgRelatedTypeImplement = 2,
        SelsaBexCfgRelatedTypeContainer = 3,
        SelsaBexCfgRelatedTypeVehicle = 4,
        SelsaBexCfgRelatedTypeProduct = 5,
        SelsaBexCfgRelatedTypeProductMix = 6,
        SelsaBexCfgRelatedTypeProduct2 = 7,
        /// <summary>
        /// The plain kinds run contiguously from 0 to 8; a new plain kind taking 9 would still stay
        /// below the 0x100 group.
        /// </summary>
        SelsaBexCfgRelatedTypeMemo = 8,
        SelsaBexCfgRelatedTypeEquipConfig = 0x100,
        SelsaBexCfgRelatedTypeEquipConfigGH = 0x101,
        SelsaBexCfgRelatedTypeEquipConfigAR = 0x102,
        SelsaBexCfgRelatedTypeEquipConfigSV = 0x103,
        /// <summary>
        /// Written in decimal, 260 is 0x104, placing SV2 between SV at 0x103 and CH at 0x105 within
        /// the equip-config group.
        /// </summary>
        SelsaBexCfgRelatedTypeEquipConfigSV2 = 260,
        SelsaBexCfgRelatedTypeEquipConfigCH = 0x105,
        SelsaBexCfgRelatedTypeController = 0x200,
        SelsaBexCfgRelatedTypeControllerGH = 0x201,
        SelsaBexCfgRelatedTypeControllerAR = 0x202,
        SelsaBexCfgRelatedTypeControllerSV = 0x203,
        /// <summary>
        /// CH keeps low byte 5 even though no 0x204 member exists, so the suffix bytes line up
        /// across groups.
        /// </summary>
        SelsaBexCfgRelatedTypeControllerCH = 0x205,
        SelsaBexCfgRelatedTypeCalibration = 0x300,
        SelsaBexCfgRelatedTypeCalibrationGH = 0x301,
        /// <summary>
        /// The calibration group has only the GH and CH variants, at 0x301 and 0x305.
        /// </summary>
        SelsaBexCfgRelatedTypeCalibrationCH = 0x305,
        SelsaBexCfgRelatedTypeRunTime = 0x400,
        /// <summary>
        /// AR is the only run-time variant: 0x400 + 2.
        /// </summary>
        SelsaBexCfgRelatedTypeRunTimeAR = 0x402,
        /// <summary>
        /// 0x7fff is 32767, the largest positive 16-bit value, and lies above every group.
        /// </summary>
        SelsaBexCfgRelatedTypeUndefined = 0x7fff
    }

    /// <summary>
    /// A cast from any int, such as (SelsaBexDistanceSourceType)9, still compiles and is not
    /// rejected at run time, so unlisted values from the native side must be checked by the caller.
    /// </summary>
    [Guid("8D19CE83-B56C-437F-A6D2-77B760F37D23")]
    public enum SelsaBexDistanceSourceType
    {
        SelsaBexDistanceSourceNone = 0,
        SelsaBexDistanceSourceGPS = 1,
        SelsaBexDistanceSourceSerial = 2,
        SelsaBexDistanceSourceManual = 3,
        SelsaBexDistanceSourceOEMCAN = 4,
        SelsaBexDistanceSourceController = 5,
        SelsaBexDistanceSourceRFU1 = 6,
        /// <summary>
        /// 7 follows the single-source values 1 through 6 as its own code, not as a combination of
        /// them.
        /// </summary>
        SelsaBexDistanceSourceMixedSources = 7,
        SelsaBexDistanceSourceUndefined = 0x7fff
    }

    /// <summary>
    /// The operations run contiguously from 0 to 4, with the same 0x7fff Undefined as the other
    /// 16-bit enums.
    /// </summary>
    [Guid("8696375C-85F8-4857-B0C6-19288B4020B5")]
    public enum SelsaBexEquipConfigOperationType
    {
        SelsaBexEquipConfigOperationHarvest = 0,
        SelsaBexEquipConfigOperationPlanting = 1,
        SelsaBexEquipConfigOperationApplication = 2,
        SelsaBexEquipConfigOperationTillage = 3,
        SelsaBexEquipConfigOperationCottonHarvest = 4,
        SelsaBexEquipConfigOperationUndefined = 0x7fff
    }

    /// <summary>
    /// Undefined here is 0xff (255), not 0x7fff, so code testing for an undefined value must
    /// compare with this enum's own member rather than one shared constant.
    /// </summary>
    [Guid("899DFAB9-1BB8-4BB3-AE43-5E0E3875AB3C")]
    public enum SelsaBexEquipConfigSensorLocationType
    {
        SelsaBexEquipConfigSensorLocationTypeFront = 0,
        SelsaBexEquipConfigSensorLocationTypeBack = 1,
        SelsaBexEquipConfigSensorLocationTypeUndefined = 0xff
    }

    /// <summary>
    /// A region-filter coclass: besides IFenreNoObject it implements IPritaNixRegionFilter, and it
    /// is created by class ID the same way.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("724D87EF-2342-43D5-8524-2744517824B5")]
    public class PritaNixRegFiltFarmClass : IPritaNixRegFiltFarm, PritaNixRegFiltFarm, IPritaNixRegionFilter, IFenreNoObject
    {
        // Methods

        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x441), DispId(10)]
        public virtual extern object get___InternalValue([In] int code);
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId 0x17 (23) here differs from 0x1a (26) in the field class, so a dispatch ID looked
        /// up on one class cannot be reused on the other. The index is a short, and a failing
        /// HRESULT surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        public virtual extern double get_BoundsBoxValue([In] short Index);

        // Properties

        extern string IFenreNoObject.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern string IFenreNoObject.Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The setter is declared before the getter here; accessor order inside a property does not
        /// change the binding.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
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
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Marshals values as IUnknown pointers, matching the indexer on the other classes.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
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
        /// 0x440 flags again: hidden and nonbrowsable, still callable.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x440)]
            get;
        }
    }

    /// <summary>
    /// Same member set as the farm filter class, differing only in class ID, its own interfaces,
    /// and the dispatch ID of get_BoundsBoxValue.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1CC263FA-74EC-4BD5-9709-48950B899A07")]
    public class PritaNixRegFiltFieldClass : IPritaNixRegFiltField, PritaNixRegFiltField, IPritaNixRegionFilter, IFenreNoObject
    {
        // Methods

        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(0x441), DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get___InternalValue([In] int code);
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// 0x1a is 26; a short index selects one double from the native bounds data.
        /// </summary>
        [DispId(0x1a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_BoundsBoxValue([In] short Index);

        // Properties

        extern string IFenreNoObject.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern string IFenreNoObject.Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// PC_ID keeps its setter here, as in every class in this namespace.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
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
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Values move as IUnknown pointers, so only COM objects can be stored through this
        /// indexer.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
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
            [TypeLibFunc(0x440)]
            get;
        }
    }

    /// <summary>
    /// Unlike the farm and field filters, this class has no get_BoundsBoxValue; all its other
    /// members follow the same pattern.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C39FF70F-06C5-4AF9-BF14-A92A7767A918")]
    public class PritaNixRegFiltPerson2Class : IPritaNixRegFiltPerson2, PritaNixRegFiltPerson2, IPritaNixRegionFilter, IFenreNoObject
    {
        // Methods

        [DispId(10)]
        [TypeLibFunc(0x441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get___InternalValue([In] int code);
        /// <summary>
        /// The DispId and TypeLibFunc attributes are written on one line but carry the same flags
        /// and ID as the getter, pairing them as get and put.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x441), DispId(10)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        // Properties

        extern string IFenreNoObject.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern string IFenreNoObject.Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The value is passed [In] to the native object; reading it back goes through the getter
        /// below.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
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
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Same IUnknown-based indexer as the other classes, keyed by int code.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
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
            [TypeLibFunc(0x440)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Same shape as the Person2 class, with its own class ID and interfaces; it also lacks
    /// get_BoundsBoxValue.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("652DCF52-2DE0-41E6-A9FA-210E45525C5C")]
    public class PritaNixRegFiltPersonClass : IPritaNixRegFiltPerson, PritaNixRegFiltPerson, IPritaNixRegionFilter, IFenreNoObject
    {
        // Methods

        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get___InternalValue([In] int code);
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        // Properties

        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string IFenreNoObject.Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// As in the other region-filter classes, this setter is the only writable IFenreNoObject
        /// property.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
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
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Values move as IUnknown pointers, unlike get___InternalValue, which moves VARIANTs.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [TypeLibFunc(0x441)]
            [MethodImpl(MethodImplOptions.InternalCall)]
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
        /// Hidden and nonbrowsable through 0x440, but not restricted.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [TypeLibFunc(0x440)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
