/*
 * Wraps a COM object that holds a group of samples and raises the events of
 * _ISelsaBexSampleGrp2Events. It hands samples out through NextSample or as value arrays, and
 * builds unit and header arrays. It can also clear its samples in several ways and recalculate
 * offsets. Every method is extern and forwarded by the runtime to that object, so any walking
 * state used by ResetToSampleStart and NextSample lives there, and code that shares one instance
 * shares that state.
 */
namespace FenbeVo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The event interface name is written as a list that ends in two null characters, which is the
    /// form ComSourceInterfaces expects. Through _ISelsaBexSampleGrp2Events_Event, handlers attach
    /// with += and the runtime connects them to the COM object's connection point.
    /// </summary>
    [ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrp2Events\x0\x0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BC265531-F09E-4533-A45A-7B56C556D11A")]
    [ComImport()]
    public class SelsaBexSampleGrp2Class : ISelsaBexSampleGrp2, SelsaBexSampleGrp2, _ISelsaBexSampleGrp2Events_Event {
            
        /// <summary>
        /// The ref object is marshalled as a VARIANT in both directions. The caller passes a value
        /// in and then reads back whatever the COM object stored, cast to the expected type. The
        /// two header methods below work the same way.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GenerateNextSampleArray([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateUnitHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateSampleHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSamples();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetToSampleStart();
        
        /// <summary>
        /// updatedSample is both input and output. Whatever interface reference the COM object
        /// places there replaces the caller's variable, and the bool result is passed back
        /// unchanged.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool NextSample([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// The three get_ methods below take a short Index and return what the COM object reports
        /// for that position. Nothing on the managed side checks the range.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexSwathSampleType get_AvailableSwathSampleType([In()] short Index);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexAddlDataType get_AddlDataType([In()] short Index);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_AddlDataDescUOID([In()] short Index);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RecalculateOffsets();
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearPreSamples();
        
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearPostSamples();
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSampleAsyncColl();
    }
}
