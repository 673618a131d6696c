/*
 * Wraps a COM field-data library for .NET: the ComImport classes forward every call straight to
 * COM objects, and the provider classes bridge the library's OnSampleInterval connection-point
 * events to .NET delegates. Adding a handler finds the connection point on the container given to
 * the provider's constructor, but only when none is active. It then creates a sink helper, advises
 * it and keeps it in a list, and the COM source calls that helper, which invokes the stored
 * delegate. Removing a handler unadvises its helper by cookie, and removing the last one releases
 * the connection point so a later add starts over. Each of the two event interfaces gets its own
 * provider and sink pair, and the two pairs differ only in the interface identifier they ask for.
 */
namespace FenbeVo
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;
    /// <summary>
    /// An inlined class of type <c>_ISelsaBexSampleGrp2Events</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISelsaBexSampleGrp2Events_SinkHelper : _ISelsaBexSampleGrp2Events
    {
        /// <summary>
        /// Handler invoked for each notification; the provider stores it after Advise, and
        /// remove_OnSampleInterval compares against it to find this helper again.
        /// </summary>
        public _ISelsaBexSampleGrp2Events_OnSampleIntervalEventHandler m_OnSampleIntervalDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink; Unadvise needs it to
        /// disconnect exactly this helper and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM event source through the connection point; the short is forwarded
        /// unchanged, and with no handler stored the notification is dropped.
        /// </summary>
        public void OnSampleInterval(short a)
        {
            if (this.m_OnSampleIntervalDelegate != null)
            {
                this.m_OnSampleIntervalDelegate(a);
            }
        }

        /// <summary>
        /// Internal, so only the provider creates helpers; both fields start cleared and
        /// add_OnSampleInterval fills them in.
        /// </summary>
        internal _ISelsaBexSampleGrp2Events_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSampleIntervalDelegate = null;
        }
    }

    internal sealed partial class _ISelsaBexSampleGrp2Events_EventProvider : _ISelsaBexSampleGrp2Events_Event, IDisposable
    {
        /// <summary>
        /// Source object given to the constructor; Init queries it once per connection cycle.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one advised helper per added handler, in add order; it is null before the first
        /// add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is active, which is what makes the next add call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the lock from add_OnSampleInterval whenever m_ConnectionPoint is null, so it
        /// runs again after the last handler has been removed.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // Identifier of the outgoing event interface this provider listens to; the provider
            // for the other event interface differs only in this value.
            System.Guid riid = new System.Guid(new byte[] {
                0x33, 0x79, 0xe4, 0xf7, 0x52, 0x80, 0x29, 0x48, 0xb5, 0xba, 0xda, 0xe2, 0x72, 0x33, 0xc9,
                130
            });
            // FindConnectionPoint is declared void, so a failing HRESULT surfaces as an exception
            // before the assignment below, leaving m_ConnectionPoint null and the list unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // A fresh list replaces the one remove_OnSampleInterval set to null when it released
            // the previous connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call advises a new helper, even for a delegate that is already added, so adding
        /// the same handler twice connects it twice and it must be removed twice.
        /// </summary>
        public void add_OnSampleInterval(_ISelsaBexSampleGrp2Events_OnSampleIntervalEventHandler value)
        {
            _ISelsaBexSampleGrp2Events_SinkHelper helper;
            // Locks on the provider itself, so adds and removes on this event run one at a time
            // and the lazy Init runs only once per cycle.
            Monitor.Enter(this);
            try
            {
                int num;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _ISelsaBexSampleGrp2Events_SinkHelper();
                // The connection point keeps a reference to the helper and calls OnSampleInterval
                // on it; num receives the cookie.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // The delegate is stored only after Advise, so a notification fired in between
                // reaches a helper whose delegate is still null, and its null check drops it.
                helper.m_OnSampleIntervalDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Disconnects only the first helper whose delegate equals value; a value never added, a
        /// null value, or a call before any add leaves everything as it was.
        /// </summary>
        public void remove_OnSampleInterval(_ISelsaBexSampleGrp2Events_OnSampleIntervalEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is read once before the loop, which holds only because the loop breaks
                    // right after its single RemoveAt.
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        _ISelsaBexSampleGrp2Events_SinkHelper helper = (_ISelsaBexSampleGrp2Events_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a new delegate built
                        // from the same method and object matches the one originally added.
                        if ((helper.m_OnSampleIntervalDelegate != null) && (helper.m_OnSampleIntervalDelegate.Equals(value) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Uses the cookie saved when this helper was advised; the helper has
                            // already left the list at this point.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // num is the count before removal. With one helper, num is 1, the list
                            // is now empty and the connection is torn down; with two, num is 2 and
                            // the connection stays.
                            if (num <= 1)
                            {
                                // Releasing the connection point and clearing both fields returns
                                // the provider to its initial state, so the next add calls Init
                                // again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast happens here, so an object lacking IConnectionPointContainer fails at
        /// construction; nothing talks to COM until the first add.
        /// </summary>
        public _ISelsaBexSampleGrp2Events_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches to the most derived override,
            // so any finalizer this type has runs now; SuppressFinalize then keeps the collector
            // from running it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// An inlined class of type <c>_ISelsaBexSampleGrpEvents</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISelsaBexSampleGrpEvents_SinkHelper : _ISelsaBexSampleGrpEvents
    {
        /// <summary>
        /// Works the same as the _ISelsaBexSampleGrp2Events sink: the delegate receives each
        /// notification, and the cookie lets the provider unadvise this helper.
        /// </summary>
        public _ISelsaBexSampleGrpEvents_OnSampleIntervalEventHandler m_OnSampleIntervalDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Forwards the COM notification to the stored handler, and drops it if no handler is
        /// stored yet.
        /// </summary>
        public void OnSampleInterval(short a)
        {
            if (this.m_OnSampleIntervalDelegate != null)
            {
                this.m_OnSampleIntervalDelegate(a);
            }
        }

        internal _ISelsaBexSampleGrpEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSampleIntervalDelegate = null;
        }
    }

    internal sealed partial class _ISelsaBexSampleGrpEvents_EventProvider : _ISelsaBexSampleGrpEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint point = null;
            // Selects the _ISelsaBexSampleGrpEvents outgoing interface; apart from this identifier,
            // Init matches the other provider's.
            System.Guid riid = new System.Guid(new byte[] {
                220, 0x13, 160, 0xe9, 0x7e, 0xe8, 0x95, 0x47, 0x92, 0xfd, 0xfc, 0x99, 180, 0x89, 150,
                0x38
            });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// As in the other provider, each call advises one more helper, and the delegate is set
        /// only after Advise returns.
        /// </summary>
        public void add_OnSampleInterval(_ISelsaBexSampleGrpEvents_OnSampleIntervalEventHandler value)
        {
            _ISelsaBexSampleGrpEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                int num;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _ISelsaBexSampleGrpEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnSampleIntervalDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching helper only; once the count seen before removal is 1, the
        /// connection point is released and both fields are cleared.
        /// </summary>
        public void remove_OnSampleInterval(_ISelsaBexSampleGrpEvents_OnSampleIntervalEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        _ISelsaBexSampleGrpEvents_SinkHelper helper = (_ISelsaBexSampleGrpEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnSampleIntervalDelegate != null) && (helper.m_OnSampleIntervalDelegate.Equals(value) == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public _ISelsaBexSampleGrpEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // As in the other provider, this runs any finalizer for this type now and then
            // suppresses the collector's own call.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A class of type <c>AgLIADAttribDataValueCollClass</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F042D55D-2F0E-483A-83D3-0DC3D2344ADB")]
    [ComImport]
    public class AgLIADAttribDataValueCollClass : IAgLIADAttribDataValueColl, AgLIADAttribDataValueColl, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection. TypeLibFunc 1
        /// marks it restricted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Getter of the indexed Entry property; Index goes to COM unchecked, and the entry comes
        /// back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern IAgLIADAttribDataValue get_Entry([In] int Index);
        /// <summary>
        /// The ref argument is marshaled both ways as an interface pointer, so callers pass a
        /// variable the call may overwrite, while the bool carries the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool IsADAttribDataValueInCollByInfoUOID([In] int AttribInfoUOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IAgLIADAttribDataValue foundADDObj);
    }



    /// <summary>
    /// A class of type <c>AgLIADDescAttribDataClass</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("78A4DD94-448C-4D82-9228-81FBEAD36AD0")]
    [ComImport]
    public class AgLIADDescAttribDataClass : IAgLIADDescAttribData, AgLIADDescAttribData, ISelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// Getter half of the indexed __InternalValue property; it shares DispId 10 with the
        /// setter, and the value crosses as a VARIANT. TypeLibFunc 0x441 combines the restricted,
        /// hidden and non-browsable flags.
        /// </summary>
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get___InternalValue([In] int code);
        /// <summary>
        /// pVal is converted to a VARIANT, so it must be a type the interop marshaler can place in
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [SpecialName]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Returns AgLIADAttribDataValueColl, an interface AgLIADAttribDataValueCollClass
        /// implements, so the result can be enumerated or searched like that class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AgLIADAttribDataValueColl AttribInitialDataValueColl();
        /// <summary>
        /// Same return type as AttribInitialDataValueColl; only DispId 0x16 tells the two apart on
        /// the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AgLIADAttribDataValueColl AttribAverageDataValueColl();


        /// <summary>
        /// Explicit IFenreNoObject members are reachable only through an IFenreNoObject reference;
        /// BSTR results become managed strings.
        /// </summary>
        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Along with the indexer and __InternalValue, this is the only writable member; the setter
        /// passes the new value straight to COM.
        /// </summary>
        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The default interop marshaling converts COM DATE values to DateTime, here and in
        /// DateModified.
        /// </summary>
        extern System.DateTime IFenreNoObject.DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern System.DateTime IFenreNoObject.DateModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.ObjType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)0x441)]
            get;
        }

        /// <summary>
        /// Indexer keyed by code whose value crosses as a raw IUnknown pointer, unlike
        /// __InternalValue, which carries a VARIANT for its code key.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)0x441)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [param: In]
            [TypeLibFunc((short)0x441)]
            set;
        }

        extern bool IFenreNoObject.IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// TypeLibFunc 0x440 is hidden plus non-browsable, without the restricted flag that ObjType
        /// and the indexer carry.
        /// </summary>
        extern byte IFenreNoObject.HeaderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)0x440)]
            get;
        }

    }

    /// <summary>
    /// A class of type <c>AgLIADDescAttribDataCollClass</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("23EC42AC-60C7-43A2-BA54-F586857BF552")]
    [ComImport]
    public class AgLIADDescAttribDataCollClass : IAgLIADDescAttribDataColl, AgLIADDescAttribDataColl, IEnumerable
    {
        /// <summary>
        /// DispId -4 together with the enumerator marshaler makes this collection usable in
        /// foreach, as with the value collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Unlike the value collection's accessor, entries come back typed as AgLIADDescAttribData
        /// rather than an ISelsaBex-prefixed interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern AgLIADDescAttribData get_Entry([In] int Index);
        /// <summary>
        /// The ref argument has the same type as get_Entry's result and is marshaled in and out as
        /// an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool IsADDescAttribDataInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AgLIADDescAttribData foundADDObj);
    }

    /// <summary>
    /// A class of type <c>AgLIADDescAttribInfoClass</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("136A1A8E-E7B0-4ADC-88EF-BFA436E5DBBE")]
    [ComImport]
    public class AgLIADDescAttribInfoClass : IAgLIADDescAttribInfo, AgLIADDescAttribInfo, ISelsaBexAddlDataDesc, IFenreNoObject
    {
        /// <summary>
        /// Shares the __InternalValue pair and the IFenreNoObject members with
        /// AgLIADDescAttribDataClass but has no collection accessors.
        /// </summary>
        [DispId(10)]
        [TypeLibFunc(0x441)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern object get___InternalValue([In] int code);
        [TypeLibFunc(0x441)]
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set___InternalValue([In] int code, [In, MarshalAs(UnmanagedType.Struct)] object pVal);


        extern string IFenreNoObject.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IFenreNoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern int IFenreNoObject.UOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.PC_ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern System.DateTime IFenreNoObject.DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern System.DateTime IFenreNoObject.DateModified
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern short IFenreNoObject.DataVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IFenreNoObject.ObjType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)0x441)]
            get;
        }

        /// <summary>
        /// The value crosses as IUnknown, and every accessor is flagged restricted, hidden and
        /// non-browsable by 0x441.
        /// </summary>
        extern object IFenreNoObject.this[[In] int code]
        {
            [TypeLibFunc((short)0x441)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)0x441)]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [param: In]
            set;
        }

        extern bool IFenreNoObject.IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IFenreNoObject.SignaledForDelete
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern byte IFenreNoObject.HeaderFlags
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)0x440)]
            get;
        }

    }

    /// <summary>
    /// A class of type <c>AgLIADDescAttribInfoCollClass</c>.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F71AF028-50AE-40A3-957D-48B2342B5E26")]
    [ComImport]
    public class AgLIADDescAttribInfoCollClass : IAgLIADDescAttribInfoColl, AgLIADDescAttribInfoColl, IEnumerable
    {
        /// <summary>
        /// Lets foreach walk the attribute info entries, in the same way as the other collection
        /// classes.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Entries come back typed as IAgLIADDescAttribInfo, the same type IsADDescAttribInfoInColl
        /// hands back through its ref argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern IAgLIADDescAttribInfo get_Entry([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool IsADDescAttribInfoInColl([In] int UOID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IAgLIADDescAttribInfo foundADDObj);
        /// <summary>
        /// Returns a bool and fills the name and type through out parameters; the name arrives as a
        /// BSTR, and the caller's variables need no initial value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool FindAttribInfoBasicInfo([In] int AttribInfoUOID, [MarshalAs(UnmanagedType.BStr)] out string attribInfoName, out SelsaBexAttribInfoIDType attribInfoTypeID);
        /// <summary>
        /// Adds an enumIndex input, a short, and returns enumID and enumValueName alongside the
        /// basic name and type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool FindAttribInfoBasicEnumInfo([In] int AttribInfoUOID, [In] short enumIndex, [MarshalAs(UnmanagedType.BStr)] out string attribInfoName, out SelsaBexAttribInfoIDType attribInfoTypeID, out int enumID, [MarshalAs(UnmanagedType.BStr)] out string enumValueName);
        /// <summary>
        /// Besides name and type, returns dataUnits as an SelsaBexUnitType and a dataUnitsLabel string,
        /// each through an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool FindAttribInfoBasicNumericInfo([In] int AttribInfoUOID, [MarshalAs(UnmanagedType.BStr)] out string attribInfoName, out SelsaBexAttribInfoIDType attribInfoTypeID, out SelsaBexUnitType dataUnits, [MarshalAs(UnmanagedType.BStr)] out string dataUnitsLabel);
    }
}
