/*
 * Wraps a COM sample-group object that raises _ISelsaBexSampleGrpEvents and implements
 * ISelsaBexSampleGrp alongside ISelsaBexSampleGrpAR. Like the Grp2 wrappers, it produces sample
 * and header arrays, steps through samples with NextSample or NextSampleAR, and recalculates
 * offsets. Each member is extern and forwarded by the runtime to the COM object. Some dispatch ids
 * here differ from those in SelsaBexSampleGrp2Class and SelsaBexSampleGrpAR2Class, and the only
 * clearing method is ClearSamples.
 */
namespace FenbeVo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None exposes only the listed interfaces to late-bound callers. The event
    /// interface is named in the list form with two trailing null characters, and handlers attach
    /// through _ISelsaBexSampleGrpEvents_Event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5DC2F49F-AA5E-4D4A-B5CD-C33EA0F127ED")]
    [ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrpEvents\x0\x0")]
    [ComImport()]
    public class SelsaBexSampleGrpARClass : ISelsaBexSampleGrpAR, SelsaBexSampleGrpAR, _ISelsaBexSampleGrpEvents_Event, ISelsaBexSampleGrp {
            
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GenerateNextSampleArray([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateUnitHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GenerateSampleHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        
        /// <summary>
        /// From here on, the DispIds differ from the Grp2 classes: ClearSamples is 16 here but 14
        /// there, and ResetToSampleStart and NextSample are 17 and 18. A late-bound caller that
        /// caches ids by member name must not reuse them across the two kinds of object.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearSamples();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetToSampleStart();
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool NextSample([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        /// <summary>
        /// The indexed getters use DispIds 25, 29 and 30 here instead of 27, 31 and 32, take a
        /// short Index, and leave range checking to the COM object.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexSwathSampleType get_AvailableSwathSampleType([In()] short Index);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SelsaBexAddlDataType get_AddlDataType([In()] short Index);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_AddlDataDescUOID([In()] short Index);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RecalculateOffsets();
        
        /// <summary>
        /// NextSampleAR has DispId 51 here, not 61 as in SelsaBexSampleGrpAR2Class. It replaces the
        /// caller's SelsaBexSampleAR variable with the reference the COM object supplies.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool NextSampleAR([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref SelsaBexSampleAR updatedSample);
        
        /// <summary>
        /// These seven explicit ISelsaBexSampleGrp members mirror the public ones, so calls made
        /// through that interface use its own slots while still reaching the same COM object. The
        /// get_ methods are not repeated here and are served by the public ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp.GenerateNextSampleArray([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.GenerateUnitHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.GenerateSampleHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.ClearSamples();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.ResetToSampleStart();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp.NextSample([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp.RecalculateOffsets();
        
    }
}
