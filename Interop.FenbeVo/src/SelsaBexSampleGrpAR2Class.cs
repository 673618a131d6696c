/*
 * Wraps a COM sample-group object that offers everything SelsaBexSampleGrp2Class does, plus
 * NextSampleAR, which returns a SelsaBexSampleAR. The two classes share the same event interface
 * and the same dispatch ids for the same-named members, so handlers and late-bound code written
 * for one also fit the other. Each member is extern and forwarded by the runtime to the COM
 * object. The public methods and the explicit ISelsaBexSampleGrp2 ones reach the same object, so
 * they share its state.
 */
namespace FenbeVo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("FE3E4A55-0B0A-49B4-B345-4383AE38CFBF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrp2Events\x0\x0")]
    [ComImport()]
    public class SelsaBexSampleGrpAR2Class : ISelsaBexSampleGrpAR2, SelsaBexSampleGrpAR2, _ISelsaBexSampleGrp2Events_Event, ISelsaBexSampleGrp2 {
            
        /// <summary>
        /// DispIds 3 through 50 repeat the numbering in SelsaBexSampleGrp2Class, so a late-bound
        /// caller reaches the same-named member on either object. Changing one set without the
        /// other would break that match.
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
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool NextSample([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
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
        
        /// <summary>
        /// NextSampleAR has DispId 61 and fills a SelsaBexSampleAR instead of an ISelsaBexSample.
        /// The caller's variable is replaced with the reference the COM object supplies.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool NextSampleAR([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref SelsaBexSampleAR updatedSample);
        
        /// <summary>
        /// These ten explicit members repeat the public signatures, so a call made through an
        /// ISelsaBexSampleGrp2 reference goes through that interface's own slots. The three get_
        /// methods are not repeated here; interface calls to them land on the public virtual ones.
        /// Keep both sets' signatures in step when editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp2.GenerateNextSampleArray([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object valueArray);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.GenerateUnitHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object unitStrArray);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.GenerateSampleHeader([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object headerStrArray);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearSamples();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ResetToSampleStart();
        
        /// <summary>
        /// Called through ISelsaBexSampleGrp2, NextSample gives only an ISelsaBexSample. To get the
        /// SelsaBexSampleAR type, use NextSampleAR on the class or on ISelsaBexSampleGrpAR2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool ISelsaBexSampleGrp2.NextSample([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref ISelsaBexSample updatedSample);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.RecalculateOffsets();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearPreSamples();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearPostSamples();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ISelsaBexSampleGrp2.ClearSampleAsyncColl();
        
    }

}
