/*
 * Declares four COM-imported classes whose methods are all extern calls the runtime forwards to
 * one native sample-group object, so no managed logic runs here. SelsaBexSampleGrpClass and
 * SelsaBexSampleGrpGHClass carry the ISelsaBexSampleGrp member set, and SelsaBexSampleGrpCH2Class
 * and SelsaBexSampleGrpGH2Class carry the wider ISelsaBexSampleGrp2 set. Arrays and samples travel
 * through ref parameters marshalled as VARIANTs or interface pointers, and the native object keeps
 * its state between calls, so every call on an instance sees the effects of earlier ones. Creating
 * an instance with new asks COM for the class whose ID is in the Guid attribute, and throws a
 * COMException if that class is not registered.
 */
namespace FenbeVo
{
    /// <summary>
    /// ClassInterface((short)0) is the numeric form of ClassInterfaceType.None, so callers reach
    /// the object only through the interfaces in the base list. The ComSourceInterfaces string is a
    /// null-separated list ending in a double null, and names the event source interface that the
    /// runtime connects through _ISelsaBexSampleGrp2Events_Event.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("6A4B6AEC-D539-452B-A944-4A28189D326D")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrp2Events\0\0")]
    public class SelsaBexSampleGrpCH2Class : ISelsaBexSampleGrpCH2, SelsaBexSampleGrpCH2, _ISelsaBexSampleGrp2Events_Event, ISelsaBexSampleGrp2
    {
        /// <summary>
        /// DispId 3 is the dispatch number late-bound callers use, and it is the same in all four
        /// classes. valueArray is marshalled as a VARIANT in both directions: the caller's value
        /// goes in, and whatever the native side stores replaces the caller's variable, so a
        /// SAFEARRAY comes back as a managed Array. PreserveSig is not set, so a failing HRESULT
        /// throws rather than returning false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// Uses the same two-way VARIANT passing as GenerateNextSampleArray, so unitStrArray holds
        /// the native result after the call and not the value passed in. Nothing is returned, and
        /// errors surface only as exceptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern void GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        /// <summary>
        /// The header, unit and value arrays come from three separate calls on one native object.
        /// Any Clear, Reset or RecalculateOffsets call made between them acts on the same state
        /// those calls read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern void GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        /// <summary>
        /// DispId is 14 here and in SelsaBexSampleGrpGH2Class, but 16 in the two ISelsaBexSampleGrp
        /// classes. Dispatch numbers belong to each interface, so a late-bound caller must take the
        /// ID from the class it actually holds, never from a sibling class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        public virtual extern void ClearSamples();

        /// <summary>
        /// Takes and returns nothing, so its whole effect lies in the native object that every
        /// other call on this instance also uses. DispId 15 here matches 17 in the
        /// ISelsaBexSampleGrp classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(15)]
        public virtual extern void ResetToSampleStart();

        /// <summary>
        /// updatedSample is marshalled as an interface pointer in both directions. The native side
        /// may hand back a different sample object from the one passed in, and the caller's
        /// variable then refers to a runtime callable wrapper for that object. The bool comes from
        /// the native return value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(16)]
        public virtual extern bool NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        /// <summary>
        /// A property getter exposed as a method with a 16-bit Index, so indices above 32767 cannot
        /// be passed. The enum result is the native integer taken as is, and the runtime does not
        /// check it against the enum's defined members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(27)]
        public virtual extern global::FenbeVo.SelsaBexSwathSampleType get_AvailableSwathSampleType([global::System.Runtime.InteropServices.In] short Index);

        /// <summary>
        /// Indexed by a short like get_AvailableSwathSampleType. An Index the native object rejects
        /// surfaces as an exception built from its HRESULT, not as a default enum value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(31)]
        public virtual extern global::FenbeVo.SelsaBexAddlDataType get_AddlDataType([global::System.Runtime.InteropServices.In] short Index);

        /// <summary>
        /// Returns a 32-bit int straight from the native call. get_AddlDataType takes the same kind
        /// of Index, so one loop over indices can read both values for each entry. DispIds 31 and
        /// 32 here are 29 and 30 in the ISelsaBexSampleGrp classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(32)]
        public virtual extern int get_AddlDataDescUOID([global::System.Runtime.InteropServices.In] short Index);

        /// <summary>
        /// RecalculateOffsets is the only member with the same DispId, 41, in all four classes. It
        /// takes no arguments and returns nothing, so its result is visible only through later
        /// calls on this object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(41)]
        public virtual extern void RecalculateOffsets();

        /// <summary>
        /// Only the ISelsaBexSampleGrp2 classes have this member, so code written against
        /// ISelsaBexSampleGrp alone cannot call it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(47)]
        public virtual extern void ClearPreSamples();

        /// <summary>
        /// Also specific to ISelsaBexSampleGrp2, with DispId 48. Like ClearPreSamples, it is
        /// implemented again explicitly further down for calls made through that interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(48)]
        public virtual extern void ClearPostSamples();

        /// <summary>
        /// Available both through the class and through ISelsaBexSampleGrp2. Either path clears
        /// from the same native instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(50)]
        public virtual extern void ClearSampleAsyncColl();

        /// <summary>
        /// DispId 61 is also used by NextSampleGH in SelsaBexSampleGrpGH2Class, so the same number
        /// reaches a different method depending on the class. updatedSample is typed as
        /// SelsaBexSampleCH and can be replaced by the native side, as with NextSample.
        /// SelsaBexSampleGrpGH2Class implements ISelsaBexSampleGrp2 without this method, so it
        /// cannot be called through an ISelsaBexSampleGrp2 reference.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(61)]
        public virtual extern bool NextSampleCH([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.SelsaBexSampleCH updatedSample);

        /// <summary>
        /// The explicit implementations from here on serve calls made through an
        /// ISelsaBexSampleGrp2 reference, while the public methods above serve calls through the
        /// class. Both forward to the one native object, so either path changes the same state.
        /// These carry no DispId and take their dispatch details from the interface declaration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool global::FenbeVo.ISelsaBexSampleGrp2.GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// A caller holding only an ISelsaBexSampleGrp2 arrives here and gets the same VARIANT
        /// round trip as the public GenerateUnitHeader, with no cast to the class needed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        /// <summary>
        /// Same two-way VARIANT handling for headerStrArray as the public method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        /// <summary>
        /// Whatever this clears is cleared for every reference to this object, including references
        /// held through the class or ISelsaBexSampleGrpCH2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearSamples();

        /// <summary>
        /// Repositions the shared native object, so a NextSample call through the class reference
        /// afterwards sees the effect too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ResetToSampleStart();

        /// <summary>
        /// The interface-typed sample comes back through the same in/out interface pointer as the
        /// public NextSample.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool global::FenbeVo.ISelsaBexSampleGrp2.NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        /// <summary>
        /// Goes to the same native call as the public RecalculateOffsets.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.RecalculateOffsets();

        /// <summary>
        /// Lets code that handles both ISelsaBexSampleGrp2 classes through the interface reach this
        /// clearing call without knowing the concrete class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearPreSamples();

        /// <summary>
        /// Same interface path as ClearPreSamples, for DispId 48's counterpart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearPostSamples();

        /// <summary>
        /// The last explicit member; it carries no result, so failures appear only as exceptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearSampleAsyncColl();
    }

    /// <summary>
    /// Uses the same COM import pattern, but its events go through _ISelsaBexSampleGrpEvents. It
    /// implements only ISelsaBexSampleGrp as its own interface, so its public methods implement
    /// that interface directly and no explicit copies are needed. It has neither the Pre, Post or
    /// Async clearing calls nor a typed step method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrpEvents\0\0")]
    [global::System.Runtime.InteropServices.Guid("8952ADEB-0287-4935-9321-2E1E420654EF")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class SelsaBexSampleGrpClass : ISelsaBexSampleGrp, SelsaBexSampleGrp, _ISelsaBexSampleGrpEvents_Event
    {
        /// <summary>
        /// DispIds 3 to 5 for the array and header calls match the ISelsaBexSampleGrp2 classes.
        /// From ClearSamples onward the numbers differ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        /// <summary>
        /// unitStrArray is overwritten through the in/out VARIANT, the same way as in the other
        /// classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern void GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        /// <summary>
        /// A failing native call throws here as well, because PreserveSig is not set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern void GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        /// <summary>
        /// DispId 16 here, against 14 in the ISelsaBexSampleGrp2 classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(16)]
        public virtual extern void ClearSamples();

        /// <summary>
        /// DispId 17, with no arguments and no result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(17)]
        public virtual extern void ResetToSampleStart();

        /// <summary>
        /// DispId 18. updatedSample may be replaced by the native side through the in/out interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(18)]
        public virtual extern bool NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        /// <summary>
        /// DispId 25 here, against 27 in the ISelsaBexSampleGrp2 classes. The Index is still a
        /// 16-bit short.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(25)]
        public virtual extern global::FenbeVo.SelsaBexSwathSampleType get_AvailableSwathSampleType([global::System.Runtime.InteropServices.In] short Index);

        /// <summary>
        /// DispId 29. The enum is taken from the native value without a range check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(29)]
        public virtual extern global::FenbeVo.SelsaBexAddlDataType get_AddlDataType([global::System.Runtime.InteropServices.In] short Index);

        /// <summary>
        /// DispId 30, paired with get_AddlDataType by a shared Index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(30)]
        public virtual extern int get_AddlDataDescUOID([global::System.Runtime.InteropServices.In] short Index);

        /// <summary>
        /// Keeps DispId 41, the same as every other class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(41)]
        public virtual extern void RecalculateOffsets();
    }

    /// <summary>
    /// Matches SelsaBexSampleGrpCH2Class member for member, with the same DispIds. The only
    /// difference is NextSampleGH taking an ISelsaBexSampleGH in place of NextSampleCH taking a
    /// SelsaBexSampleCH.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("C6E40E06-51CB-4BBF-8BE7-3E43878BFE6F")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrp2Events\0\0")]
    public class SelsaBexSampleGrpGH2Class : ISelsaBexSampleGrpGH2, SelsaBexSampleGrpGH2, _ISelsaBexSampleGrp2Events_Event, ISelsaBexSampleGrp2
    {
        /// <summary>
        /// The array result returns through the in/out VARIANT, with DispId 3 as in the other
        /// classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern void GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern void GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        /// <summary>
        /// DispIds 14 to 16 for the clear, reset and step calls match SelsaBexSampleGrpCH2Class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        public virtual extern void ClearSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(15)]
        public virtual extern void ResetToSampleStart();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(16)]
        public virtual extern bool NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        /// <summary>
        /// DispIds 27, 31 and 32 on the getters follow the ISelsaBexSampleGrp2 numbering.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(27)]
        public virtual extern global::FenbeVo.SelsaBexSwathSampleType get_AvailableSwathSampleType([global::System.Runtime.InteropServices.In] short Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(31)]
        public virtual extern global::FenbeVo.SelsaBexAddlDataType get_AddlDataType([global::System.Runtime.InteropServices.In] short Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(32)]
        public virtual extern int get_AddlDataDescUOID([global::System.Runtime.InteropServices.In] short Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(41)]
        public virtual extern void RecalculateOffsets();

        /// <summary>
        /// The three clearing calls with DispIds 47, 48 and 50 exist only in the two
        /// ISelsaBexSampleGrp2 classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(47)]
        public virtual extern void ClearPreSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(48)]
        public virtual extern void ClearPostSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(50)]
        public virtual extern void ClearSampleAsyncColl();

        /// <summary>
        /// Uses the same DispId 61 as NextSampleCH in SelsaBexSampleGrpCH2Class, but here the
        /// parameter is an ISelsaBexSampleGH that the native side can replace. It has no
        /// ISelsaBexSampleGrp2 counterpart, so it is reachable only through the class or its own
        /// interfaces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(61)]
        public virtual extern bool NextSampleGH([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSampleGH updatedSample);

        /// <summary>
        /// The explicit ISelsaBexSampleGrp2 implementations follow. They let code handle this class
        /// and SelsaBexSampleGrpCH2Class through one interface type, and they reach the same native
        /// object as the public methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool global::FenbeVo.ISelsaBexSampleGrp2.GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ResetToSampleStart();

        /// <summary>
        /// Returns the base ISelsaBexSample type, not ISelsaBexSampleGH. Callers that need the
        /// GH-typed sample call NextSampleGH through the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool global::FenbeVo.ISelsaBexSampleGrp2.NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.RecalculateOffsets();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearPreSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearPostSamples();

        /// <summary>
        /// Any failure here surfaces as an exception built from the native HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp2.ClearSampleAsyncColl();
    }

    /// <summary>
    /// Combines the ISelsaBexSampleGrp member set and numbering with NextSampleGH.
    /// ISelsaBexSampleGrp appears here as an extra interface after ISelsaBexSampleGrpGH, so its
    /// shared members are implemented again explicitly at the end of the class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("CD33E118-4D95-4865-98F7-B294F79C0A83")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("FenbeVo._ISelsaBexSampleGrpEvents\0\0")]
    public class SelsaBexSampleGrpGHClass : ISelsaBexSampleGrpGH, SelsaBexSampleGrpGH, _ISelsaBexSampleGrpEvents_Event, ISelsaBexSampleGrp
    {
        /// <summary>
        /// DispIds follow SelsaBexSampleGrpClass here, not SelsaBexSampleGrpGH2Class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        public virtual extern void GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern void GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        /// <summary>
        /// DispId 16, the ISelsaBexSampleGrp number, while the GH2 class uses 14.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(16)]
        public virtual extern void ClearSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(17)]
        public virtual extern void ResetToSampleStart();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(18)]
        public virtual extern bool NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        /// <summary>
        /// DispId 25 matches SelsaBexSampleGrpClass.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(25)]
        public virtual extern global::FenbeVo.SelsaBexSwathSampleType get_AvailableSwathSampleType([global::System.Runtime.InteropServices.In] short Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(29)]
        public virtual extern global::FenbeVo.SelsaBexAddlDataType get_AddlDataType([global::System.Runtime.InteropServices.In] short Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(30)]
        public virtual extern int get_AddlDataDescUOID([global::System.Runtime.InteropServices.In] short Index);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(41)]
        public virtual extern void RecalculateOffsets();

        /// <summary>
        /// DispId 51 here, against 61 for NextSampleGH in SelsaBexSampleGrpGH2Class. A dispatch ID
        /// cached from one class therefore cannot be reused on the other.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(51)]
        public virtual extern bool NextSampleGH([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSampleGH updatedSample);

        /// <summary>
        /// Calls made through an ISelsaBexSampleGrp reference land in these explicit members. They
        /// forward to the same native object as the public methods above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool global::FenbeVo.ISelsaBexSampleGrp.GenerateNextSampleArray([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valueArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp.GenerateUnitHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object unitStrArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp.GenerateSampleHeader([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object headerStrArray);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp.ClearSamples();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp.ResetToSampleStart();

        /// <summary>
        /// Returns the base ISelsaBexSample through the interface path. NextSampleGH is the
        /// GH-typed alternative on the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool global::FenbeVo.ISelsaBexSampleGrp.NextSample([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::FenbeVo.ISelsaBexSample updatedSample);

        /// <summary>
        /// Maps to the same native RecalculateOffsets as the public member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void global::FenbeVo.ISelsaBexSampleGrp.RecalculateOffsets();
    }

}
