/*
 * Declares the managed side of a COM component so .NET code can call it: interfaces, creatable
 * classes, enums and fixed-layout structs. A call on a ComImport class or interface goes through
 * the runtime's COM wrapper to the native object, and results come back as return values, out or
 * ref parameters, VARIANTs, or structs the object fills in place. The collection types pair an
 * indexed get_Entry with an enumerator converted from the COM enumerator, so foreach works over
 * them. No state is kept on the managed side. Declaration order, GUIDs and struct layouts must
 * match the native definitions, or calls land on the wrong slot or read the wrong bytes.
 */
namespace MiteTra
{
	using System.Runtime.InteropServices;




	/// <summary>
	/// Summary description for AgLFHarvGrainFlowSDSampleStruct.
	/// </summary>

	[ComImport]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7C85743D-F037-4C96-8037-0B598202A70C")]
	public interface IAgLFHarvGrainFlowSDSampleStruct	
	{
		/// <summary>
		/// The extern InternalCall marker leaves the body to the runtime, which forwards the call
		/// to the COM object. Because the interface derives from IUnknown only, this method takes
		/// the first vtable slot after IUnknown's three. The struct is passed by reference and
		/// marked In and Out, so the caller's copy goes in and the object's writes come back into
		/// that same variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetStruct([In, Out] ref MiteTra.AgLFHarvGrainFlowSDSampleStruct pVal);
	}


	/// <summary>
	/// A dual interface: early-bound calls use vtable order, and late-bound calls use the DispId
	/// values. Reordering members or changing a DispId breaks one path or the other.
	/// </summary>
	[ComImport]
	[Guid("E0187CC1-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFHarvGrainSampleGrp : IAgLFSampleGrp
	{
		/// <summary>
		/// The runtime forwards the call to the COM object; nothing is done on the managed side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		void ClearSamples();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743817)]
		void ResetToSampleStart();

		/// <summary>
		/// Only a reference to the caller's existing sample object goes in, marked In. Any result
		/// must show up as the returned bool or as changes the COM object makes to that sample
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		bool NextSample([In, MarshalAs(UnmanagedType.Interface)] MiteTra.IAgLFSample updatedSample);

		/// <summary>
		/// The object parameter is marshalled as a VARIANT in both directions. Whatever the COM
		/// object stores there replaces the caller's value; a SAFEARRAY comes back as a managed
		/// System.Array, so callers cast the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743823)]
		void GenerateSampleHeader([In, Out, MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		void GenerateUnitHeader([In, Out, MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);

		/// <summary>
		/// Works like the header calls: the VARIANT passed by ref is overwritten with the object's
		/// values, and the bool return is decided by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		bool GenerateNextSampleArray([In, Out, MarshalAs(UnmanagedType.Struct)] ref object valueArray);

		/// <summary>
		/// Takes the concrete sample type rather than IAgLFSample, so only objects of that type can
		/// be passed. As with NextSample, the object is supplied by the caller and any update
		/// happens on it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool NextHarvGrainSample([In, MarshalAs(UnmanagedType.Interface)] AgLFHarvGrainSample updatedSample);
	}


	/// <summary>
	/// Summary description for AgLFHarvGrainSampleStruct.
	/// </summary>

	[ComImport]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C83F8FC6-5910-4EC3-A56F-5485DCAA07D2")]
	public interface IAgLFHarvGrainSampleStruct	
	{
		/// <summary>
		/// One GetStruct slot on an IUnknown-only interface; the struct is filled in place through
		/// the In/Out reference.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetStruct([In, Out] ref MiteTra.AgLFHarvGrainSampleStruct pVal);
	}

	/// <summary>
	/// Summary description for AgLFHarvGrainModeInstStruct.
	/// </summary>
	[ComImport]
	[Guid("D3F32FA1-3C4E-475A-AC04-947C674DDBA0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAgLFHarvGrainModeInstStruct
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetStruct([In, Out] ref MiteTra.AgLFHarvGrainModeInstStruct pVal);
	}


	/// <summary>
	/// The collection interface redeclares GetEnumerator below so the COM enumerator, not a managed
	/// one, is returned for foreach.
	/// </summary>
	[ComImport]
	[Guid("5CB1DD49-ACA6-11D2-868D-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFHarvGrainSamples : System.Collections.IEnumerable
	{
		/// <summary>
		/// The index and the base1 flag go to the COM object unchanged, and the lookup happens
		/// there. An out-of-range index surfaces as whatever failure HRESULT the object returns,
		/// raised as a .NET exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AgLFHarvGrainSample get_Entry([In] int Index, [In] bool base1);

		/// <summary>
		/// DispId -4 is the standard COM identifier for a collection's enumerator. The custom
		/// marshaler wraps the returned IEnumVARIANT as a managed IEnumerator. The new modifier
		/// hides IEnumerable.GetEnumerator so this marshalled version is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}



	/// <summary>
	/// Summary description for AgLFSnapShots.
	/// </summary>
	[ComImport]
	[Guid("EFDF9E2A-F0DD-11D2-86C9-006008BF1B1A")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSnapShotsClass 
		: IAgLFSnapShots, AgLFSnapShots, System.Collections.IEnumerable
	{
		/// <summary>
		/// Creating this class with new makes the runtime instantiate the COM object by the class
		/// GUID above. ClassInterfaceType.None means the object is reached only through the
		/// interfaces it lists, and this extern method forwards to the matching COM member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AgLFSnapShot get_Entry([System.Runtime.InteropServices.InAttribute] int Index, [System.Runtime.InteropServices.InAttribute] bool base1);

		/// <summary>
		/// Gives foreach over the COM collection by converting the object's IEnumVARIANT into a
		/// managed enumerator.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Summary description for AgLFSwathDataSampleType.
	/// </summary>

	[System.Runtime.InteropServices.Guid("4E3F5A44-7B58-11D3-80FB-00C04F4D25D7")]
	public enum AgLFSwathDataSampleType
	{
		/// <summary>
		/// Enum values are written into the native struct as 32-bit integers, so each value here
		/// must match its native counterpart exactly.
		/// </summary>
		AgLFSwathDataSampleTypeGeneric = 0,
		/// <summary>
		/// The values are not consecutive, so code must test the named members and must not use the
		/// values as indexes.
		/// </summary>
		AgLFSwathDataSampleTypeHarvGrainFlow = 16,
		/// <summary>
		/// 32767 is set well apart from the defined values, so a new member can be added in between
		/// without colliding with it.
		/// </summary>
		AgLFSwathDataSampleTypeUndefined = 32767,
	}

	/// <summary>
	/// Summary description for AgLFSwathWidthSource.
	/// </summary>

	[System.Runtime.InteropServices.Guid("DC0F85E8-49B0-11D3-80E3-00C04F4D25D7")]
	public enum AgLFSwathWidthSource
	{
		/// <summary>
		/// Used as the SwathWidthSource field of AgLFSwathDataSampleStruct, so it occupies four
		/// bytes there.
		/// </summary>
		AgLFSwathWidthSourceOperator = 0,
		AgLFSwathWidthSourceUndefined = 32767,
	}

	/// <summary>
	/// 
	///                     AgLFSwathDataSampleStruct
	/// 
	///     Sample structure of the sample data
	/// 
	/// </summary>
	///

	[StructLayout(LayoutKind.Sequential, Pack = 8), Guid("A02F83AC-340F-423A-B193-4C147CBABE23")]
	public struct AgLFSwathDataSampleStruct
	{
		/// <summary>
		/// With sequential layout and Pack 8, each field sits at its natural alignment. Tracing the
		/// offsets: size at 0, then four padding bytes, SampleValue at 8, SwathID at 16,
		/// SwathDataSampleType at 20, SwathWidth at 24, SwathWidthSource at 32, ErrorCondition at
		/// 36, DataVersion at 38, and the three offsets at 40, 48 and 56. That gives 64 bytes,
		/// which the native side must agree with.
		/// </summary>
		public System.Int32 size;
		/// <summary>
		/// Moving this double or any other field changes every offset after it and breaks the match
		/// with the native struct.
		/// </summary>
		public System.Double SampleValue;
		public System.Int32 SwathID;
		public AgLFSwathDataSampleType SwathDataSampleType;
		public System.Double SwathWidth;
		public AgLFSwathWidthSource SwathWidthSource;
		/// <summary>
		/// Two Int16 fields sit together at offsets 36 and 38, filling the four bytes before the
		/// doubles without padding.
		/// </summary>
		public System.Int16 ErrorCondition;
		public System.Int16 DataVersion;
		public System.Double DeltaXOffset;
		public System.Double DeltaYOffset;
		public System.Double DeltaHeightOffset;
	}




	/// <summary>
	/// Summary description for AgLFSwathDataSample.
	/// </summary>

	[ComImport]
	[System.Runtime.InteropServices.Guid("FD5F0E5C-7B54-11D3-80FB-00C04F4D25D7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSwathDataSampleClass
		: IAgLFSwathDataSample, AgLFSwathDataSample, IAgLFSwathDataSampleStruct
	{
		/// <summary>
		/// This single extern method implements IAgLFSwathDataSample.GetStruct, since the
		/// signatures match. The call goes to the COM object, which fills the caller's struct.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetStruct([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref MiteTra.AgLFSwathDataSampleStruct pVal);
	}
	/// <summary>
	/// ComVisible(false) keeps this plain managed interface out of COM exposure. It has no GUID or
	/// ComImport, and exists only as a managed contract implemented by AgLFSwathDataSampleClass.
	/// </summary>
	[ComVisible(false)]
	public interface IAgLFSwathDataSample
	{
		/// <summary>
		/// MarshalAs Struct on a ref struct parameter has no effect on this non-COM interface; the
		/// parameter is an ordinary managed by-reference struct.
		/// </summary>
		void GetStruct(
			[MarshalAs(UnmanagedType.Struct)] ref AgLFSwathDataSampleStruct pVal);
	}


	/// <summary>
	/// Summary description for AgLFSwathDataSamples.
	/// </summary>

	[ComImport]
	[System.Runtime.InteropServices.Guid("FD5F0E5E-7B54-11D3-80FB-00C04F4D25D7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSwathDataSamplesClass 
		: IAgLFSwathDataSamples, AgLFSwathDataSamples, System.Collections.IEnumerable
	{
		/// <summary>
		/// Returns the managed IAgLFSwathDataSample interface, so callers can call GetStruct on
		/// each entry directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IAgLFSwathDataSample get_Entry([System.Runtime.InteropServices.InAttribute] int Index, [System.Runtime.InteropServices.InAttribute] bool base1);

		/// <summary>
		/// Same enumerator pattern as the other collections; DispId -4 and the custom marshaler
		/// turn the COM enumerator into a managed one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Summary description for AgLFSwathSegmentSampleType.
	/// </summary>

	[System.Runtime.InteropServices.Guid("4E3F5A41-7B58-11D3-80FB-00C04F4D25D7")]
	public enum AgLFSwathSegmentSampleType
	{
		AgLFSwathSegmentSampleTypeGeneric = 0,
		AgLFSwathSegmentSampleTypeFlow = 1,
		AgLFSwathSegmentSampleTypeUndefined = 32767,
	}

	/// <summary>
	/// 
	///                     AgLFSwathSegmentSampleStruct
	/// 
	///     Sample structure of the sample data
	/// 
	/// </summary>
	///

	[StructLayout(LayoutKind.Sequential, Pack = 8), Guid("0CD731B0-815B-4BE2-934E-CE4E26B1BB1D")]
	public struct AgLFSwathSegmentSampleStruct
	{
		/// <summary>
		/// Offsets under sequential layout with Pack 8: size 0, SwathSegmentID 4,
		/// ActiveSegmentWidth 8, DeltaXOffset 16, DeltaYOffset 24, DeltaHeightOffset 32,
		/// TotalNumberOfSensors 40, ActiveNumberOfSensors 42, SwathSegmentValid 44, two bytes of
		/// padding, SwathSegmentSampleType 48, DataVersion 52, two more bytes of padding,
		/// SampleValue 56. That gives 64 bytes in total.
		/// </summary>
		public System.Int32 size;
		public System.Int32 SwathSegmentID;
		public System.Double ActiveSegmentWidth;
		public System.Double DeltaXOffset;
		public System.Double DeltaYOffset;
		public System.Double DeltaHeightOffset;
		public System.Int16 TotalNumberOfSensors;
		public System.Int16 ActiveNumberOfSensors;
		public System.Int16 SwathSegmentValid;
		/// <summary>
		/// The enum is four bytes, so it is aligned to 48 instead of following the Int16 fields
		/// directly at 46.
		/// </summary>
		public AgLFSwathSegmentSampleType SwathSegmentSampleType;
		public System.Int16 DataVersion;
		/// <summary>
		/// Putting this double last forces padding from 54 to 56. Moving it changes the struct size
		/// and all later offsets.
		/// </summary>
		public System.Double SampleValue;
	}




	/// <summary>
	/// Summary description for AgLFSwathSegmentSample.
	/// </summary>

	[ComImport]
	[System.Runtime.InteropServices.Guid("FD5F0E54-7B54-11D3-80FB-00C04F4D25D7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSwathSegmentSampleClass 
		: IAgLFSwathSegmentSample, AgLFSwathSegmentSample, IAgLFSwathSegmentSampleStruct
	{
		/// <summary>
		/// Implements IAgLFSwathSegmentSample.GetStruct through the matching signature; the COM
		/// object writes the sample into the caller's struct.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetStruct([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref MiteTra.AgLFSwathSegmentSampleStruct pVal);
	}
	/// <summary>
	/// A managed-only interface, hidden from COM, that the segment sample class implements for
	/// managed callers.
	/// </summary>
	[ComVisible(false)]
	public interface IAgLFSwathSegmentSample
	{
		void GetStruct(
			[MarshalAs(UnmanagedType.Struct)] ref AgLFSwathSegmentSampleStruct pVal);
	}


	/// <summary>
	/// Summary description for AgLFSwathSegmentSamples.
	/// </summary>

	[ComImport]
	[Guid("FD5F0E56-7B54-11D3-80FB-00C04F4D25D7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSwathSegmentSamplesClass 
		: IAgLFSwathSegmentSamples, AgLFSwathSegmentSamples, System.Collections.IEnumerable
	{
		/// <summary>
		/// This collection class declares only the enumerator, so entries are read by iterating.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}



	/// <summary>
	/// An IUnknown-only interface with one method, so GetStruct takes the first slot after the
	/// three IUnknown methods.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("73410288-C45E-4FD5-90B4-F471E122C661")]
	public interface IAgLFFlowSwathSegmentSampleStruct
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetStruct([In, Out] ref AgLFFlowSwathSegmentSampleStruct pVal);
	}

	/// <summary>
	/// A dual interface whose members pair an indexed entry lookup with an enumerator.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("FD5F0E59-7B54-11D3-80FB-00C04F4D25D7")]
	public interface IAgLFFlowSwathSegmentSamples : System.Collections.IEnumerable
	{
		/// <summary>
		/// The index and base1 pass straight through to the COM object, which returns the entry as
		/// an interface pointer wrapped for managed use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AgLFFlowSwathSegmentSample get_Entry([In] int Index, [In] bool base1);

		/// <summary>
		/// Hides the inherited GetEnumerator so foreach gets the wrapped COM enumerator.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}



	/// <summary>
	/// 
	///                     AgLFUnknownDataType
	///     
	/// This enum defines the type of value an unknown data load contains
	/// </summary>
	///

	[System.Runtime.InteropServices.Guid("DC0F85E7-49B0-11D3-80E3-00C04F4D25D7")]
		
	public enum AgLFUnknownDataType
	{
		/// <summary>
		/// The numeric values cross into native code, so they must match the native enum.
		/// </summary>
		AgLFUnknownDataTypeSingleValue = 0,
		AgLFUnknownDataTypeArrayOfSingleType = 1,
		AgLFUnknownDataTypeArrayOfVARIANT = 2,
		AgLFUnknownDataTypeUndefined = 32767,
	}

	/// <summary>
	/// 
	///                     AgLFUnknownSingleDataType
	///     
	/// This enum defines the type of data if the data type is single data type
	/// </summary>
	///

	[System.Runtime.InteropServices.Guid("42B817B1-7A99-11D3-80FB-00C04F4D25D7")]
		
	public enum AgLFUnknownSingleDataType
	{
		/// <summary>
		/// The values are not consecutive, so a switch or lookup must use the named members.
		/// </summary>
		AgLFUnknownSingleDataTypeShort = 2,
		AgLFUnknownSingleDataTypeLong = 3,
		AgLFUnknownSingleDataTypeFloat = 4,
		AgLFUnknownSingleDataTypeDouble = 5,
		AgLFUnknownSingleDataTypeBSTR = 8,
		AgLFUnknownSingleDataTypeBOOL = 11,
		AgLFUnknownSingleDataTypeBYTE = 17,
		AgLFUnknownSingleDataTypeUndefined = 32767,
	}

	/// <summary>
	/// 
	///                     YldDataType
	///     
	/// This enum defines the types of data supported by yld creating
	/// </summary>
	///

	[System.Runtime.InteropServices.Guid("3DF93114-EDFF-11D3-8127-00C04F4D25D7")]
		
	public enum AgLFYLDDataType
	{
		/// <summary>
		/// Unknown is listed first but still holds 32767, while HarvGrain holds 0. Declaration
		/// order does not affect the values, so default(AgLFYLDDataType) is HarvGrain, not Unknown.
		/// </summary>
		AgLFYLDDataTypeUnknown = 32767,
		AgLFYLDDataTypeHarvGrain = 0,
		AgLFYLDDataTypeAppRate = 1,
		AgLFYLDDataTypeSiteVer = 2,
		AgLFYLDDataTypeHarvMaster = 3,
		AgLFYLDDataTypeGrassSeed = 4,
		
	}

	/// <summary>
	/// 
	///                     YldUnitType
	///     
	/// This enum defines the unit of data supported by yld creating
	/// </summary>
	///

	[System.Runtime.InteropServices.Guid("3DF93115-EDFF-11D3-8127-00C04F4D25D7")]
		
	public enum AgLFYLDUnitType
	{
		/// <summary>
		/// Values run from 0 to 14 with no gaps, and Undefined sits far above them at 32767.
		/// </summary>
		AgLFYLDUnitType_unitPac = 0,
		AgLFYLDUnitType_seedPacP1000 = 1,
		AgLFYLDUnitType_lbPac = 2,
		AgLFYLDUnitType_galPac = 3,
		AgLFYLDUnitType_qPac = 4,
		AgLFYLDUnitType_pintPac = 5,
		AgLFYLDUnitType_flozPac = 6,
		AgLFYLDUnitType_tonPac = 7,
		AgLFYLDUnitType_unitPha = 8,
		AgLFYLDUnitType_seedPhaP1000 = 9,
		AgLFYLDUnitType_KgPha = 10,
		AgLFYLDUnitType_gPha = 11,
		AgLFYLDUnitType_LPaa = 12,
		AgLFYLDUnitType_mLPha = 13,
		AgLFYLDUnitType_tonnePha = 14,
		/// <summary>
		/// Any integer can be cast to this enum, so values outside the listed ones reach native
		/// code unchecked.
		/// </summary>
		AgLFYLDUnitTypeUndefined = 32767,
	}


	/// <summary>
	/// Summary description for IAgLFCreateYLDFile.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("E06459A5-7E86-4FB2-929A-AA3331DD4D19")]
	public interface IAgLFCreateYLDFile
	{
		/// <summary>
		/// Optional together with DefaultParameterValue lets C# callers omit the last three
		/// arguments. The defaults HarvGrain, English and Imperial are then filled in at the call
		/// site and passed to the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void StartCreation([In] AgLFFileType fileType, [In, Optional] [DefaultParameterValueAttribute(AgLFYLDDataType.AgLFYLDDataTypeHarvGrain)] AgLFYLDDataType DataType, [In, Optional] [DefaultParameterValueAttribute(AgLFGeneralLanguageType.AgLFGeneralLanguageTypeEnglish)] AgLFGeneralLanguageType langType, [In, Optional] [DefaultParameterValueAttribute(AgLFGeneralUnitSystemType.AgLFGeneralUnitSystemTypeImperial)] AgLFGeneralUnitSystemType unitType);

		/// <summary>
		/// The file name is marshalled as a BSTR; the two bools are passed as plain input values to
		/// the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void InitWithYLDFile([In, MarshalAs(UnmanagedType.BStr)] string yldFileName, [In] bool reuseFields, [In] bool reuseLoads);

		/// <summary>
		/// The COM object returns the field ID and name through the two out parameters. The
		/// returned name is a new managed string, separate from fieldName.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddField([In, MarshalAs(UnmanagedType.BStr)] string fieldName, out int pRetFieldID, [MarshalAs(UnmanagedType.BStr)] out string pRetFieldName);
		/// <summary>
		/// The load struct is passed by reference in both directions, so the COM object can write
		/// back into the caller's struct.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddLoad([In, Out] ref AgLFCreateYLDLoadStruct pLoadStruct);

		/// <summary>
		/// The resulting marker flag name comes back through the out BSTR; flagIndex is passed
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AlterMarkerFlag([In] int flagIndex, [In, MarshalAs(UnmanagedType.BStr)] string markerFlagName, [MarshalAs(UnmanagedType.BStr)] out string pRetMarkerFlagName);
		/// <summary>
		/// The file name goes to the COM object as a BSTR; any failure HRESULT is raised as a .NET
		/// exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void WriteFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

		/// <summary>
		/// The serial number is marshalled as a BSTR input only.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetMonitorSN([In, MarshalAs(UnmanagedType.BStr)] string monitorSN);
	}


	/// <summary>
	/// Summary description for AgLFFile.
	/// </summary>
	[ComImport]
	[Guid("E0187C9F-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFFile
	{
		/// <summary>
		/// Dual interface: calls go through the vtable in declaration order, while late binding
		/// uses these DispIds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		void ReadFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void CloseFile();

		/// <summary>
		/// fileType is In and Out: the caller's value is sent, and the COM object's result replaces
		/// it in the caller's variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		void CheckFileType([MarshalAs(UnmanagedType.BStr)] string fileName,
															 [In, Out] ref MiteTra.AgLFFileType fileType);

		/// <summary>
		/// The caller's values are sent in, and the COM object can replace each of the three
		/// strings and the file type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void FileInfo([MarshalAs(UnmanagedType.BStr)] string fileName,
															[In, Out] ref MiteTra.AgLFFileType fileType,
															[In, Out, MarshalAs(UnmanagedType.BStr)] ref string fileSignature,
															[In, Out, MarshalAs(UnmanagedType.BStr)] ref string firstMASerialNum,
															[In, Out, MarshalAs(UnmanagedType.BStr)] ref string endKey);

		/// <summary>
		/// Takes the object through its COM interface pointer; the method itself does nothing on
		/// the managed side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void SetCalibrationFile([In, MarshalAs(UnmanagedType.Interface)] AgLFSSFile fileObj);

		/// <summary>
		/// Both names go in as BSTRs. Unlike the other members, its DispId does not continue the
		/// consecutive run used by the earlier methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743822)]
		void TruncYLDFile([MarshalAs(UnmanagedType.BStr)] string yldFileName, [MarshalAs(UnmanagedType.BStr)] string truncYldFileName);

	}


	/// <summary>
	/// 
	///                     AgLFMarkerSetDesc
	/// 
	///     This interface is used to access the marker flag names and descriptions of a YLD File
	///     
	/// 
	/// </summary>	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("E0187CCE-A4BF-11D2-8685-006008BF1B1A")]
	public interface IAgLFMarkerSetDesc
	{
		/// <summary>
		/// The Index is a 16-bit short, and the returned BSTR is converted to a managed string by
		/// the marshaler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MarkerName(short Index);
		/// <summary>
		/// Same pattern as get_MarkerName: a short index goes in and a BSTR comes back as a string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MarkerDescription(short Index);
	}



	/// <summary>
	/// Summary description for AgLFSystem.
	/// </summary>

	[ComImport]
	[System.Runtime.InteropServices.Guid("F00C6C06-98DE-11D2-8681-006008BF1B1A")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSystemClass
		: IAgLFSystem, AgLFSystem
	{
		/// <summary>
		/// Both arguments are passed as COM interface pointers, and the bool result comes from the
		/// COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610743818)]
		public virtual extern bool SameSystem(
            [System.Runtime.InteropServices.In,System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] MiteTra.AgLFSSFile ssFileObj, 
            [System.Runtime.InteropServices.In,System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] MiteTra.AgLFSSSystem ssSystObj);
	}


	/// <summary>
	/// Summary description for AgLFSystems.
	/// </summary>
	[ComImport]
	[Guid("E0187CB6-A4BF-11D2-8685-006008BF1B1A")]
	[ClassInterface(ClassInterfaceType.None)]
	public class AgLFSystemsClass 
		: IAgLFSystems, AgLFSystems, System.Collections.IEnumerable
	{
		/// <summary>
		/// Index and base1 go to the COM object unchanged; the entry returns wrapped as the
		/// AgLFSystem interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AgLFSystem get_Entry([System.Runtime.InteropServices.InAttribute] int Index, [System.Runtime.InteropServices.InAttribute] bool base1);

		/// <summary>
		/// The custom marshaler adapts the COM enumerator so foreach can walk the systems
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}



	/// <summary>
	/// Dual collection interface whose entries are returned as IAgLFAddtlData.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("E0187CC3-A4BF-11D2-8685-006008BF1B1A")]
	public interface IAgLFAddtlDataColl : System.Collections.IEnumerable
	{
		/// <summary>
		/// The lookup happens inside the COM object; the managed side only passes the index and
		/// base1 flag and wraps the returned interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAgLFAddtlData get_Entry([In] int Index, [In] bool base1);

		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator so the marshalled COM enumerator is
		/// what foreach receives.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
}
