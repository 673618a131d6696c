#pragma warning disable 1591

namespace FenbeVo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// 4096 is the dispatchable type flag. The event source calls OnSampleInterval through
    /// IDispatch::Invoke with ID 1, so only the dispatch ID and parameter type must match here, not
    /// member order.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(4096)))]
    [Guid("E9A013DC-E87E-4795-92FD-FC99B4899638")]
    public interface _ISelsaBexSampleGrpEvents
    {
        
        /// <summary>
        /// The short percentage is marshalled in only, so a handler's changes to it never reach the
        /// caller.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSampleInterval([In()] short intervalPercentage);
    }
    
    /// <summary>
    /// Carries the same single event as the interface above but under its own GUID. A sink must
    /// implement the interface whose GUID the source fires on, because identical members do not
    /// make the two interchangeable.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(4096)))]
    [Guid("F7E47933-8052-4829-B5BA-DAE27233C982")]
    public interface _ISelsaBexSampleGrp2Events
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSampleInterval([In()] short intervalPercentage);
    }
    
    /// <summary>
    /// Kept out of COM: the managed handler shape for the first interface's OnSampleInterval, with
    /// the same short argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISelsaBexSampleGrpEvents_OnSampleIntervalEventHandler([In()] short intervalPercentage);

    /// <summary>
    /// The handler shape for the second event interface, identical in signature to the delegate
    /// above.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISelsaBexSampleGrp2Events_OnSampleIntervalEventHandler([In()] short intervalPercentage);
    
    /// <summary>
    /// 4160 combines the dispatchable and dual flags. With no InterfaceType attribute the interface
    /// is treated as dual, so calls go through the vtable in declaration order and are also
    /// reachable by dispatch ID 12.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("575BBC9D-B825-476A-AFC6-B4C4490A0C0F")]
    public interface ISelsaBexSwathSample
    {
        /// <summary>
        /// Index is a 16-bit short, so an int outside -32768 to 32767 cannot be passed without a
        /// cast that wraps or throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        double get_ExpDoubleValue([In()] short Index);
    }
    
    /// <summary>
    /// Redeclares get_ExpDoubleValue with new because the runtime does not lay out inherited COM
    /// interface members. Without this copy the derived vtable would lack the base slot, and calls
    /// would land on the wrong method.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [ComImport()]
    [Guid("3FFB2612-80E4-498E-B494-5EF411704918")]
    public interface ISelsaBexSwathSampleARAmount : ISelsaBexSwathSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    /// <summary>
    /// Same redeclaration pattern as above; only the GUID distinguishes it when the object is
    /// queried for this interface.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("D99A4525-A789-4829-AA15-B868C2801553")]
    public interface ISelsaBexSwathSampleAddlBoomData : ISelsaBexSwathSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("C9C1598E-39B9-4DF7-A68A-40E7B1A58A65")]
    public interface ISelsaBexSwathSampleCHFlow : ISelsaBexSwathSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("70382E4D-F35C-4703-8785-66D5A2E654B5")]
    public interface ISelsaBexSwathSampleGHFlow : ISelsaBexSwathSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    /// <summary>
    /// Same shape again; casting a sample to this interface succeeds only if the COM object answers
    /// for this GUID.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("6144DF39-C69D-4D7F-AA16-D68F20D9374D")]
    public interface ISelsaBexSwathSampleSVRate : ISelsaBexSwathSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("538FFEE8-4576-4950-8F73-91E958283CA3")]
    public interface ISelsaBexSwathSampleSeedCount : ISelsaBexSwathSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    /// <summary>
    /// ID -4 is the standard new-enum member, and TypeLibFunc 1 marks it restricted so
    /// macro-language callers do not see it. The custom marshaler wraps the returned IEnumVARIANT
    /// as an IEnumerator, which lets foreach walk the collection.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("90C08161-7F4E-403E-8411-AAF9316D3699")]
    public interface ISelsaBexSwSegSamples : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Reads one item by 32-bit position. The index base and the result for an out-of-range
        /// value are decided by the COM object, not by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelsaBexSwSegSample get_Entry([In()] int Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("C8408CF1-C281-44E3-B9E1-D2E415179AC8")]
    public interface ISelsaBexSwathSamples : System.Collections.IEnumerable
    {
        /// <summary>
        /// Same enumerator arrangement as the segment collection, yielding swath samples.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelsaBexSwathSample get_Entry([In()] int Index);
    }
    
    /// <summary>
    /// On segment samples the value getter sits at dispatch ID 13, not 12 as on swath samples, so
    /// late-bound callers must use 13 here.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("CC7E4EFE-6B0D-4C12-A168-69E420D4CB83")]
    public interface ISelsaBexSwSegSampleGHFlow : ISelsaBexSwSegSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("5735D2B0-5C42-4035-910B-8AEC949DCD75")]
    public interface ISelsaBexSwSegSampleGHFlows : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns SelsaBexSwSegSampleGHFlow directly, not the general ISelsaBexSwSegSample, so no
        /// cast is needed to reach the GHFlow member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexSwSegSampleGHFlow get_Entry([In()] int Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("9EBD82FC-65C9-443A-8AFE-641F10D6DD4D")]
    public interface ISelsaBexSwSegSampleSVRate : ISelsaBexSwSegSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    /// <summary>
    /// Mirrors the GHFlow collection for the SVRate sample type.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("AAD0DFF5-B2CC-4C5A-9049-00FFE196B845")]
    public interface ISelsaBexSwSegSampleSVRates : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexSwSegSampleSVRate get_Entry([In()] int Index);
    }
    
    /// <summary>
    /// Uses the same ID-13 redeclaration as the other segment sample variants.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("43CE38DC-6AF7-4F69-8661-7AADAD71C766")]
    public interface ISelsaBexSwSegSampleSeedCount : ISelsaBexSwSegSample
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        new double get_ExpDoubleValue([In()] short Index);
    }
    
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("2C742219-350D-450B-8EC7-B9D9FBBA4844")]
    public interface ISelsaBexSwSegSampleSeedCounts : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Like the other typed collections, it hands back the concrete SeedCount type by 32-bit
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelsaBexSwSegSampleSeedCount get_Entry([In()] int Index);
    }
}

#pragma warning restore 1591
