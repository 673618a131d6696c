/*
 * Declares the managed types through which .NET code reaches COM objects that describe extra
 * recorded data: enum, numeric and text attribute descriptions, a marker set, a base description
 * type and a collection of data entries. Most kinds come as a trio: an interface marked with
 * CoClass, which C# lets you instantiate with new; a dispatch interface holding the kind's own
 * getters; and a ComImport class whose extern members the runtime forwards to the COM object. Enum
 * IDs and names, and each marker's type, name, description, hazard radius and icon ID, are read
 * one item at a time by a short index, and no managed code checks that index before the call. The
 * collection returns entries by int index and supports foreach through its GetEnumerator, which
 * uses the standard new-enum DispId of -4.
 */
namespace FenbeVo
{

    /// <summary>
    /// AgLIADDescAttribInfoEnumClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("139B7C68-31B0-4EFB-8FBA-527F7963AC31")]
    public interface AgLIADDescAttribInfoEnum : IAgLIADDescAttribInfo
    {
        /// <summary>
        /// EnumID
        /// </summary>
        [System.Runtime.InteropServices.DispId(41)]
        int get_enumID([System.Runtime.InteropServices.In()] short enumIndex);

        /// <summary>
        /// EnumName
        /// </summary>
        [System.Runtime.InteropServices.DispId(42)]
        string get_EnumName([System.Runtime.InteropServices.In()] short enumIndex);
    }

    /// <summary>
    /// AgLIADDescAttribInfoEnumClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("E9BBAD39-99CA-4573-A4CA-A3395C5C93B9")]
    public class AgLIADDescAttribInfoEnumClass : IAgLIADDescAttribInfoEnum, AgLIADDescAttribInfoEnum, IAgLIADDescAttribInfo, ISelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// C# callers write obj[code]; get___InternalValue and set___InternalValue are the same COM
        /// property under the names the interfaces give it. This public indexer is what code typed as
        /// IAgLIADDescAttribInfoEnum or ISelsaBexAddlDataDesc reaches. IFenreNoObject's indexer with the
        /// same key is implemented separately below.
        /// </summary>
        // The interfaces' get___InternalValue/set___InternalValue (DispId 10) are these two methods; the
        // indexer below, under the default name Item, reaches the same COM property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.In()] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.In()] int code, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        public virtual extern object this[[System.Runtime.InteropServices.In()] int code]
        {
            // With extern and InternalCall there is no managed body; the runtime sends the call to
            // the COM object under DispId 10. MarshalAs Struct makes the result a VARIANT
            // converted to a boxed .NET value, so callers cast the object to the type they expect
            // for that code. The restricted, hidden and nonbrowsable flags only hide the member
            // from type-library browsers and do not block C# calls.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The value goes in one direction only, converted to a VARIANT whose type follows the
            // runtime type of the object passed. For example, a boxed int arrives as an integer
            // VARIANT even if the COM side expects a double, and how it handles that mismatch is
            // up to the COM object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// EnumID
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern int get_enumID([System.Runtime.InteropServices.In()] short enumIndex);

        /// <summary>
        /// EnumName
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(42)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_EnumName([System.Runtime.InteropServices.In()] short enumIndex);

        /// <summary>
        /// Explicit implementation: Name is reachable only through a reference typed as
        /// IFenreNoObject or an interface inheriting it, such as ISelsaBexAddlDataDesc, and not through
        /// a variable of the class type.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            // For a BStr return, the marshaler copies the COM string into a managed string and
            // frees the COM copy, so the caller has nothing to release. A null BSTR comes back as
            // null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only, like Name: there is no setter, so assigning Description does not compile.
        /// </summary>
        extern string IFenreNoObject.Description
        {
            // Uses the same BStr marshaling as Name, so a missing description reaches managed code
            // as null, not as an exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Each read crosses into COM, because the managed class holds no fields and caches
        /// nothing.
        /// </summary>
        extern int IFenreNoObject.UOID
        {
            // A plain int return needs no MarshalAs attribute; it maps straight to a 32-bit COM
            // integer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// PC_ID is the only IFenreNoObject property with a setter, which makes it the one header
        /// value that managed code can change on this object.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            // The read returns whatever the COM object currently holds, including a value written
            // earlier through the setter below.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The new value goes in only; any check on it happens in the COM object. A failing
            // HRESULT from that object surfaces as a managed exception, typically COMException.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// DateTime without MarshalAs uses the default COM mapping: the OLE Automation DATE, which
        /// the marshaler converts.
        /// </summary>
        extern System.DateTime IFenreNoObject.DateCreated
        {
            // Read-only; the creation time cannot be set through this type.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like DateCreated, it has only a getter, so managed code can read but never assign the
        /// modification time here.
        /// </summary>
        extern System.DateTime IFenreNoObject.DateModified
        {
            // Returns a converted DATE on every call, with no caching on the managed side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A 16-bit value; callers storing it in an int widen it with no loss.
        /// </summary>
        extern short IFenreNoObject.DataVersion
        {
            // Read-only; managed code cannot change the data version.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Carries the same restricted, hidden and nonbrowsable flags as the indexer. These only
        /// hide ObjType from browsers, and C# can still read it after a cast to IFenreNoObject.
        /// </summary>
        extern int IFenreNoObject.ObjType
        {
            // The int is returned as-is; no managed enum is attached to it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Uses the same int key as the public indexer but marshals as IUnknown instead of VARIANT.
        /// Values read this way come back as COM object references or null. A boxed number or
        /// string set this way is passed as an object wrapper, not as a numeric or text value.
        /// </summary>
        extern object IFenreNoObject.this[[System.Runtime.InteropServices.In()] int code]
        {
            // Getter: the returned IUnknown is wrapped in a runtime callable wrapper, so the
            // result is an object to cast to an interface, not a primitive.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            // Setter: the marshaler obtains an IUnknown for the object given, creating a
            // COM-callable wrapper when a managed object is passed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// A bool with default COM marshaling maps to VARIANT_BOOL, where -1 is true and 0 is
        /// false, and the marshaler converts it.
        /// </summary>
        extern bool IFenreNoObject.IsValid
        {
            // Each read asks the COM object again, so the answer can change between calls.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only flag; managed code can observe it but cannot set it through this class.
        /// </summary>
        extern bool IFenreNoObject.SignaledForDelete
        {
            // Uses the same VARIANT_BOOL mapping as IsValid.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A single byte of flags; the meaning of each bit is not defined in this type.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            // Hidden and nonbrowsable but, unlike ObjType, not restricted.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }


    /// <summary>
    /// AgLIADDescAttribInfoNumericClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("E4C69C1E-6D5A-11D2-BF62-00105A98AD87")]
    public interface AgLIADDescAttribInfoNumeric : IAgLIADDescAttribInfo
    {
    }

    /// <summary>
    /// AgLIADDescAttribInfoNumericClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("3755BCA7-77DE-494B-942E-A7626A0A09AB")]
    public class AgLIADDescAttribInfoNumericClass : IAgLIADDescAttribInfoNumeric, AgLIADDescAttribInfoNumeric, IAgLIADDescAttribInfo, ISelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// AgLIADDescAttribInfoNumeric declares no members, so this class declares no getters
        /// beyond this indexer and the explicit IFenreNoObject members below.
        /// </summary>
        // The interfaces' get___InternalValue/set___InternalValue (DispId 10) are these two methods; the
        // indexer below, under the default name Item, reaches the same COM property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.In()] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.In()] int code, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        public virtual extern object this[[System.Runtime.InteropServices.In()] int code]
        {
            // Every read is a fresh COM call under DispId 10. Reading the same code twice makes
            // two calls and may see a change made in between.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Writing with a code the COM object does not accept fails inside that object, and the
            // marshaler turns its failing HRESULT into an exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Explicit member: cast a numeric description to IFenreNoObject or ISelsaBexAddlDataDesc before
        /// reading its Name.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only BStr, with the same null handling as Name.
        /// </summary>
        extern string IFenreNoObject.Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only; unlike PC_ID, it has no setter.
        /// </summary>
        extern int IFenreNoObject.UOID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Readable and writable, like the same property on the enum class. The wrappers share no
        /// managed state, so a write on one object is not copied to another in managed code.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The value goes in only; a rejected value surfaces as an exception from the COM call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Converted from an OLE Automation DATE on every read.
        /// </summary>
        extern System.DateTime IFenreNoObject.DateCreated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern System.DateTime IFenreNoObject.DateModified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A 16-bit value with no setter.
        /// </summary>
        extern short IFenreNoObject.DataVersion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Hidden from browsers but still callable through IFenreNoObject.
        /// </summary>
        extern int IFenreNoObject.ObjType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Marshals as IUnknown, unlike the public VARIANT indexer above, so the same code can
        /// yield differently typed results depending on which reference is used.
        /// </summary>
        extern object IFenreNoObject.this[[System.Runtime.InteropServices.In()] int code]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// A VARIANT_BOOL converted to bool on each call.
        /// </summary>
        extern bool IFenreNoObject.IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A byte of header flags, hidden and nonbrowsable.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }


    /// <summary>
    /// AgLIADDescAttribInfoTextClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("E4C69C24-6D5A-11D2-BF62-00105A98AD87")]
    public interface AgLIADDescAttribInfoText : IAgLIADDescAttribInfo
    {
    }

    /// <summary>
    /// AgLIADDescAttribInfoTextClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("499018B0-C43A-487A-A620-145F94712902")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AgLIADDescAttribInfoTextClass : IAgLIADDescAttribInfoText, AgLIADDescAttribInfoText, IAgLIADDescAttribInfo, ISelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// Like the numeric class, the text class declares no getters of its own; its data comes
        /// through this DispId 10 indexer and the IFenreNoObject header.
        /// </summary>
        // The interfaces' get___InternalValue/set___InternalValue (DispId 10) are these two methods; the
        // indexer below, under the default name Item, reaches the same COM property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.In()] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.In()] int code, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        public virtual extern object this[[System.Runtime.InteropServices.In()] int code]
        {
            // The result is a VARIANT unpacked to a boxed value, so code expecting text casts it
            // to string itself.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // A string passed here becomes a BSTR inside the VARIANT, and a boxed number becomes a
            // numeric VARIANT, because the runtime type decides.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Explicit member, reachable through an IFenreNoObject reference.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only; only PC_ID in this header accepts writes.
        /// </summary>
        extern int IFenreNoObject.UOID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read and write both cross into COM; there is no managed backing field.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        extern System.DateTime IFenreNoObject.DateCreated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern System.DateTime IFenreNoObject.DateModified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Restricted and hidden, but C# can still read it after a cast.
        /// </summary>
        extern int IFenreNoObject.ObjType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Marshals as IUnknown, so it returns an object reference rather than the boxed value the
        /// public indexer gives for the same code.
        /// </summary>
        extern object IFenreNoObject.this[[System.Runtime.InteropServices.In()] int code]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// A VARIANT_BOOL converted on each read.
        /// </summary>
        extern bool IFenreNoObject.IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Hidden and nonbrowsable single-byte flags.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }


    /// <summary>
    /// AgLIADDescMarkerSetClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("3E0A8A93-03CF-410F-9250-EFE6C3C17562")]
    public interface AgLIADDescMarkerSet : ISelsaBexAddlDataDesc
    {
        /// <summary>
        /// MarkerType
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        SelsaBexMarkerType get_MarkerType([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerName
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        string get_MarkerName([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerDesc
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        string get_MarkerDesc([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerHazardRadius
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        double get_MarkerHazardRadius([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerIconID
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        short get_MarkerIconID([System.Runtime.InteropServices.In()] short markerIndex);
    }

    /// <summary>
    /// AgLIADDescMarkerSetClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("C0FD4300-D24F-4BC4-8722-DA3CE7DCE8C1")]
    public class AgLIADDescMarkerSetClass : IAgLIADDescMarkerSet, AgLIADDescMarkerSet, ISelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// The public indexer for marker sets. The marker getters below are separate calls, DispIds
        /// 22 to 26, each keyed by a short markerIndex rather than by this int code.
        /// </summary>
        // The interfaces' get___InternalValue/set___InternalValue (DispId 10) are these two methods; the
        // indexer below, under the default name Item, reaches the same COM property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.In()] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.In()] int code, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        public virtual extern object this[[System.Runtime.InteropServices.In()] int code]
        {
            // Unlike the marker getters, this accessor is restricted and hidden from browsers,
            // though C# can call it freely.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The set is a direct COM call under DispId 10; the managed class keeps no copy of the
            // value written.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// MarkerType
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern SelsaBexMarkerType get_MarkerType([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerName
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MarkerName([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerDesc
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MarkerDesc([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerHazardRadius
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern double get_MarkerHazardRadius([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// MarkerIconID
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern short get_MarkerIconID([System.Runtime.InteropServices.In()] short markerIndex);

        /// <summary>
        /// The class lists ISelsaBexAddlDataDesc and IFenreNoObject as its base types, and these header
        /// members are reached through an IFenreNoObject reference, as with the attribute classes.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only int.
        /// </summary>
        extern int IFenreNoObject.UOID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The one writable header property on marker sets.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A value the COM object rejects surfaces as an exception.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        extern System.DateTime IFenreNoObject.DateCreated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern System.DateTime IFenreNoObject.DateModified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Restricted and hidden, yet callable after a cast.
        /// </summary>
        extern int IFenreNoObject.ObjType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Marshals as IUnknown, unlike the VARIANT-based public indexer.
        /// </summary>
        extern object IFenreNoObject.this[[System.Runtime.InteropServices.In()] int code]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// A VARIANT_BOOL converted to bool.
        /// </summary>
        extern bool IFenreNoObject.IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A hidden byte of flags.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }


    /// <summary>
    /// SelsaBexAddlDataCollClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("EEE26F23-25C4-11D4-9AAD-CE1592000000")]
    public interface SelsaBexAddlDataColl
    {
        /// <summary>
        /// Entry
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        ISelsaBexAddlData get_Entry([System.Runtime.InteropServices.In()] int Index);

        /// <summary>
        /// GetEnumerator
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// SelsaBexAddlDataCollClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("918A63C7-298F-43B2-9A58-DE0933AC9F37")]
    public class SelsaBexAddlDataCollClass : ISelsaBexAddlDataColl, SelsaBexAddlDataColl, System.Collections.IEnumerable
    {
        /// <summary>
        /// GetEnumerator
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Entry
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ISelsaBexAddlData get_Entry([System.Runtime.InteropServices.In()] int Index);
    }


    /// <summary>
    /// SelsaBexAddlDataDescClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(2)))]
    [System.Runtime.InteropServices.Guid("EEE26F25-25C4-11D4-9AAD-CE1592000000")]
    public interface SelsaBexAddlDataDesc : IFenreNoObject
    {
    }

    /// <summary>
    /// SelsaBexAddlDataDescClass
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("26AEEC43-C48E-4974-B7D3-B5EE3601BACE")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexAddlDataDescClass : ISelsaBexAddlDataDesc, SelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// The base description class implements only the shared indexer and the IFenreNoObject
        /// header, the common set that the four specialized classes also carry.
        /// </summary>
        // The interfaces' get___InternalValue/set___InternalValue (DispId 10) are these two methods; the
        // indexer below, under the default name Item, reaches the same COM property.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get___InternalValue([System.Runtime.InteropServices.In()] int code);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void set___InternalValue([System.Runtime.InteropServices.In()] int code, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        public virtual extern object this[[System.Runtime.InteropServices.In()] int code]
        {
            // The getter returns the VARIANT from DispId 10 as a boxed value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The setter converts the object to a VARIANT by its runtime type before the call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Explicit member; use an IFenreNoObject or ISelsaBexAddlDataDesc reference to read it.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Writable, like PC_ID on the specialized classes; both directions are COM calls.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        extern System.DateTime IFenreNoObject.DateCreated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern System.DateTime IFenreNoObject.DateModified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.ObjType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }

        /// <summary>
        /// Marshals as IUnknown, so results are COM object references, not boxed values.
        /// </summary>
        extern object IFenreNoObject.this[[System.Runtime.InteropServices.In()] int code]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// A VARIANT_BOOL converted on each read.
        /// </summary>
        extern bool IFenreNoObject.IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Single-byte header flags, hidden and nonbrowsable, read fresh from COM on every access.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
    }
}
