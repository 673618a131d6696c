/*
 * Declares managed wrappers through which .NET code creates and calls COM objects: each ComImport
 * class stands for a COM coclass found by its GUID, and each extern InternalCall method on these
 * classes has its call routed by the runtime to the matching COM member, so none of them has a
 * managed body. Most classes pair up as an item type and a collection type: collections enumerate
 * through GetEnumerator (DispId -4) so foreach works, and index through get_Entry (DispId 2),
 * returning interface pointers the runtime wraps as item objects. Item types read numbers by a
 * short index through get_ExpDoubleValue. Four enums carry fixed integer values that cross the COM
 * boundary unchanged.
 */
namespace FenbeVo
{
    /// <summary>
    /// Constructing SelsaBexSnapShot2sClass with new asks COM to create the coclass with this GUID,
    /// and if no such class is registered the constructor throws a COMException.
    /// ClassInterfaceType.None means no class interface is generated for it, so callers reach it
    /// through the interfaces it lists. Listing IEnumerable lets foreach walk the collection
    /// through the GetEnumerator below.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("DF4C6EEC-3323-46A1-94A8-EF3BCDF72843")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSnapShot2sClass : global::FenbeVo.ISelsaBexSnapShot2s, global::FenbeVo.SelsaBexSnapShot2s, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard COM id for the _NewEnum member. The
        /// EnumeratorToEnumVariantMarshaler wraps the IEnumVARIANT the COM object hands back as an
        /// IEnumerator. Each item then arrives as an object that must be cast to the item
        /// interface, and that cast succeeds only if the COM object answers QueryInterface for it.
        /// FRestricted hides the member from late-bound callers that browse the type library, but
        /// managed code calls it as usual.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// SpecialName marks get_ as an accessor prefix, yet C# callers still invoke get_Entry as a
        /// plain method. Index is passed to COM unchanged, so the COM object alone decides which
        /// indexes are valid and what a bad one does. A failing HRESULT is raised as an exception
        /// rather than returned. The interface pointer that comes back is wrapped so the caller
        /// holds a SelsaBexSnapShot2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSnapShot2 get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Wraps a single snapshot object rather than a collection, so it has no enumerator or indexer.
    /// It is created by GUID and reached through ISelsaBexSnapShot or SelsaBexSnapShot, because
    /// ClassInterfaceType.None generates no class interface. Instances returned by
    /// SelsaBexSnapShotsClass.get_Entry are typed SelsaBexSnapShot, and this class implements that
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("67819AD4-A56A-4FCD-867F-7D07FC6CA5EE")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSnapShotClass : global::FenbeVo.ISelsaBexSnapShot, global::FenbeVo.SelsaBexSnapShot
    {
        
        /// <summary>
        /// FHidden keeps this member out of type-library browsers, but it stays callable through
        /// DispId 21. The int goes across as-is and fileName is marshalled as a BSTR, so the
        /// managed string is copied into a COM string for the call. Whatever happens with the file,
        /// and any failure reported as an HRESULT, is decided on the COM side and reaches the
        /// caller as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void __PerformCalibration([global::System.Runtime.InteropServices.InAttribute()] int param, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
    }

    /// <summary>
    /// Collection of snapshots, built like SelsaBexSnapShot2sClass but yielding SelsaBexSnapShot
    /// items instead of SelsaBexSnapShot2. The two collection types are separate coclasses with
    /// different GUIDs, so an instance of one cannot be cast to the other's class type.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A18F1D48-818C-492B-BE46-EC0A1C3846E8")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSnapShotsClass : global::FenbeVo.ISelsaBexSnapShots, global::FenbeVo.SelsaBexSnapShots, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// foreach over this collection goes through the _NewEnum id -4 and the variant-enumerator
        /// marshaler. Each yielded object has to be cast to SelsaBexSnapShot before its members can
        /// be used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the snapshot at Index as a wrapped interface. The COM object alone decides the
        /// valid range and the base of the index, and an error it reports surfaces as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSnapShot get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// An item class that implements both its own interface pair and the shared
    /// ISelsaBexSwSegSample. Code holding the shared interface, for example from
    /// SelsaBexSwSegSamplesClass.get_Entry, can try a cast to ISelsaBexSwSegSampleARAmount to reach
    /// the specific members.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("2E13C775-3DE6-403D-B8DB-FC8878D256B1")]
    public class SelsaBexSwSegSampleARAmountClass : global::FenbeVo.ISelsaBexSwSegSampleARAmount, global::FenbeVo.SelsaBexSwSegSampleARAmount, global::FenbeVo.ISelsaBexSwSegSample
    {
        
        /// <summary>
        /// Reads one double by a 16-bit Index through DispId 13, the same id that each SwSeg sample
        /// class in this namespace uses for this getter. Index is a short, so a value above 32767
        /// cannot be passed without an explicit cast that would wrap it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Typed collection whose get_Entry returns SelsaBexSwSegSampleARAmount items, unlike
    /// SelsaBexSwSegSamplesClass, which returns the shared ISelsaBexSwSegSample interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("AA6C57D3-F8ED-47D1-9D9D-C8B852E45B08")]
    public class SelsaBexSwSegSampleARAmountsClass : global::FenbeVo.ISelsaBexSwSegSampleARAmounts, global::FenbeVo.SelsaBexSwSegSampleARAmounts, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerates the AR amount samples through DispId -4. The marshaler yields plain objects,
        /// so foreach with a typed loop variable performs a cast for each item.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Indexed read through DispId 2 that returns the item already typed as
        /// SelsaBexSwSegSampleARAmount. This saves the caller the cast that a loop over the
        /// enumerator needs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSwSegSampleARAmount get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Item class for AddlBoomData samples. Like the other SwSeg item classes, it also implements
    /// ISelsaBexSwSegSample, so it can come back from the generic samples collection.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("A8B34E4F-A485-46BD-92CC-346DEF2DF3B2")]
    public class SelsaBexSwSegSampleAddlBoomDataClass : global::FenbeVo.ISelsaBexSwSegSampleAddlBoomData, global::FenbeVo.SelsaBexSwSegSampleAddlBoomData, global::FenbeVo.ISelsaBexSwSegSample
    {
        
        /// <summary>
        /// Same DispId 13 double getter as the other SwSeg samples. The COM object alone decides
        /// what each short Index means for this sample kind and how it treats an index out of
        /// range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Collection of AddlBoomData samples that is enumerable with foreach and indexable through
    /// get_Entry. Its type name ends in Coll rather than a plural, but it is laid out exactly like
    /// the other collections here.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("23DBF204-5538-414E-A42C-00CCFBB63CB1")]
    public class SelsaBexSwSegSampleAddlBoomDataCollClass : global::FenbeVo.ISelsaBexSwSegSampleAddlBoomDataColl, global::FenbeVo.SelsaBexSwSegSampleAddlBoomDataColl, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Standard _NewEnum enumerator with id -4, wrapped by the variant-enumerator marshaler.
        /// The loop ends when the underlying COM enumerator reports no more items.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns one AddlBoomData item as a wrapped interface pointer, with the range of Index
        /// decided on the COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSwSegSampleAddlBoomData get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Item class for CHFlow samples, which also implements the shared ISelsaBexSwSegSample
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("2B6898EF-F0F8-444A-B0C0-A5445CC4E764")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleCHFlowClass : global::FenbeVo.ISelsaBexSwSegSampleCHFlow, global::FenbeVo.SelsaBexSwSegSampleCHFlow, global::FenbeVo.ISelsaBexSwSegSample
    {
        
        /// <summary>
        /// DispId 13 getter returning a double for a short Index. Errors reported by COM as an
        /// HRESULT are thrown as exceptions, not returned as special values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Typed collection of CHFlow samples, with the usual enumerator and indexer pair.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B439BAD-49E2-4698-9C2B-988820C0BAE8")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleCHFlowsClass : global::FenbeVo.ISelsaBexSwSegSampleCHFlows, global::FenbeVo.SelsaBexSwSegSampleCHFlows, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerator reached through the standard id -4. Items must be cast to
        /// SelsaBexSwSegSampleCHFlow before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Indexed getter with DispId 2 that returns a SelsaBexSwSegSampleCHFlow wrapper for the
        /// item at Index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSwSegSampleCHFlow get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Generic SwSeg sample class that implements only ISelsaBexSwSegSample and its coclass
    /// interface, without the extra specific interface the typed sample classes add.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("F5A84014-3978-4A27-B1CD-CED80393F441")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleClass : global::FenbeVo.ISelsaBexSwSegSample, global::FenbeVo.SelsaBexSwSegSample
    {
        
        /// <summary>
        /// Same DispId 13 double getter that each specific SwSeg sample class exposes, so code
        /// written against the generic interface reads values the same way for each sample kind.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Item class for GHFlow samples that also implements the shared ISelsaBexSwSegSample
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("DFFA4F5B-3EBC-4795-9445-EA491BC0EAD8")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleGHFlowClass : global::FenbeVo.ISelsaBexSwSegSampleGHFlow, global::FenbeVo.SelsaBexSwSegSampleGHFlow, global::FenbeVo.ISelsaBexSwSegSample
    {
        
        /// <summary>
        /// Reads a double through DispId 13 by short Index, with the meaning of each index decided
        /// by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Typed collection of GHFlow samples that supports both foreach and indexed access.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("36881E86-8E2D-4C45-B488-55FF360DC264")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleGHFlowsClass : global::FenbeVo.ISelsaBexSwSegSampleGHFlows, global::FenbeVo.SelsaBexSwSegSampleGHFlows, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerator with id -4 that converts the COM IEnumVARIANT into an IEnumerator.
        /// FRestricted hides it only from late-bound type-library consumers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the GHFlow item at Index, typed as SelsaBexSwSegSampleGHFlow.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSwSegSampleGHFlow get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Item class for SVRate samples that also implements the shared ISelsaBexSwSegSample
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("EDC131BD-3EEA-4104-B60D-7A2E8D7358D6")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleSVRateClass : global::FenbeVo.ISelsaBexSwSegSampleSVRate, global::FenbeVo.SelsaBexSwSegSampleSVRate, global::FenbeVo.ISelsaBexSwSegSample
    {
        
        /// <summary>
        /// DispId 13 double getter. Because Index is a short, callers holding an int must cast it,
        /// and any value beyond the 16-bit range is wrapped by that cast before it reaches COM.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Typed collection of SVRate samples with an enumerator and an indexer.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("4916CB42-3F7C-4F6A-AB4F-D74E47EF69BC")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleSVRatesClass : global::FenbeVo.ISelsaBexSwSegSampleSVRates, global::FenbeVo.SelsaBexSwSegSampleSVRates, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerator with id -4. Each yielded object must be cast to SelsaBexSwSegSampleSVRate to
        /// read its values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the SVRate item at Index through DispId 2, and throws if COM reports a failure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSwSegSampleSVRate get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Item class for SeedCount samples that also implements the shared ISelsaBexSwSegSample
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5094C690-B2AF-4933-822A-6DAC94C1ABC9")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleSeedCountClass : global::FenbeVo.ISelsaBexSwSegSampleSeedCount, global::FenbeVo.SelsaBexSwSegSampleSeedCount, global::FenbeVo.ISelsaBexSwSegSample
    {
        
        /// <summary>
        /// DispId 13 getter returning a double even for this sample kind. Callers that expect
        /// counts must convert the double themselves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Typed collection of SeedCount samples with the standard enumerator and indexer.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("BBABAC4A-4BE2-4A8E-94FD-F625F19D393D")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwSegSampleSeedCountsClass : global::FenbeVo.ISelsaBexSwSegSampleSeedCounts, global::FenbeVo.SelsaBexSwSegSampleSeedCounts, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerator with id -4 wrapped by the variant-enumerator marshaler, used by foreach over
        /// the SeedCount collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the SeedCount item at Index, wrapped as SelsaBexSwSegSampleSeedCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.SelsaBexSwSegSampleSeedCount get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// The numbers are sparse rather than consecutive. For example, (SelsaBexSwSegSampleType)17
    /// gives ARAmount, while (SelsaBexSwSegSampleType)2 is still a legal value with no name, for
    /// which Enum.IsDefined returns false, so a switch over values coming from COM needs a default
    /// branch. The members mirror SelsaBexSwathSampleType one for one with the same numbers, so a
    /// numeric cast between the two enums keeps the matching name.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("2032BBBB-B5FC-41D8-A007-73F01E09D590")]
    public enum SelsaBexSwSegSampleType
    {
        
        /// <summary>
        /// Value 0, which is also the default of an uninitialised field of this enum type.
        /// </summary>
        SelsaBexSwSegSampleTypeGeneric = 0,
        
        /// <summary>
        /// Value 1, matching SelsaBexSwathSampleTypeGHFlow.
        /// </summary>
        SelsaBexSwSegSampleTypeGHFlow = 1,
        
        /// <summary>
        /// Value 17, matching SelsaBexSwathSampleTypeARAmount.
        /// </summary>
        SelsaBexSwSegSampleTypeARAmount = 17,
        
        /// <summary>
        /// Value 33, matching SelsaBexSwathSampleTypeSVRate.
        /// </summary>
        SelsaBexSwSegSampleTypeSVRate = 33,
        
        /// <summary>
        /// Value 49, matching SelsaBexSwathSampleTypeCHFlow.
        /// </summary>
        SelsaBexSwSegSampleTypeCHFlow = 49,
        
        /// <summary>
        /// Value 257, the first member above 255, so this member and the next do not fit in a byte.
        /// </summary>
        SelsaBexSwSegSampleTypeSeedCount = 257,
        
        /// <summary>
        /// Value 258, one above SeedCount, matching SelsaBexSwathSampleTypeAddlBoomData.
        /// </summary>
        SelsaBexSwSegSampleTypeAddlBoomData = 258,
        
        /// <summary>
        /// Value 32767 equals short.MaxValue, so it still fits in a 16-bit field.
        /// </summary>
        SelsaBexSwSegSampleTypeUndefined = 32767,
    }

    /// <summary>
    /// Generic collection whose items come back as ISelsaBexSwSegSample. Each specific SwSeg sample
    /// class implements that interface, so one list can hold mixed kinds, and the caller narrows
    /// each item with a cast.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("BBC98B68-4E3A-426A-A0E1-D64FF8FD7E3E")]
    public class SelsaBexSwSegSamplesClass : global::FenbeVo.ISelsaBexSwSegSamples, global::FenbeVo.SelsaBexSwSegSamples, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerator with id -4 over the mixed sample list. A typed foreach variable of a specific
        /// sample interface throws InvalidCastException on any item whose COM object does not
        /// support that interface, so loop over ISelsaBexSwSegSample and test each item with is or
        /// as.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the item at Index as the shared ISelsaBexSwSegSample interface. A cast to a
        /// specific interface succeeds only if the COM object answers QueryInterface for it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.ISelsaBexSwSegSample get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// This coclass and SelsaBexSwathSampleARAmountClass both implement
    /// ISelsaBexSwathSampleARAmount but carry different GUIDs and coclass interfaces. Code written
    /// against the I-interface therefore handles either, while a cast to one concrete class type
    /// fails for an instance of the other.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("75CA47A9-2176-49BA-8D00-D7A0DF737F75")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleARAmount2Class : global::FenbeVo.ISelsaBexSwathSampleARAmount, global::FenbeVo.SelsaBexSwathSampleARAmount2, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// The swath sample classes use DispId 12 for this getter, one lower than the 13 used by
        /// the SwSeg sample classes, so late-bound calls must use the id of the family in hand.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// The original ARAmount swath coclass, sharing ISelsaBexSwathSampleARAmount and
    /// ISelsaBexSwathSample with SelsaBexSwathSampleARAmount2Class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("31D4E283-0881-44FB-8F24-D07D7344F6BB")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleARAmountClass : global::FenbeVo.ISelsaBexSwathSampleARAmount, global::FenbeVo.SelsaBexSwathSampleARAmount, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 double getter by short Index. The COM object defines the meaning and the valid
        /// range of each index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Swath item class for AddlBoomData that also implements the shared ISelsaBexSwathSample
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("39289408-6225-4618-99B2-5A00AA807A22")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleAddlBoomDataClass : global::FenbeVo.ISelsaBexSwathSampleAddlBoomData, global::FenbeVo.SelsaBexSwathSampleAddlBoomData, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 getter. A COM failure such as a bad Index comes back as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Second CHFlow swath coclass. It implements ISelsaBexSwathSampleCHFlow like its non-2
    /// counterpart, but exposes SelsaBexSwathSampleCHFlow2 as its coclass interface under its own
    /// GUID.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("9E9AA3C8-4590-427A-8EB9-2E67A82BA741")]
    public class SelsaBexSwathSampleCHFlow2Class : global::FenbeVo.ISelsaBexSwathSampleCHFlow, global::FenbeVo.SelsaBexSwathSampleCHFlow2, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 double getter, identical in signature across the CHFlow swath classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Generic swath sample class that implements only ISelsaBexSwathSample and its coclass
    /// interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("A79D29E1-D3C0-4EC0-9BEA-070CA9EFF3BC")]
    public class SelsaBexSwathSampleClass : global::FenbeVo.ISelsaBexSwathSample, global::FenbeVo.SelsaBexSwathSample
    {
        
        /// <summary>
        /// The shared DispId 12 getter, through which code holding ISelsaBexSwathSample reads
        /// values the same way whatever the sample kind.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Second GHFlow swath coclass, paired with SelsaBexSwathSampleGHFlowClass through the common
    /// ISelsaBexSwathSampleGHFlow interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("496D19E8-9642-44CE-96CD-E28DE8AB560B")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleGHFlow2Class : global::FenbeVo.ISelsaBexSwathSampleGHFlow, global::FenbeVo.SelsaBexSwathSampleGHFlow2, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 getter. Index is a 16-bit short, and the COM side interprets it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// The non-2 GHFlow swath coclass, with a GUID that differs from its 2 counterpart.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E1AB224A-87A7-400E-B66D-FD4F7CA56A3A")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleGHFlowClass : global::FenbeVo.ISelsaBexSwathSampleGHFlow, global::FenbeVo.SelsaBexSwathSampleGHFlow, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 double getter by short Index, with errors surfacing as exceptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Second SVRate swath coclass that implements ISelsaBexSwathSampleSVRate together with the
    /// SelsaBexSwathSampleSVRate2 coclass interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E1898961-7034-4B69-BACA-BE99E4B7366E")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleSVRate2Class : global::FenbeVo.ISelsaBexSwathSampleSVRate, global::FenbeVo.SelsaBexSwathSampleSVRate2, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 getter, matching the signature of the non-2 SVRate class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// The non-2 SVRate swath coclass that shares ISelsaBexSwathSampleSVRate with its 2
    /// counterpart.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("65CB88EE-3013-4201-AFEA-BED634C9E674")]
    public class SelsaBexSwathSampleSVRateClass : global::FenbeVo.ISelsaBexSwathSampleSVRate, global::FenbeVo.SelsaBexSwathSampleSVRate, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 double getter. The COM object decides the valid indexes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Swath item class for SeedCount that also implements the shared ISelsaBexSwathSample
    /// interface. No second coclass appears for this kind or for AddlBoomData.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("3B46D0B7-41E1-4566-9B45-68A7397BECFA")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelsaBexSwathSampleSeedCountClass : global::FenbeVo.ISelsaBexSwathSampleSeedCount, global::FenbeVo.SelsaBexSwathSampleSeedCount, global::FenbeVo.ISelsaBexSwathSample
    {
        
        /// <summary>
        /// DispId 12 getter returning a double, which callers convert if they need an integer
        /// count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern double get_ExpDoubleValue([global::System.Runtime.InteropServices.InAttribute()] short Index);
    }

    /// <summary>
    /// Same sparse numbering as SelsaBexSwSegSampleType, so Enum.IsDefined returns false for a
    /// value such as 2 or 16, and casts from integers received from COM are not range-checked.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("71660DDC-AEC9-4048-A192-D0B5106DC62B")]
    public enum SelsaBexSwathSampleType
    {
        
        /// <summary>
        /// Value 0, the default of an uninitialised variable of this enum type.
        /// </summary>
        SelsaBexSwathSampleTypeGeneric = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        SelsaBexSwathSampleTypeGHFlow = 1,
        
        /// <summary>
        /// Value 17.
        /// </summary>
        SelsaBexSwathSampleTypeARAmount = 17,
        
        /// <summary>
        /// Value 33.
        /// </summary>
        SelsaBexSwathSampleTypeSVRate = 33,
        
        /// <summary>
        /// Value 49.
        /// </summary>
        SelsaBexSwathSampleTypeCHFlow = 49,
        
        /// <summary>
        /// Value 257.
        /// </summary>
        SelsaBexSwathSampleTypeSeedCount = 257,
        
        /// <summary>
        /// Value 258.
        /// </summary>
        SelsaBexSwathSampleTypeAddlBoomData = 258,
        
        /// <summary>
        /// Value 32767, equal to short.MaxValue.
        /// </summary>
        SelsaBexSwathSampleTypeUndefined = 32767,
    }

    /// <summary>
    /// Generic swath collection whose items come back as ISelsaBexSwathSample. Each concrete swath
    /// sample class implements that interface, including both the plain and the 2 variants.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("F97A7A99-F75D-4CE8-9B3C-23D56E05CE00")]
    public class SelsaBexSwathSamplesClass : global::FenbeVo.ISelsaBexSwathSamples, global::FenbeVo.SelsaBexSwathSamples, global::System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerator with id -4. Yielded objects are cast to ISelsaBexSwathSample first, then
        /// tested for a specific kind.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the item at Index typed as ISelsaBexSwathSample. Narrowing it to a specific
        /// swath interface is a QueryInterface that fails with InvalidCastException when the object
        /// lacks that interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern global::FenbeVo.ISelsaBexSwathSample get_Entry([global::System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Unlike the sample-type enums, these values run consecutively from 0 to 2, plus 32767 for the
    /// undefined case. For example, (SelsaBexSwathType)3 is a legal value with no name, so code
    /// should handle it rather than assume one of the four names.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("DC35F316-CF10-4F1C-A60B-C6B44D293FDD")]
    public enum SelsaBexSwathType
    {
        
        /// <summary>
        /// Value 0, also the default of an uninitialised field of this enum type.
        /// </summary>
        SelsaBexSwathTypeContinuous = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        SelsaBexSwathTypeDiscrete = 1,
        
        /// <summary>
        /// Value 2.
        /// </summary>
        SelsaBexSwathTypeVariable = 2,
        
        /// <summary>
        /// Value 32767, equal to short.MaxValue and matching the undefined member of each other
        /// enum here.
        /// </summary>
        SelsaBexSwathTypeUndefined = 32767,
    }

    /// <summary>
    /// Laid out like SelsaBexSwathType, with consecutive values 0 to 2 and 32767 for undefined.
    /// Since both enums use the same numbers, a cast between them compiles and runs but pairs
    /// members only by number.
    /// </summary>
    [global::System.Runtime.InteropServices.GuidAttribute("C831341E-F5DE-4292-A46B-3404719A7CA1")]
    public enum SelsaBexSwathWidthSource
    {
        
        /// <summary>
        /// Value 0, also the default of an uninitialised field of this enum type.
        /// </summary>
        SelsaBexSwathWidthSourceMeasured = 0,
        
        /// <summary>
        /// Value 1.
        /// </summary>
        SelsaBexSwathWidthSourceOperator = 1,
        
        /// <summary>
        /// Value 2.
        /// </summary>
        SelsaBexSwathWidthSourceCalculated = 2,
        
        /// <summary>
        /// Value 32767, the same as short.MaxValue.
        /// </summary>
        SelsaBexSwathWidthSourceUndefined = 32767,
    }
}
