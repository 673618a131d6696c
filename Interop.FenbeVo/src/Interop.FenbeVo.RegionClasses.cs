/*
 * Declares runtime-callable wrappers for seven COM coclasses, each bound to its Guid, so that
 * constructing one with new asks COM to create that coclass. Every member is an extern stub whose
 * body the runtime supplies by forwarding the call to the underlying COM object, so no state is
 * kept on the managed side. Four classes wrap single objects that share the IFenreNoObject
 * property set, and three wrap collections that return those objects by index, by an int key named
 * UOID, or through foreach.
 */
namespace FenbeVo
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterface None means no class interface is generated, so the object is reached only
	/// through the interfaces listed after the colon. IFenreNoObject is implemented explicitly, so
	/// Name, UOID and the other shared properties need a cast to that interface. This is the only
	/// wrapper here that also lists IPritaNixRegionFilter.
	/// </summary>
	[ComImport, Guid("2E062A34-9EAC-47CD-BF43-4DD0B0DF001F"), ClassInterface(ClassInterfaceType.None)]
	public class PritaNixRegFiltSeasonClass : PritaNixRegFiltSeason, IPritaNixRegFiltSeason, IPritaNixRegionFilter, IFenreNoObject
	{
		// Methods
		[TypeLibFunc((short)0x441), DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// The getter shares DispId 10 with the setter above, so under IDispatch the pair forms one
		/// property indexed by an int code. Values cross as VARIANTs, so the returned object can
		/// hold whatever type the COM side stored. TypeLibFunc 0x441 flags both hidden, restricted
		/// and non-browsable in the type library.
		/// </summary>
		[TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get___InternalValue([In] int code);

		// Properties
		extern string IFenreNoObject.Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Like Name, Description arrives as a BSTR that the marshaler converts to a managed
		/// string.
		/// </summary>
		extern string IFenreNoObject.Description { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// UOID is read-only here; the collection lookups below take an int parameter of the same
		/// name.
		/// </summary>
		extern int IFenreNoObject.UOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// Apart from the indexer, PC_ID is the only IFenreNoObject property with a setter, and the
		/// value goes straight to the COM object with no managed-side check.
		/// </summary>
		extern int IFenreNoObject.PC_ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
		extern DateTime IFenreNoObject.DateCreated { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern DateTime IFenreNoObject.DateModified { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern short IFenreNoObject.DataVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// ObjType carries the same hidden, restricted and non-browsable flags as the
		/// internal-value pair.
		/// </summary>
		extern int IFenreNoObject.ObjType { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// The indexer takes an int code like get___InternalValue, but it marshals its value as an
		/// IUnknown interface pointer rather than a VARIANT, so it moves COM objects rather than
		/// plain values.
		/// </summary>
		extern object IFenreNoObject.this[[In] int code] { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IUnknown)] get; [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
		extern bool IFenreNoObject.IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern bool IFenreNoObject.SignaledForDelete { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// HeaderFlags uses 0x440, which is hidden and non-browsable but, unlike the 0x441 members,
		/// not restricted.
		/// </summary>
		extern byte IFenreNoObject.HeaderFlags { [TypeLibFunc((short)0x440), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
	}

	/// <summary>
	/// Wraps the PritaNixRegion2 coclass. It carries the same shared properties and internal-value
	/// pair as the season filter wrapper, and adds get_BoundsBoxValue.
	/// </summary>
	[Guid("E59F54CA-39AE-4F90-8F1F-89E5FAF2F02D"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class PritaNixRegion2Class : PritaNixRegion2, IPritaNixRegion2, IFenreNoObject
	{
		// Methods
		[TypeLibFunc((short)0x441), DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// As in the other entity wrappers, get and set share DispId 10 and move their values as
		/// VARIANTs.
		/// </summary>
		[TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get___InternalValue([In] int code);
		/// <summary>
		/// Returns one double selected by a short Index; what range is valid is decided by the COM
		/// object. The dispatch ID is 0x23 here but 0x25 on PritaNixRegionClass, so late-bound
		/// callers cannot reuse one ID for both classes.
		/// </summary>
		[DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern double get_BoundsBoxValue([In] short Index);

		// Properties
		extern string IFenreNoObject.Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		extern string IFenreNoObject.Description { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		extern int IFenreNoObject.UOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// The PC_ID setter forwards the int directly; any validation or failure surfaces from the
		/// COM call.
		/// </summary>
		extern int IFenreNoObject.PC_ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
		extern DateTime IFenreNoObject.DateCreated { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern DateTime IFenreNoObject.DateModified { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern short IFenreNoObject.DataVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern int IFenreNoObject.ObjType { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern object IFenreNoObject.this[[In] int code] { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IUnknown)] get; [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
		extern bool IFenreNoObject.IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern bool IFenreNoObject.SignaledForDelete { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern byte IFenreNoObject.HeaderFlags { [TypeLibFunc((short)0x440), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
	}

	/// <summary>
	/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
	/// returned by the COM object as a managed IEnumerator, which lets foreach walk the collection.
	/// Items arrive as object and need a cast to PritaNixRegion2.
	/// </summary>
	[ComImport, Guid("09B4FEE2-133B-4F16-BD81-9A31976193E9"), ClassInterface(ClassInterfaceType.None)]
	public class PritaNixRegion2CollClass : PritaNixRegion2Coll, IPritaNixRegion2Coll, IEnumerable
	{
		// Methods
		[DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Fetches one element by int Index, typed as the PritaNixRegion2 coclass interface. The
		/// starting index and the out-of-range behaviour belong to the COM object.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PritaNixRegion2 get_Entry([In] int Index);
		/// <summary>
		/// Looks up by an int passed as UOID. foundFRegion is passed by ref with In and Out, so the
		/// caller's reference is sent in and may be replaced by what the COM side writes back. The
		/// bool comes back alongside it as the method's return value.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsFRegionInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PritaNixRegion2 foundFRegion);
	}

	/// <summary>
	/// The same shape as PritaNixRegion2Class, but it implements IPritaNixRegion and is a separate
	/// coclass with its own Guid. The two types are not interchangeable, and each collection
	/// wrapper below returns only its own element type.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("57CD33FE-9E27-4DD8-9E17-0C13990FBBDF")]
	public class PritaNixRegionClass : PritaNixRegion, IPritaNixRegion, IFenreNoObject
	{
		// Methods
		[DispId(10), TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// Shares DispId 10 with the setter above, as in the other entity wrappers.
		/// </summary>
		[TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get___InternalValue([In] int code);
		/// <summary>
		/// Here get_BoundsBoxValue has DispId 0x25, unlike 0x23 on PritaNixRegion2Class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
		public virtual extern double get_BoundsBoxValue([In] short Index);

		// Properties
		extern string IFenreNoObject.Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		extern string IFenreNoObject.Description { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		extern int IFenreNoObject.UOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern int IFenreNoObject.PC_ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
		extern DateTime IFenreNoObject.DateCreated { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern DateTime IFenreNoObject.DateModified { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern short IFenreNoObject.DataVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern int IFenreNoObject.ObjType { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern object IFenreNoObject.this[[In] int code] { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IUnknown)] get; [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
		extern bool IFenreNoObject.IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern bool IFenreNoObject.SignaledForDelete { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern byte IFenreNoObject.HeaderFlags { [TypeLibFunc((short)0x440), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
	}

	/// <summary>
	/// Follows the same pattern as PritaNixRegion2CollClass: DispId -4 with the enumerator
	/// marshaler gives foreach support, and the yielded objects need a cast to PritaNixRegion.
	/// </summary>
	[ComImport, Guid("C9835D5C-E257-45B6-B11C-8CA26CFCA294"), ClassInterface(ClassInterfaceType.None)]
	public class PritaNixRegionCollClass : PritaNixRegionColl, IPritaNixRegionColl, IEnumerable
	{
		// Methods
		[TypeLibFunc((short)1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Returns one PritaNixRegion by int Index, with indexing rules set by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PritaNixRegion get_Entry([In] int Index);
		/// <summary>
		/// Same in-and-out reference convention as the Region2 lookup, but foundFRegion is a
		/// PritaNixRegion, so a PritaNixRegion2 variable cannot be passed here.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsFRegionInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PritaNixRegion foundFRegion);
	}

	/// <summary>
	/// This entity wrapper declares nothing beyond the internal-value pair and the explicit
	/// IFenreNoObject members; anything further is reached through IPritaNixRegionData2.
	/// </summary>
	[Guid("9E9215B3-F9C9-4894-A7F9-50A3F1A18F21"), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class PritaNixRegionData2Class : PritaNixRegionData2, IPritaNixRegionData2, IFenreNoObject
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10), TypeLibFunc((short)0x441)]
		public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// The getter half of the DispId 10 pair; it returns a VARIANT converted to object.
		/// </summary>
		[TypeLibFunc((short)0x441), DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get___InternalValue([In] int code);

		// Properties
		extern string IFenreNoObject.Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		extern string IFenreNoObject.Description { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
		extern int IFenreNoObject.UOID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern int IFenreNoObject.PC_ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
		extern DateTime IFenreNoObject.DateCreated { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern DateTime IFenreNoObject.DateModified { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern short IFenreNoObject.DataVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern int IFenreNoObject.ObjType { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// The same IUnknown-marshaled indexer as the other entity wrappers; only the attribute
		/// order differs, which has no effect.
		/// </summary>
		extern object IFenreNoObject.this[[In] int code] { [TypeLibFunc((short)0x441), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x441)][param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
		extern bool IFenreNoObject.IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		extern bool IFenreNoObject.SignaledForDelete { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// Hidden and non-browsable through 0x440, matching HeaderFlags on the other three entity
		/// wrappers.
		/// </summary>
		extern byte IFenreNoObject.HeaderFlags { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x440)] get; }
	}

	/// <summary>
	/// Collection wrapper for region data objects, enumerable through DISPID_NEWENUM and the same
	/// IEnumVARIANT-to-IEnumerator marshaler.
	/// </summary>
	[ComImport, Guid("3809DFD0-8A13-4DC4-83A5-1AD4A7E574BC"), ClassInterface(ClassInterfaceType.None)]
	public class PritaNixRegionData2CollClass : PritaNixRegionData2Coll, IPritaNixRegionData2Coll, IEnumerable
	{
		// Methods
		[TypeLibFunc((short)1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Unlike the two region collections, get_Entry here is typed as the IPritaNixRegionData2
		/// interface rather than the coclass interface, so code that holds a PritaNixRegionData2
		/// needs a cast.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IPritaNixRegionData2 get_Entry([In] int Index);
		/// <summary>
		/// Uses the by-ref, in-and-out lookup convention keyed by an int UOID, but the found object
		/// is typed IPritaNixRegionData2, matching get_Entry above.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsFRegionDataInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IPritaNixRegionData2 foundFRD);
	}
}
