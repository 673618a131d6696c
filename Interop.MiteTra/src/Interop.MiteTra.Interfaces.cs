/*
 * Gives managed code typed access to a set of COM objects: collections, modes, snapshot files and
 * systems, sample groups and their samples. Each interface is marked ComImport with a fixed IID,
 * so the runtime wraps a COM object in a callable wrapper and forwards every call to it; none of
 * these methods has a managed body. Most collections share one shape: a restricted enumerator at
 * DISPID -4 that lets foreach walk the items, and a get_Entry(Index, base1) indexer. The
 * IUnknown-only interfaces copy native structs out through GetStruct. The event interface and
 * delegate carry one sample-group notification.
 */
namespace MiteTra
{
	using System.Runtime.InteropServices;
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	
	
	/// <summary>
	/// Dual interface: callers can bind through the vtable or late-bind through IDispatch using the
	/// DispIds below. Inheriting IEnumerable lets a wrapper be used directly in foreach.
	/// </summary>
	[ComImport()]
	[Guid("E0187CB7-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFMarkerSetDescs : IEnumerable
	{
		
		/// <summary>
		/// DISPID -4 is the standard new-enum slot. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator. "new" hides the inherited IEnumerable member so
		/// foreach goes through this COM slot. FRestricted hides it from late-bound browsing but
		/// not from this binding.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Index crosses as a 32-bit integer and base1 as a VARIANT_BOOL (true is sent as -1, false
		/// as 0). The result comes back as an interface pointer wrapped as AgLFMarkerSetDesc.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AgLFMarkerSetDesc get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	[ComImport()]
	[Guid("E0187CA4-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFMode
	{
		
		/// <summary>
		/// All three objects are passed in only, as interface pointers; nothing is written back to
		/// the caller, so the method's effect stays inside the called object.
		/// </summary>
		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetCalibrationSnapShot(
			[In()] [MarshalAs(UnmanagedType.Interface)] AgLFSSFile fileObj, 
			[In()] [MarshalAs(UnmanagedType.Interface)] AgLFSSSystem ssSystObj, 
			[In()] [MarshalAs(UnmanagedType.Interface)] AgLFSnapShot snapShotObj);
	}
	
	
	/// <summary>
	/// Same enumerator-plus-indexer shape as the other collections. Here the indexer is typed to
	/// the IAgLFModeInstAttrib interface rather than to a class type.
	/// </summary>
	[ComImport()]
	[Guid("727102D6-D8B3-11D2-86B8-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFModeInstAttribs : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Same marshaling as the other get_Entry methods: a 32-bit Index and a VARIANT_BOOL base1,
		/// returning an interface pointer.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IAgLFModeInstAttrib get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	/// <summary>
	/// Derives only from IUnknown, so it has no IDispatch and no DispIds, and late-bound callers
	/// cannot reach it. Calls bind by vtable slot position, so the member order here must match the
	/// native interface.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("51B621B6-B5A0-45BC-BB98-CC02D686348B")]
	public interface IAgLFModeInstanceStruct
	{
		
		/// <summary>
		/// The struct is passed by reference both ways: the caller's copy goes in, and whatever the
		/// callee writes is copied back. The managed layout of AgLFModeInstanceStruct must match
		/// the native one for the fields to land correctly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStruct([In()] [Out()] ref AgLFModeInstanceStruct pVal);
	}
	
	
	/// <summary>
	/// A collection with both positional access through get_Entry and lookup by UUID through
	/// get_ModeInstanceExists.
	/// </summary>
	[ComImport()]
	[Guid("455E2D03-CA70-11D2-86AA-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFModeInstances : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IAgLFModeInstance get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
		
		/// <summary>
		/// UUID has no MarshalAs, so it crosses as a plain 4-byte integer. The bool result is the
		/// call's return value, and inst is a by-reference interface pointer the callee can
		/// replace, which is how a found instance reaches the caller.
		/// </summary>
		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool get_ModeInstanceExists(int UUID, [MarshalAs(UnmanagedType.Interface)] ref IAgLFModeInstance inst);
	}
	
	
	[ComImport()]
	[Guid("E0187CB9-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFModes : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Typed to the AgLFMode class type; the Index and base1 marshaling matches the other
		/// indexers.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AgLFMode get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	[ComImport()]
	[Guid("EFDF9E23-F0DD-11D2-86C9-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSSFile
	{
		
		/// <summary>
		/// The file name is converted to a BSTR for the call and released afterwards; no string
		/// comes back.
		/// </summary>
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReadFile([In()] [MarshalAs(UnmanagedType.BStr)] string fileName);
	}
	
	
	[ComImport()]
	[Guid("EFDF9E25-F0DD-11D2-86C9-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSSSystems : IEnumerable
	{
		
		/// <summary>
		/// Enumerator slot for this collection, marshaled like the others through the IEnumVARIANT
		/// adapter.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AgLFSSSystem get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	/// <summary>
	/// Groups of samples that can be cleared, walked one sample at a time, or exported as header,
	/// unit and value arrays through VARIANT out-parameters.
	/// </summary>
	[ComImport()]
	[Guid("E0187CA5-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSampleGrp
	{
		
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearSamples();
		
		[DispId(1610743817)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetToSampleStart();
		
		/// <summary>
		/// The sample object is an In-only interface parameter. Any per-sample data therefore
		/// reaches the caller through that object's own state, and the bool return is the only
		/// other result.
		/// </summary>
		[DispId(1610743818)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool NextSample([In()] [MarshalAs(UnmanagedType.Interface)] IAgLFSample updatedSample);
		
		/// <summary>
		/// The object is marshaled as a VARIANT in both directions, so the callee can replace its
		/// contents. If the callee stores a SAFEARRAY, the caller receives it as a .NET array in
		/// the same variable after the call.
		/// </summary>
		[DispId(1610743823)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GenerateSampleHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
		
		/// <summary>
		/// Same in/out VARIANT convention as GenerateSampleHeader.
		/// </summary>
		[DispId(1610743824)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GenerateUnitHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
		
		/// <summary>
		/// Combines the in/out VARIANT convention with a bool return; the array comes back through
		/// valueArray and the flag through the return value.
		/// </summary>
		[DispId(1610743825)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GenerateNextSampleArray([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);
	}
	
	
	[ComImport()]
	[Guid("E0187CBD-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSampleGrps : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Unlike most indexers here, this one is typed to the IAgLFSampleGrp interface.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IAgLFSampleGrp get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	/// <summary>
	/// IUnknown-only, vtable-bound struct accessor with the same copy-in, copy-out contract as
	/// IAgLFModeInstanceStruct.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("7263C39C-1948-499D-8187-5782C0587DF1")]
	public interface IAgLFSampleStruct
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStruct([In()] [Out()] ref AgLFSampleStruct pVal);
	}
	
	
	/// <summary>
	/// Declares only the enumerator, so foreach is the only way to reach items through this
	/// interface.
	/// </summary>
	[ComImport()]
	[Guid("E0187CBF-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSamples : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
	
	
	[ComImport()]
	[Guid("904284B3-F1B8-11D2-86C9-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSnapShots : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AgLFSnapShot get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	/// <summary>
	/// Vtable-bound struct accessor; AgLFSwathDataSampleStruct must keep the native field layout.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("35F4BAD0-0DE6-41DF-B78D-1FEDE6DF39F1")]
	public interface IAgLFSwathDataSampleStruct
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStruct([In()] [Out()] ref AgLFSwathDataSampleStruct pVal);
	}
	
	
	[ComImport()]
	[Guid("FD5F0E5D-7B54-11D3-80FB-00C04F4D25D7")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSwathDataSamples : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Typed to the IAgLFSwathDataSample interface; marshaling matches the other indexers.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IAgLFSwathDataSample get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	/// <summary>
	/// Vtable-bound struct accessor for AgLFSwathSegmentSampleStruct, using the same by-reference
	/// copy contract.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("7213FB43-4CC6-481B-92DF-F3D0974DEE88")]
	public interface IAgLFSwathSegmentSampleStruct
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStruct([In()] [Out()] ref AgLFSwathSegmentSampleStruct pVal);
	}
	
	
	/// <summary>
	/// Enumeration is the only access declared on this collection.
	/// </summary>
	[ComImport()]
	[Guid("FD5F0E55-7B54-11D3-80FB-00C04F4D25D7")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSwathSegmentSamples : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
	
	
	[ComImport()]
	[Guid("E0187CA0-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSystem
	{
		
		/// <summary>
		/// Both objects are passed in only; the comparison result is the bool return.
		/// </summary>
		[DispId(1610743818)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool SameSystem(
			[MarshalAs(UnmanagedType.Interface)] [In()] AgLFSSFile ssFileObj, 
			[MarshalAs(UnmanagedType.Interface)] [In()] AgLFSSSystem ssSystObj);
	}
	
	
	[ComImport()]
	[Guid("E0187CB5-A4BF-11D2-8685-006008BF1B1A")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IAgLFSystems : IEnumerable
	{
		
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
			"1d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Typed to the AgLFSystem class type; the Index and base1 marshaling matches the other
		/// indexers.
		/// </summary>
		[DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AgLFSystem get_Entry(
			[In()] [MarshalAs(UnmanagedType.I4)] int Index, 
			[In()] [MarshalAs(UnmanagedType.VariantBool)] bool base1);
	}
	
	
	/// <summary>
	/// Dispatch-only source interface: events are delivered through IDispatch::Invoke, matched by
	/// DispId rather than by vtable position.
	/// </summary>
	[ComImport()]
	[Guid("6C098F31-1218-11D3-80C5-00C04F4D25D7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IAgLFSampleGrpEvents
	{
		
		/// <summary>
		/// The argument crosses as a 16-bit signed integer, so its range is -32768 to 32767.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSampleInterval(short intervalPercentage);
	}
	
	/// <summary>
	/// The delegate's signature mirrors OnSampleInterval with a matching short parameter. It is
	/// marked ComVisible(false) so it is not exported to COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IAgLFSampleGrpEvents_OnSampleIntervalEventHandler(short intervalPercentage);
}
