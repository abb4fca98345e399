/*
 * Declares the COM interfaces through which .NET code reads and writes the viewer's
 * programme-guide store and lists its favourites. Nothing runs here: each member is an
 * InternalCall that the runtime forwards to the COM object behind a runtime callable wrapper. The
 * manager interfaces are the entry point. They return current and next items, collections for a
 * service and transport pair within a time window, VARIANT-wrapped array results, and either an
 * add buffer or a direct AddItem/Commit path for writing entries. The "2" interfaces add 64-bit
 * channel IDs, XML import and search, and repeat their base members in vtable order.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// FDual plus FDispatchable make this interface dual. The binding calls through the vtable, so
    /// member order here must match the server's type library. The DispIds serve late-bound
    /// callers. Any HRESULT failure from these members surfaces as a COMException, because none of
    /// them uses PreserveSig.
    /// </summary>
    [Guid("8BD0691B-7A1A-4F21-AAD0-44396FFFA821")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IEPGAddBuffer
    {
        /// <summary>
        /// Returns the item as IEPGItem. A caller that needs EPGChannelID must cast to IEPGItem2,
        /// which issues a QueryInterface and throws InvalidCastException if the object lacks that
        /// interface.
        /// </summary>
        [DispId(201)]
        [return : MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEPGItem NewItem();
        
        /// <summary>
        /// The entry crosses as a COM interface pointer, so any object passed must be a COM object,
        /// such as one returned by NewItem, or a managed object that the runtime can expose through
        /// a COM callable wrapper.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Interface)] [In()] IEPGItem Entry);
        
        /// <summary>
        /// Commit and Clear take no arguments, so whatever they act on is state kept inside the
        /// buffer object between calls to Add.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit();
        
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }
    
    /// <summary>
    /// Derives from IEnumerable so foreach works. GetEnumerator is redeclared with new so that it
    /// carries the DISPID_NEWENUM binding below.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("605E3A97-B64F-47DF-8E7A-7DC832694F96")]
    [ComImport()]
    public interface IEPGCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers can index the
        /// collection directly. This declaration does not fix whether indexing starts at zero or
        /// one.
        /// </summary>
        [DispId(0)]
        IEPGItem this[[In()] int Index]
        {
            // FDefaultCollelem marks this getter as the collection's default element accessor.
            [DispId(0)]
            [TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(201)]
        int Count
        {
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The server hands back an IEnumVARIANT, which the named
        /// custom marshaler wraps as an IEnumerator. Elements arrive typed as object, so a loop
        /// must cast each one to IEPGItem.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// One guide entry. Its string properties cross as BSTRs and its DateTime properties as OLE
    /// Automation DATE values.
    /// </summary>
    [Guid("340BE5BA-0B5B-490A-B0C3-FB30B88FCEF5")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IEPGItem
    {
        /// <summary>
        /// ServiceID and TransportID have getters only. The one member of this interface that takes
        /// values of those names is SetEPGEventID.
        /// </summary>
        [DispId(208)]
        int ServiceID
        {
            [DispId(208)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(211)]
        int TransportID
        {
            [DispId(211)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(207)]
        int Charset
        {
            [DispId(207)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(207)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(201)]
        int Content
        {
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(202)]
        string Description
        {
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Duration is typed as DateTime rather than TimeSpan, so it cannot be added to Time as it
        /// stands. Turning it into a length depends on how the server fills the DATE.
        /// </summary>
        [DispId(203)]
        DateTime Duration
        {
            [DispId(203)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(203)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(204)]
        string Event
        {
            [DispId(204)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(204)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(205)]
        int EventID
        {
            [DispId(205)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(205)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(206)]
        DateTime Time
        {
            [DispId(206)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(206)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(209)]
        string Title
        {
            [DispId(209)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(209)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes the service and transport pair, which are the two values that have no setter
        /// above.
        /// </summary>
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetEPGEventID([In()] int ServiceID, [In()] int TransportID);
        
        /// <summary>
        /// EndTime is read-only, unlike Time and Duration, which can both be set.
        /// </summary>
        [DispId(212)]
        DateTime EndTime
        {
            [DispId(212)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// EPGEventID (213) is a separate member from EventID (205). Both can be read and written.
        /// </summary>
        [DispId(213)]
        int EPGEventID
        {
            [DispId(213)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(213)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// ComImport interfaces do not inherit the vtable slots of their base. Every IEPGItem member is
    /// therefore redeclared with new, in the base's exact order, before the added member. Dropping
    /// or reordering one would shift the slots and send calls to the wrong server method.
    /// </summary>
    [Guid("27F04A6A-13B5-40E0-B37A-46B9838F18EC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IEPGItem2 : IEPGItem
    {
        /// <summary>
        /// The redeclarations reuse the base DispIds, so late-bound calls through either interface
        /// reach the same server members.
        /// </summary>
        [DispId(208)]
        new int ServiceID
        {
            [DispId(208)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(211)]
        new int TransportID
        {
            [DispId(211)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(207)]
        new int Charset
        {
            [DispId(207)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(207)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(201)]
        new int Content
        {
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(202)]
        new string Description
        {
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(203)]
        new DateTime Duration
        {
            [DispId(203)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(203)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(204)]
        new string Event
        {
            [DispId(204)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(204)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(205)]
        new int EventID
        {
            [DispId(205)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(205)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(206)]
        new DateTime Time
        {
            [DispId(206)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(206)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(209)]
        new string Title
        {
            [DispId(209)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(209)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetEPGEventID([In()] int ServiceID, [In()] int TransportID);
        
        [DispId(212)]
        new DateTime EndTime
        {
            [DispId(212)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(213)]
        new int EPGEventID
        {
            [DispId(213)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(213)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is the only member that IEPGItem2 adds. It is 64-bit, matching the long channel IDs
        /// taken by GetAsArray2, HasEPG2 and SplitEPGChannelID2, whereas IEPGManager's versions
        /// take int.
        /// </summary>
        [DispId(301)]
        long EPGChannelID
        {
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(301)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Entry point for guide reads and writes. There are two write paths: AddEPG returns a separate
    /// buffer, while NewEPGItem, AddItem, Clear and Commit work on the manager itself.
    /// </summary>
    [Guid("E06CE24F-EA08-48C5-B661-EC639E3D26B5")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IEPGManager
    {
        /// <summary>
        /// Each read of EPGNow or EPGNext is a separate COM call. Store the result in a local
        /// instead of re-reading the property for every field.
        /// </summary>
        [DispId(0x60020000)]
        IEPGItem EPGNow
        {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(202)]
        IEPGItem EPGNext
        {
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// SID and TID take the same kind of values that an item exposes as ServiceID and
        /// TransportID. StartTime and EndTime cross as DATE values.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        IEPGCollection Get([In()] int SID, [In()] int TID, [In()] DateTime StartTime, [In()] DateTime EndTime);
        
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        IEPGItem NewEPGItem();
        
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Takes the same IEPGItem interface as IEPGAddBuffer.Add, but is called on the manager
        /// rather than on a buffer returned by AddEPG.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddItem([MarshalAs(UnmanagedType.Interface)] [In()] IEPGItem Entry);
        
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit();
        
        /// <summary>
        /// The list comes back in an out VARIANT that is unwrapped to object. Its runtime type
        /// depends on what the server stores; a SAFEARRAY, for example, arrives as a .NET array.
        /// The int result is returned alongside it.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAsArray([In()] int ChannelID, [In()] DateTime StartTime, [In()] DateTime EndTime, [MarshalAs(UnmanagedType.Struct)] out object List);
        
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasEPG([In()] int EPGChannelID);
        
        /// <summary>
        /// Breaks one int channel ID into the SID and TID pair that Get accepts. This links the int
        /// IDs used by GetAsArray and HasEPG to the pair-based query.
        /// </summary>
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SplitEPGChannelID([In()] int EPGChannelID, out int SID, out int TID);
        
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        IEPGAddBuffer AddEPG();
    }
    
    /// <summary>
    /// Follows the same vtable rule as IEPGItem2. All base members are repeated in order, and the
    /// new members, DispIds 301 to 305, come after them.
    /// </summary>
    [Guid("524D1181-FACB-4F5D-A5AF-F68B188AFEE7")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IEPGManager2 : IEPGManager
    {
        [DispId(0x60020000)]
        new IEPGItem EPGNow
        {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(202)]
        new IEPGItem EPGNext
        {
            [DispId(202)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        new IEPGCollection Get([In()] int SID, [In()] int TID, [In()] DateTime StartTime, [In()] DateTime EndTime);
        
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        new IEPGItem NewEPGItem();
        
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Clear();
        
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void AddItem([MarshalAs(UnmanagedType.Interface)] [In()] IEPGItem Entry);
        
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Commit();
        
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetAsArray([In()] int ChannelID, [In()] DateTime StartTime, [In()] DateTime EndTime, [MarshalAs(UnmanagedType.Struct)] out object List);
        
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new bool HasEPG([In()] int EPGChannelID);
        
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SplitEPGChannelID([In()] int EPGChannelID, out int SID, out int TID);
        
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        new IEPGAddBuffer AddEPG();
        
        /// <summary>
        /// The whole XML document crosses as a single BSTR. A failure reported by the server
        /// surfaces as a COMException.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImportEPG([MarshalAs(UnmanagedType.BStr)] [In()] string XMLData);
        
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetAsArray2([In()] long ChannelID, [In()] DateTime StartTime, [In()] DateTime EndTime, [MarshalAs(UnmanagedType.Struct)] out object List);
        
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HasEPG2([In()] long EPGChannelID);
        
        /// <summary>
        /// Unlike SplitEPGChannelID, this splits a 64-bit ID into four outputs, adding ONID and
        /// TunerType to SID and TID.
        /// </summary>
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SplitEPGChannelID2([In()] long EPGChannelID, out int SID, out int TID, out int ONID, out int TunerType);
        
        /// <summary>
        /// The bool arguments cross as VARIANT_BOOL. Channels goes in as a VARIANT: a .NET array
        /// becomes a SAFEARRAY and null becomes VT_EMPTY. The date range and the time-of-day range
        /// are separate DateTime pairs, and the matches come back in the EPGList out VARIANT.
        /// </summary>
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Search([In()] [MarshalAs(UnmanagedType.BStr)] string Searchphrase, [In()] bool inTitle, [In()] bool inEvent, [In()] bool inDescription, [In()] bool IgnoreCase, [In()] bool isRegEx, [In()] DateTime Startdate, [In()] DateTime EndDate, [In()] DateTime StartTime, [In()] DateTime EndTime, [In()] int DurationMin, [In()] int DurationMax, [In()] int Genre, [MarshalAs(UnmanagedType.Struct)] [In()] object Channels, [In()] int MaxResults, [MarshalAs(UnmanagedType.Struct)] out object EPGList);
    }
    
    /// <summary>
    /// Has the same shape and DispIds as IEPGCollection, but its elements are IFavoritesItem.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("83AEB9FB-6FF3-49D6-A5F7-3CA4F0554743")]
    [ComImport()]
    public interface IFavoritesCollection : System.Collections.IEnumerable
    {
        [DispId(201)]
        int Count
        {
            [DispId(201)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0)]
        IFavoritesItem this[[In()] int Index]
        {
            // FDefaultCollelem marks this getter as the default element accessor, as in
            // IEPGCollection.
            [TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return : MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The enumerator yields elements typed as object, so a foreach loop must cast each one to
        /// IFavoritesItem.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
