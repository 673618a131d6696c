/*
 * Declares managed proxies for COM coclasses of the MiteTra type library, along with the structs
 * and enums their methods exchange. Each class is ComImport and its members are extern
 * InternalCall, so there is no managed body: the runtime wraps the COM object and forwards every
 * call to it, marshaling arguments as the attributes direct. The collection classes expose
 * get_Entry for indexed access and a GetEnumerator that the custom marshaler turns from a COM
 * enumerator into an IEnumerator. Sample and mode-instance objects copy their data into sequential
 * structs through GetStruct, and the sample-group classes step through samples and hand back
 * header and value arrays as VARIANTs.
 */
namespace MiteTra
{
	using System.Runtime.InteropServices;
	using System;
	
	/// <summary>
	/// A structure defining the attributes of a data object - user editable 
	/// fields are included
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("338AA7F3-49AE-4137-8736-961F566BCE93")]
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct AgLFHarvGrainSampleStruct
	{
		
		/// <summary>
		/// LayoutKind.Sequential keeps declaration order, so this int sits at offset 0 and every
		/// later field follows in the order written. Inserting, removing, reordering or retyping
		/// any field moves the offsets that the native side reads.
		/// </summary>
		public int size;
		
		/// <summary>
		/// A DateTime field in a marshaled struct is passed as an OLE Automation DATE, which is an
		/// 8-byte double. Under Pack = 8 it lands on offset 8, leaving four padding bytes after the
		/// 4-byte size.
		/// </summary>
		public System.DateTime TimeStamp;
		
		/// <summary>
		/// A 4-byte int followed by the 8-byte Latitude, so four padding bytes sit between them in
		/// the native layout.
		/// </summary>
		public int RawTimeStamp;
		
		public double Latitude;
		
		public double Longitude;
		
		public double Elevation;
		
		/// <summary>
		/// This 2-byte short follows the 8-aligned Elevation. Six padding bytes therefore come
		/// after it, so that the double GPSGroundSpeed starts on the next 8-byte boundary.
		/// </summary>
		public short GPSDiffStatus;
		
		public double GPSGroundSpeed;
		
		/// <summary>
		/// The float and the four shorts after it fill 12 bytes in a row. GPSSNR then needs 4
		/// padding bytes to reach an 8-byte boundary.
		/// </summary>
		public float GPSTrueTrack;
		
		public short NumSatellites;
		
		public short UTCHour;
		
		public short UTCMinute;
		
		public short UTCSecond;
		
		public double GPSSNR;
		
		public short ErrorCondition;
		
		public short DataVersion;
		
		/// <summary>
		/// An enum with int as its underlying type, so it takes 4 bytes here and carries the
		/// numeric values declared in AgLFObjectType.
		/// </summary>
		public MiteTra.AgLFObjectType SampleType;
		
		/// <summary>
		/// Declared as short, so it marshals as 2 bytes. A bool field would marshal as a 4-byte
		/// Win32 BOOL by default and shift every field after it.
		/// </summary>
		public short IsModeDataValid;
		
		/// <summary>
		/// Up to this point the struct has the same 18 fields, in the same order and with the same
		/// types, as AgLFSampleStruct, so the leading part of both native layouts is identical. The
		/// fields from here on exist only in this struct.
		/// </summary>
		public int HarvGrainModeInstUOID;
		
		public short AreaCountOn;
		
		public short AreaCountSwitchOn;
		
		public float Duration;
		
		public double Distance;
		
		public MiteTra.AgLFGroundSpeedSource GroundSpeedSource;
	}
	
	/// <summary>
	/// The values are set explicitly and cross COM as plain integers, so changing a number changes
	/// the meaning of any SampleType or ModeInstanceType value already stored or exchanged.
	/// Reordering the members alone changes nothing.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("DC0F85E5-49B0-11D3-80E3-00C04F4D25D7")]
	public enum AgLFObjectType
	{
		
		AgLFObjectTypeGeneric = 0,
		
		AgLFObjectTypeHarvGrain = 1,
		
		AgLFObjectTypeAppRate = 2,
		
		AgLFObjectTypeSiteVer = 3,
		
		AgLFObjectTypeCotton = 4,
		
		/// <summary>
		/// Undefined is 32767, the largest Int16, which leaves 5 to 32766 unassigned between it and
		/// the consecutive 0 to 4 range.
		/// </summary>
		AgLFObjectTypeUndefined = 32767,
	}
	
	/// <summary>
	/// Only two values, 0 and 1, and unlike the other enums in this file it has no Undefined
	/// member.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("DC0F85EA-49B0-11D3-80E3-00C04F4D25D7")]
	public enum AgLFMarkerType
	{
		
		AgLFMarkerTypeSpot = 0,
		
		AgLFMarkerTypeContinuous = 1,
	}
	
	/// <summary>
	/// Follows the same pattern as AgLFObjectType: consecutive values from 0, plus 32767 for
	/// Undefined.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("3DF93112-EDFF-11D3-8127-00C04F4D25D7")]
	public enum AgLFMarkerSetFlagType
	{
		
		AgLFMarkerSetFlagTypeNonIndicate = 0,
		
		AgLFMarkerSetFlagTypeSimpleIndicate = 1,
		
		AgLFMarkerSetFlagTypeUndefined = 32767,
	}
	
	/// <summary>
	/// Uses 0 for Generic, 1 to 4 for the named kinds and 32767 for Undefined. These are fixed
	/// numbers that must match the values the COM side uses.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("DC0F85F0-49B0-11D3-80E3-00C04F4D25D7")]
	public enum AgLFModeInstAttribType
	{
		
		AgLFModeInstAttribTypeGeneric = 0,
		
		AgLFModeInstAttribTypeSeason = 1,
		
		AgLFModeInstAttribTypeFarm = 2,
		
		AgLFModeInstAttribTypeField = 3,
		
		AgLFModeInstAttribTypeOperationInstance = 4,
		
		AgLFModeInstAttribTypeUndefined = 32767,
	}
	
	/// <summary>
	/// Same layout of values: 0 and 1 for the two modes and 32767 for Undefined.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("DC0F85E4-49B0-11D3-80E3-00C04F4D25D7")]
	public enum AgLFMoistureMode
	{
		
		AgLFMoistureModeAutomatic = 0,
		
		AgLFMoistureModeManual = 1,
		
		AgLFMoistureModeUndefined = 32767,
	}
	/// <summary>
	/// ComSourceInterfaces names _IAgLFSampleGrpEvents as the event source in its null-separated,
	/// double-null-terminated string form, and _IAgLFSampleGrpEvents_Event surfaces those COM
	/// events as .NET events. The class implements both IAgLFHarvGrainSampleGrp and IAgLFSampleGrp.
	/// For that reason, each IAgLFSampleGrp method appears twice: once public with a DispId and
	/// once as an explicit implementation.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("E0187CC2-A4BF-11D2-8685-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("MiteTra._IAgLFSampleGrpEvents\0\0")]
	public class AgLFHarvGrainSampleGrpClass : IAgLFHarvGrainSampleGrp, AgLFHarvGrainSampleGrp, _IAgLFSampleGrpEvents_Event, IAgLFSampleGrp
	{
		/// <summary>
		/// There is no managed body. Because the method is InternalCall inside a ComImport class,
		/// the runtime forwards the call to the COM object. The DispId identifies the member when
		/// it is called late-bound through IDispatch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
		public virtual extern void ClearSamples();
		/// <summary>
		/// A call made through an IAgLFSampleGrp reference binds to this explicit member rather
		/// than to the public one above. Both are forwarded to the same COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void MiteTra.IAgLFSampleGrp.ClearSamples();
		/// <summary>
		/// Takes and returns nothing, so any effect it has is on the COM object's own state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743817)]
		public virtual extern void ResetToSampleStart();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void MiteTra.IAgLFSampleGrp.ResetToSampleStart();
		/// <summary>
		/// The sample is passed In as a COM interface pointer, so the callee works on the caller's
		/// object itself and any values it sets land in that object. The bool result comes back
		/// from the COM method unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
		public virtual extern bool NextSample([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.IAgLFSample updatedSample);
		/// <summary>
		/// This is the explicit IAgLFSampleGrp binding of NextSample, with the same
		/// interface-pointer marshaling for updatedSample.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern bool MiteTra.IAgLFSampleGrp.NextSample([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.IAgLFSample updatedSample);
		/// <summary>
		/// Because of ref together with In and Out, the object is marshaled as a VARIANT in both
		/// directions. After the call, the variable holds whatever the COM side left in it,
		/// converted back to a managed object; for example, a VARIANT holding a SAFEARRAY comes
		/// back as a managed Array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743823)]
		public virtual extern void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
		/// <summary>
		/// This is the explicit IAgLFSampleGrp binding, with the same VARIANT round trip on
		/// headerStrArray.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void MiteTra.IAgLFSampleGrp.GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
		/// <summary>
		/// Uses the same VARIANT round trip as GenerateSampleHeader, applied to unitStrArray.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743824)]
		public virtual extern void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern void MiteTra.IAgLFSampleGrp.GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
		/// <summary>
		/// valueArray makes the same VARIANT round trip, and the variable is replaced by the
		/// unmarshaled result on return. The bool comes from the COM method and is separate from
		/// that argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743825)]
		public virtual extern bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
		/// <summary>
		/// This is the explicit IAgLFSampleGrp binding for calls made through that interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern bool MiteTra.IAgLFSampleGrp.GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
		/// <summary>
		/// Declared only on this class and not on AgLFSampleGrpClass. It takes the
		/// AgLFHarvGrainSample interface instead of IAgLFSample, passed In as an interface pointer
		/// like NextSample.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610809347)]
		public virtual extern bool NextHarvGrainSample([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.AgLFHarvGrainSample updatedSample);
	}
	
	/// <summary>
	/// The COM object serves both indexed access through get_Entry and enumeration. Since the class
	/// implements System.Collections.IEnumerable with a public GetEnumerator, foreach works on it
	/// directly.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5CB1DD4A-ACA6-11D2-868D-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFHarvGrainSamplesClass : IAgLFHarvGrainSamples, AgLFHarvGrainSamples, IAgLFSamples, System.Collections.IEnumerable
	{

		/// <summary>
		/// SpecialName together with the get_ prefix marks this as the getter of an indexed Entry
		/// property. Index and base1 are passed to COM unchanged, and the returned interface
		/// pointer is wrapped in a runtime callable wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.AgLFHarvGrainSample get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		/// <summary>
		/// DispId -4 is the standard COM new-enum id, and TypeLibFunc flag 1 marks the member as
		/// restricted. The EnumeratorToEnumVariantMarshaler converts the IEnumVARIANT that the
		/// object returns into an IEnumerator, so the caller sees ordinary .NET enumeration.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// A call through an IAgLFSamples reference binds here. It uses the same enumerator
		/// marshaling but carries no DispId attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern System.Collections.IEnumerator MiteTra.IAgLFSamples.GetEnumerator();
	}
	
	/// <summary>
	/// Exposes two indexed string properties, and both take a short Index, unlike the int Index of
	/// the collection classes.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("BF325067-A4A4-11D2-8682-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFMarkerSetDescClass : IAgLFMarkerSetDesc, AgLFMarkerSetDesc
	{

		/// <summary>
		/// The marshaler converts the BSTR returned by the COM method into a managed string and
		/// frees the native BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MarkerName(short Index);
		/// <summary>
		/// Uses the same short index and BSTR-to-string conversion as get_MarkerName.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743814)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MarkerDescription(short Index);
	}
	
	/// <summary>
	/// Has the same collection shape as AgLFHarvGrainSamplesClass. Because it declares no second
	/// collection interface, GetEnumerator has a single public declaration.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("E0187CB8-A4BF-11D2-8685-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFMarkerSetDescsClass : IAgLFMarkerSetDescs, AgLFMarkerSetDescs, System.Collections.IEnumerable
	{

		/// <summary>
		/// Index and base1 reach COM unchanged, and the element comes back as the AgLFMarkerSetDesc
		/// interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.AgLFMarkerSetDesc get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		/// <summary>
		/// Uses the same new-enum DispId and IEnumVARIANT-to-IEnumerator marshaling as the other
		/// collections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// Proxy whose only member in this declaration is SetCalibrationSnapShot.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("BF32506B-A4A4-11D2-8682-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFModeClass : IAgLFMode, AgLFMode
	{

		/// <summary>
		/// All three arguments go In as COM interface pointers, so the COM object receives the
		/// caller's own file, system and snapshot objects, not copies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743813)]
		public virtual extern void SetCalibrationSnapShot([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.AgLFSSFile fileObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.AgLFSSSystem ssSystObj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.AgLFSnapShot snapShotObj);
	}
	
	/// <summary>
	/// A collection whose elements come back as IAgLFModeInstAttrib interface pointers.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("727102D7-D8B3-11D2-86B8-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFModeInstAttribsClass : IAgLFModeInstAttribs, AgLFModeInstAttribs, System.Collections.IEnumerable
	{

		/// <summary>
		/// Returns the IAgLFModeInstAttrib interface, unlike get_Entry on AgLFModesClass, which
		/// returns AgLFMode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.IAgLFModeInstAttrib get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
	
	/// <summary>
	/// The class is defined by COM Object
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("30151CFB-C517-11D2-86A3-006008BF1B1A")]
	public class AgLFModeInstanceClass : IAgLFModeInstance, AgLFModeInstance, IAgLFModeInstanceStruct
	{

		/// <summary>
		/// pVal is marshaled In and Out by ref: the struct is sent to COM and the result is copied
		/// back into the caller's variable. Because Name is a BSTR field, the struct is not
		/// blittable, so the marshaler builds a native copy instead of pinning the managed one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetStruct([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref MiteTra.AgLFModeInstanceStruct pVal);
	}

	/// <summary>
	/// The Sequential layout with Pack = 8 must match the native struct field for field. Any change
	/// to order or type moves every later offset.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("9670130C-BF27-4CE6-871C-331A2C50E08E")]
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct AgLFModeInstanceStruct
	{

		/// <summary>
		/// The first field, at offset 0.
		/// </summary>
		public int size;

		public int ModeInstanceID;

		/// <summary>
		/// Marshaled as a BSTR pointer, which is pointer-sized in the native layout, so the offsets
		/// after it depend on the process bitness. In a 32-bit process, Name takes bytes 8 to 11,
		/// ModeInstanceNumber 12 to 15 and TotalArea starts at 16. In a 64-bit process, Name takes
		/// 8 to 15, ModeInstanceNumber 16 to 19 and TotalArea starts at 24.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string Name;

		public int ModeInstanceNumber;

		/// <summary>
		/// A double, so Pack = 8 aligns it to an 8-byte boundary. Whether padding precedes it
		/// depends on the size of Name, as traced above.
		/// </summary>
		public double TotalArea;

		public double AreaCalFactor;

		public double TotalDistance;

		public int ModeInstanceUOID;

		/// <summary>
		/// An int-based enum, so it takes 4 bytes and holds AgLFObjectType values.
		/// </summary>
		public MiteTra.AgLFObjectType ModeInstanceType;

		/// <summary>
		/// This and the next two DateTime fields each marshal as an 8-byte DATE aligned to 8.
		/// </summary>
		public System.DateTime DateStamp;

		public System.DateTime DateObjCreated;

		public System.DateTime DateObjModified;

		/// <summary>
		/// A 4-byte int after three 8-byte dates, followed by the 2-byte DataVersion.
		/// </summary>
		public int RawDateObjModified;

		/// <summary>
		/// The last field. The native struct is padded at the end to a multiple of 8 bytes.
		/// </summary>
		public short DataVersion;

	}

	/// <summary>
	/// Besides indexed access and enumeration, this collection offers a lookup by id through
	/// get_ModeInstanceExists.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("455E2D04-CA70-11D2-86AA-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFModeInstancesClass : IAgLFModeInstances, AgLFModeInstances, System.Collections.IEnumerable
	{

		/// <summary>
		/// Returns the IAgLFModeInstance interface. GetStruct on that object copies its data into
		/// an AgLFModeInstanceStruct.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.IAgLFModeInstance get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		/// <summary>
		/// Uses the same new-enum DispId and enumerator marshaling as the other collections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// inst is passed by ref as an interface pointer, so the COM side can read it and assign a
		/// different instance. Afterwards the variable holds whatever COM left there, and the bool
		/// is returned separately from the COM method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743812)]
		public virtual extern bool get_ModeInstanceExists(int UUID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref MiteTra.IAgLFModeInstance inst);
	}

	/// <summary>
	/// Another collection proxy, this one with AgLFMode elements.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("E0187CBA-A4BF-11D2-8685-006008BF1B1A")]
	public class AgLFModesClass : IAgLFModes, AgLFModes, System.Collections.IEnumerable
	{

		/// <summary>
		/// The element is returned as the AgLFMode interface, wrapped by the runtime.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.AgLFMode get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		/// <summary>
		/// Uses the same restricted new-enum member, with IEnumVARIANT converted to IEnumerator.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// The TypeLibType flags record this coclass as creatable and licensed in the type library.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("EFDF9E24-F0DD-11D2-86C9-006008BF1B1A")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFSSFileClass : IAgLFSSFile, AgLFSSFile
	{

		/// <summary>
		/// fileName is passed In as a BSTR and nothing is returned. A failure HRESULT from the COM
		/// method surfaces as an exception, because the signature does not preserve it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
		public virtual extern void ReadFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string fileName);
	}

	/// <summary>
	/// A collection whose elements come back as AgLFSSSystem interfaces, which
	/// SetCalibrationSnapShot also accepts.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("EFDF9E26-F0DD-11D2-86C9-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFSSSystemsClass : IAgLFSSSystems, AgLFSSSystems, System.Collections.IEnumerable
	{

		/// <summary>
		/// Index and base1 are passed to COM unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.AgLFSSSystem get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		/// <summary>
		/// Uses the same enumerator marshaling as the other collections.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Like AgLFSSFileClass, it carries FCanCreate, which marks it as creatable, and its only
	/// member here is GetStruct.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("E0187CAA-A4BF-11D2-8685-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public class AgLFSampleClass : IAgLFSample, AgLFSample, IAgLFSampleStruct
	{
		/// <summary>
		/// The DateTime fields make AgLFSampleStruct non-blittable, so the marshaler converts each
		/// one to a DATE on the way in and back to a DateTime on the way out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetStruct([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref MiteTra.AgLFSampleStruct pVal);
	}

	/// <summary>
	/// Has the same event source and group methods as AgLFHarvGrainSampleGrpClass. Because
	/// IAgLFSampleGrp is its only group interface here, its public methods implement it directly
	/// and no explicit copies are declared.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("MiteTra._IAgLFSampleGrpEvents\0\0")]
	[System.Runtime.InteropServices.GuidAttribute("E0187CA6-A4BF-11D2-8685-006008BF1B1A")]
	public class AgLFSampleGrpClass : IAgLFSampleGrp, AgLFSampleGrp, _IAgLFSampleGrpEvents_Event
	{
		/// <summary>
		/// InternalCall forwards the call to the COM object, and the DispId is used for late-bound
		/// calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
		public virtual extern void ClearSamples();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743817)]
		public virtual extern void ResetToSampleStart();
		/// <summary>
		/// The sample goes In as an interface pointer, so values written by the COM side land in
		/// the caller's object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743818)]
		public virtual extern bool NextSample([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] MiteTra.IAgLFSample updatedSample);
		/// <summary>
		/// headerStrArray makes a VARIANT round trip, and the variable is replaced by the
		/// unmarshaled result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743823)]
		public virtual extern void GenerateSampleHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);
		/// <summary>
		/// Uses the same VARIANT round trip, applied to unitStrArray.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743824)]
		public virtual extern void GenerateUnitHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);
		/// <summary>
		/// The bool result comes from COM, and valueArray is replaced by the unmarshaled VARIANT on
		/// return.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1610743825)]
		public virtual extern bool GenerateNextSampleArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);
	}

	/// <summary>
	/// A collection of sample groups that supports both indexing and foreach.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("E0187CBE-A4BF-11D2-8685-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFSampleGrpsClass : IAgLFSampleGrps, AgLFSampleGrps, System.Collections.IEnumerable
	{

		/// <summary>
		/// Returns the IAgLFSampleGrp interface. Casting it to IAgLFHarvGrainSampleGrp triggers a
		/// QueryInterface, which throws InvalidCastException if the object does not support that
		/// interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern MiteTra.IAgLFSampleGrp get_Entry([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] bool base1);
		/// <summary>
		/// Uses the same restricted new-enum member with enumerator marshaling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Its 18 fields are the same as the first 18 of AgLFHarvGrainSampleStruct, in the same order,
	/// so the two layouts agree up to IsModeDataValid.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("E9F8AAD4-B027-4E32-862A-7B4F7C4520BA")]
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct AgLFSampleStruct
	{

		/// <summary>
		/// The first field, at offset 0. TimeStamp follows at offset 8 after four padding bytes.
		/// </summary>
		public int size;

		/// <summary>
		/// Marshals as an 8-byte DATE aligned to 8.
		/// </summary>
		public System.DateTime TimeStamp;

		public int RawTimeStamp;

		public double Latitude;

		public double Longitude;

		public double Elevation;

		/// <summary>
		/// A 2-byte short after the 8-aligned Elevation. Six padding bytes bring GPSGroundSpeed to
		/// the next 8-byte boundary.
		/// </summary>
		public short GPSDiffStatus;

		public double GPSGroundSpeed;

		/// <summary>
		/// The float and the four shorts after it take 12 bytes. Four padding bytes then align the
		/// double GPSSNR.
		/// </summary>
		public float GPSTrueTrack;

		public short NumSatellites;

		public short UTCHour;

		public short UTCMinute;

		public short UTCSecond;

		public double GPSSNR;

		public short ErrorCondition;

		public short DataVersion;

		/// <summary>
		/// An int-based enum taking 4 bytes. Together with ErrorCondition and DataVersion it fills
		/// exactly the 8 bytes after GPSSNR.
		/// </summary>
		public MiteTra.AgLFObjectType SampleType;

		/// <summary>
		/// This 2-byte short starts on an 8-byte boundary. The struct then ends with 6 padding
		/// bytes so that its size is a multiple of 8.
		/// </summary>
		public short IsModeDataValid;

	}

	/// <summary>
	/// The class is defined by COM Object
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("E0187CC0-A4BF-11D2-8685-006008BF1B1A")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AgLFSamplesClass : IAgLFSamples, AgLFSamples, System.Collections.IEnumerable
	{

		/// <summary>
		/// This collection exposes enumeration only; no get_Entry is declared on it. DispId -4 and
		/// the custom marshaler map COM IEnumVARIANT to IEnumerator.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(1)))]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
