/*
 * Declares runtime-callable wrappers for COM classes of equipment configuration objects. Each
 * class is marked ComImport with a CLSID, so creating one with new asks COM to instantiate that
 * class. Every extern member has no managed body and is forwarded to the COM object through the
 * listed interfaces. The four configuration classes share the same IFenreNoObject members and an
 * internal-value get/set pair keyed by an int code, and each adds its own indexed getters. The
 * collection class returns configuration entries typed as ISelsaBexCfgREquipConfig and supports
 * foreach through a COM enumerator.
 */
namespace FenbeVo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
    /// only through the interfaces it lists. The Guid is the CLSID used when the wrapper is
    /// instantiated.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("FA4C99C3-F842-4770-B1A9-913B4226209D")]
    public class SelsaBexCfgRControllerSVClass : ISelsaBexCfgRControllerSV, SelsaBexCfgRControllerSV, ISelsaBexCfgRController, ISelsaBexCfgRelated, IFenreNoObject    {
        // Methods
        [DispId(10), TypeLibFunc(0x441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);
        /// <summary>
        /// This shares DispId 10 with the getter above, so late-bound callers see the two as the
        /// read and write halves of one parameterized property. TypeLibFunc 0x441 marks it
        /// restricted, hidden and non-browsable, and the value travels as a VARIANT in both
        /// directions.
        /// </summary>
        [DispId(10), TypeLibFunc(0x441)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// This returns a double for a 16-bit index. Any check of that index happens inside the COM
        /// object, and a failing HRESULT reaches the caller as a COMException.
        /// </summary>
        [DispId(26)]
        public virtual extern double get_SpeedCalValue([In] short calIndex);
        /// <summary>
        /// The IFenreNoObject members are implemented explicitly, so they can be reached only
        /// through a reference typed as IFenreNoObject, not through the class type. The BSTR return
        /// is converted to a managed string.
        /// </summary>
        extern string IFenreNoObject.Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string IFenreNoObject.Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IFenreNoObject.UOID { get; }
        /// <summary>
        /// Apart from the indexer, PC_ID is the only IFenreNoObject member with a setter, and its
        /// value is passed in only.
        /// </summary>
        extern int IFenreNoObject.PC_ID {
            get;
            [param: In]
            set;
        }
        /// <summary>
        /// DateCreated and DateModified arrive as COM DATE values and are converted to DateTime by
        /// the marshaler.
        /// </summary>
        extern DateTime IFenreNoObject.DateCreated { get; }
        extern DateTime IFenreNoObject.DateModified { get; }
        extern short IFenreNoObject.DataVersion { get; }
        extern int IFenreNoObject.ObjType {
            // Flag 0x441 hides this getter from object browsers and marks it restricted, but it
            // stays callable from C# through the interface.
            [TypeLibFunc(0x441)]
            get;
        }
        /// <summary>
        /// Unlike get___InternalValue, which marshals a VARIANT, this indexer passes its value as
        /// an IUnknown interface pointer in both directions.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code] {
            [TypeLibFunc(0x441)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [TypeLibFunc(0x441)]
            [param: In, MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        extern bool IFenreNoObject.IsValid { get; }
        extern bool IFenreNoObject.SignaledForDelete { get; }
        extern byte IFenreNoObject.HeaderFlags {
            // Flag 0x440 is hidden and non-browsable but, unlike the other hidden members, not
            // restricted.
            [TypeLibFunc(0x440)]
            get;
        }
    }

    /// <summary>
    /// This class has the same IFenreNoObject and internal-value members as the controller class.
    /// It implements the equipment-config interfaces instead of the controller ones and adds
    /// per-index swath, section and segment queries.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("A7DCB4AC-1D41-4A4F-B7CD-2586AAEC387C")]
    public class SelsaBexCfgREquipConfigARClass : ISelsaBexCfgREquipConfigAR, SelsaBexCfgREquipConfigAR, ISelsaBexCfgREquipConfig, ISelsaBexCfgRelated, IFenreNoObject    {
        // Methods
        [DispId(10), TypeLibFunc(0x441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);
        [DispId(10), TypeLibFunc(0x441)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispIds 28, 36 and 37 are the same in all three equipment-config classes here, so late
        /// binding resolves these getters identically on each of them.
        /// </summary>
        [DispId(28)]
        public virtual extern byte get_SwathSegmentFlagByte([In] short Index);
        /// <summary>
        /// The section and segment getters take separate index parameters, and each returns a bool
        /// converted from the COM boolean.
        /// </summary>
        [DispId(36)]
        public virtual extern bool get_SectionAvailable([In] short sectionIndex);
        [DispId(37)]
        public virtual extern bool get_SegmentAvailable([In] short segIndex);
        extern string IFenreNoObject.Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string IFenreNoObject.Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IFenreNoObject.UOID { get; }
        extern int IFenreNoObject.PC_ID {
            get;
            [param: In]
            set;
        }
        extern DateTime IFenreNoObject.DateCreated { get; }
        extern DateTime IFenreNoObject.DateModified { get; }
        extern short IFenreNoObject.DataVersion { get; }
        extern int IFenreNoObject.ObjType {
            [TypeLibFunc(0x441)]
            get;
        }
        extern object IFenreNoObject.this[[In] int code] {
            [TypeLibFunc(0x441)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [TypeLibFunc(0x441)]
            [param: In, MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        extern bool IFenreNoObject.IsValid { get; }
        extern bool IFenreNoObject.SignaledForDelete { get; }
        extern byte IFenreNoObject.HeaderFlags {
            [TypeLibFunc(0x440)]
            get;
        }
    }

    /// <summary>
    /// This class adds four sensor getters, DispIds 53 to 56, to the base equipment-config members.
    /// All four take the same 16-bit sensorIndex parameter.
    /// </summary>
    [ComImport, Guid("F88461A6-0E1C-4766-9A69-D800D86277DD"), ClassInterface(ClassInterfaceType.None)]
    public class SelsaBexCfgREquipConfigCHClass : ISelsaBexCfgREquipConfigCH, SelsaBexCfgREquipConfigCH, ISelsaBexCfgREquipConfig, ISelsaBexCfgRelated, IFenreNoObject    {
        // Methods
        [TypeLibFunc(0x441), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);
        /// <summary>
        /// Every configuration class here uses DispId 10 for its internal-value pair.
        /// </summary>
        [TypeLibFunc(0x441), DispId(10)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(28)]
        public virtual extern byte get_SwathSegmentFlagByte([In] short Index);
        [DispId(36)]
        public virtual extern bool get_SectionAvailable([In] short sectionIndex);
        [DispId(37)]
        public virtual extern bool get_SegmentAvailable([In] short segIndex);
        /// <summary>
        /// The enum travels as its underlying integer, so a value outside the declared members is
        /// still returned as that number.
        /// </summary>
        [DispId(53)]
        public virtual extern SelsaBexEquipConfigSensorLocationType get_SensorLocationType([In] short sensorIndex);
        [DispId(54)]
        public virtual extern short get_SensorNumDetectors([In] short sensorIndex);
        [DispId(55)]
        public virtual extern short get_SensorSegmentIndex([In] short sensorIndex);
        [DispId(56)]
        public virtual extern bool get_SensorActive([In] short sensorIndex);
        extern string IFenreNoObject.Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string IFenreNoObject.Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IFenreNoObject.UOID { get; }
        extern int IFenreNoObject.PC_ID {
            get;
            [param: In]
            set;
        }
        extern DateTime IFenreNoObject.DateCreated { get; }
        extern DateTime IFenreNoObject.DateModified { get; }
        extern short IFenreNoObject.DataVersion { get; }
        extern int IFenreNoObject.ObjType {
            [TypeLibFunc(0x441)]
            get;
        }
        /// <summary>
        /// This indexer is declared identically in every configuration class here.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code] {
            [TypeLibFunc(0x441)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [TypeLibFunc(0x441)]
            [param: In, MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        extern bool IFenreNoObject.IsValid { get; }
        extern bool IFenreNoObject.SignaledForDelete { get; }
        extern byte IFenreNoObject.HeaderFlags {
            [TypeLibFunc(0x440)]
            get;
        }
    }

    /// <summary>
    /// This class implements only the base equipment-config interface. It has the same three
    /// indexed getters as the AR and CH classes but none of their extra members.
    /// </summary>
    [Guid("689BE805-2915-4194-8173-F3876E27296A"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class SelsaBexCfgREquipConfigClass : ISelsaBexCfgREquipConfig, SelsaBexCfgREquipConfig, ISelsaBexCfgRelated, IFenreNoObject    {
        // Methods
        [TypeLibFunc(0x441), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([In] int code);
        [TypeLibFunc(0x441), DispId(10)]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(28)]
        public virtual extern byte get_SwathSegmentFlagByte([In] short Index);
        [DispId(36)]
        public virtual extern bool get_SectionAvailable([In] short sectionIndex);
        [DispId(37)]
        public virtual extern bool get_SegmentAvailable([In] short segIndex);
        extern string IFenreNoObject.Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string IFenreNoObject.Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IFenreNoObject.UOID { get; }
        extern int IFenreNoObject.PC_ID {
            get;
            [param: In]
            set;
        }
        extern DateTime IFenreNoObject.DateCreated { get; }
        extern DateTime IFenreNoObject.DateModified { get; }
        extern short IFenreNoObject.DataVersion { get; }
        extern int IFenreNoObject.ObjType {
            [TypeLibFunc(0x441)]
            get;
        }
        extern object IFenreNoObject.this[[In] int code] {
            [TypeLibFunc(0x441)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [TypeLibFunc(0x441)]
            [param: In, MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        extern bool IFenreNoObject.IsValid { get; }
        extern bool IFenreNoObject.SignaledForDelete { get; }
        extern byte IFenreNoObject.HeaderFlags {
            [TypeLibFunc(0x440)]
            get;
        }
    }

    /// <summary>
    /// This class is not an IFenreNoObject. GetEnumerator uses DispId -4, the standard
    /// DISPID_NEWENUM, and its custom marshaler wraps the returned IEnumVARIANT as an IEnumerator,
    /// which lets foreach walk the collection.
    /// </summary>
    [Guid("2B02B68D-BBF1-4718-99D2-36399AA3BFDA"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class SelsaBexCfgREquipConfigCollClass : ISelsaBexCfgREquipConfigColl, SelsaBexCfgREquipConfigColl, IEnumerable    {
        // Methods
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Entries are returned through the base interface. A caller that needs AR or CH members
        /// must cast the result, and that cast throws InvalidCastException if the COM object lacks
        /// the interface.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISelsaBexCfgREquipConfig get_Entry([In] int Index);
        /// <summary>
        /// This returns a bool for the given UOID. foundFRD is passed by reference both in and out,
        /// so the COM side may replace the caller's variable. Both the index and the UOID are
        /// 32-bit here, unlike the 16-bit indexes of the config getters.
        /// </summary>
        [DispId(3)]
        public virtual extern bool IsEquipConfigInColl([In] int UOID, [In, MarshalAs(UnmanagedType.Interface), Out] ref ISelsaBexCfgREquipConfig foundFRD);
    }
}
