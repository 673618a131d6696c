/*
 * Wraps a COM object that exposes one sample's readings: position and time parts, satellite and
 * ground-track values, swath, area and distance data, offsets, and values chosen by index. Every
 * member is extern with runtime-supplied code, so the CLR forwards each call to the underlying COM
 * object and the managed side holds no state of its own. The two indexed getters and GetStruct are
 * public. The many scalar properties are explicit ISelsaBexSampleGH implementations, so callers
 * must hold an ISelsaBexSampleGH reference to read them. GetStruct fills a
 * SelsaBexSampleWAreaStruct in a single call instead of one property read per value.
 */
namespace FenbeVo {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ComImport and this Guid, `new SelsaBexSampleGHClass()` creates the COM class registered
    /// under that CLSID, which FCanCreate marks as creatable, and it throws at run time if nothing
    /// is registered. ClassInterfaceType.None means no class interface is produced, so late-bound
    /// callers see only the interfaces listed on the class.
    /// </summary>
    [ComImport()]
    [Guid("B9156698-6478-4E18-A68F-C09146891473")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SelsaBexSampleGHClass : ISelsaBexSampleGH2, SelsaBexSampleGH, ISelsaBexSampleGH, ISelsaBexSampleWArea, ISelsaBexSample, ISelsaBexSampleWAreaStruct {
            
        /// <summary>
        /// DispId 5 is the dispatch identifier late-bound callers use. The member takes the form of
        /// a get_ method because C# cannot declare a named indexed property. Index selects which
        /// value is read, and no managed code checks its range, so any bounds check happens in the
        /// COM object.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_ExpDoubleValue([In()] short Index);
        
        /// <summary>
        /// The BSTR returned by the COM object is turned into an ordinary managed string by the
        /// marshaller, so callers never handle the native string.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ExpBSTRValue([In()] short Index);
        
        /// <summary>
        /// As an explicit implementation, this property is not visible on a SelsaBexSampleGHClass
        /// variable. Cast to ISelsaBexSampleGH first, and the getter then calls through that
        /// interface's slot on the COM object. The same applies to every property down to
        /// HeightOffset.
        /// </summary>
        extern bool ISelsaBexSampleGH.IsModeDataValid {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// The enum result arrives as its underlying integer, so C# does not stop it from holding a
        /// value with no named member. Switches on it need a default branch.
        /// </summary>
        extern SelsaBexObjectType ISelsaBexSampleGH.SampleType {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short ISelsaBexSampleGH.DataVersion {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// This is the interface's default indexer. It takes a short Index and returns an int, and
        /// like the get_ methods above it leaves range checking to the COM object.
        /// </summary>
        extern int ISelsaBexSampleGH.this[[In()] short Index] {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short ISelsaBexSampleGH.UTCSecond {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short ISelsaBexSampleGH.UTCMinute {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short ISelsaBexSampleGH.UTCHour {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short ISelsaBexSampleGH.NumSatellites {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern float ISelsaBexSampleGH.GPSTrueTrack {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.GPSGroundSpeed {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool ISelsaBexSampleGH.IsGPSDifferentialValid {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.Elevation {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.Longitude {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.Latitude {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern int ISelsaBexSampleGH.RawTimeStamp {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// RawTimeStampFull is read as a 64-bit long while RawTimeStamp is a 32-bit int. Code that
        /// stores the result must use the matching width, or the value is truncated.
        /// </summary>
        extern long ISelsaBexSampleGH.RawTimeStampFull {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern short ISelsaBexSampleGH.NumberOfFractionalSec {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// By default, System.DateTime crosses COM interop as an OLE Automation DATE, so the value
        /// arrives already converted into a managed DateTime.
        /// </summary>
        extern System.DateTime ISelsaBexSampleGH.TimeStamp {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool ISelsaBexSampleGH.ErrorCondition {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Because of MarshalAs Interface, the result comes back as a COM interface reference
        /// wrapped for managed use. A null interface pointer arrives as null, so check it before
        /// use. SwathSamples below is returned the same way.
        /// </summary>
        extern SelsaBexAddlDataColl ISelsaBexSampleGH.AddlDataColl {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern SelsaBexSwathSamples ISelsaBexSampleGH.SwathSamples {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern bool ISelsaBexSampleGH.SwathSamplesAndAreaInfoValid {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool ISelsaBexSampleGH.AreaCountOn {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool ISelsaBexSampleGH.AreaCountSwitchOn {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern float ISelsaBexSampleGH.Duration {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern SelsaBexDistanceSourceType ISelsaBexSampleGH.DistanceSource {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.Distance {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.MainSwathWidth {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern SelsaBexSwathWidthSource ISelsaBexSampleGH.MainSwathWidthSource {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.XOffset {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.YOffset {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double ISelsaBexSampleGH.HeightOffset {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Because pVal is In/Out by ref, the caller's struct is passed in, and the fields the COM
        /// object writes are visible in the caller's variable after the call. The struct's layout
        /// must therefore stay in step with what the COM side expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetStruct([In()] [Out()] ref SelsaBexSampleWAreaStruct pVal);
    }
}
