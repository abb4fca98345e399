/*
 * Declares the managed surface of a COM server: one class whose methods are forwarded to the
 * server, plus interfaces for a channel collection, its items and tuner hardware. Creating
 * DVBViewerClass with new activates the COM object by its class GUID, and every later call is
 * handed by the runtime to that object, so none of these types keeps state of its own. Strings
 * cross as BSTRs, object values as VARIANTs, and the collection's enumerator is bridged to
 * IEnumerator so foreach works. DispIds serve late-bound callers and member order serves vtable
 * callers, so both must match the server's type library.
 */
namespace DVBViewerServer 
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so these extern
    /// methods are reached through IDVBViewer and DVBViewer; FCanCreate lets the new operator
    /// create the server object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D0B1ACAD-1190-4E6D-BD60-41DFA6A28E30")]
    public class DVBViewerClass : IDVBViewer, DVBViewer
    {
        /// <summary>
        /// The command number is passed through unchanged; no range check happens on the managed
        /// side, so any int reaches the server.
        /// </summary>
        [DispId(205)]
        public virtual extern void SendCommand([In] int CMD);

        [DispId(203)]
        public virtual extern void Logwrite([In] int Level, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Description);

        /// <summary>
        /// propGetValue and propSetValue take a property name and move values only as BSTR strings,
        /// so callers format and parse numbers themselves.
        /// </summary>
        [DispId(213)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string propGetValue([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(214)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string propParse([In, MarshalAs(UnmanagedType.BStr)] string Valu);

        [DispId(215)]
        public virtual extern void propSetValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// A setup value is keyed by Section plus Name; Default travels with the request, and the
        /// answer always comes back as a string.
        /// </summary>
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSetupValue([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Default);

        /// <summary>
        /// Writes under the same Section and Name key that GetSetupValue reads.
        /// </summary>
        [DispId(212)]
        public virtual extern void SetSetupValue([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        [DispId(220)]
        public virtual extern void PlayFile([In, MarshalAs(UnmanagedType.BStr)] string Filename);

        [DispId(221)]
        public virtual extern void BookmarksClear([In, MarshalAs(UnmanagedType.BStr)] string Filename);

        /// <summary>
        /// BookmarksClear, BookmarkAdd and BookmarksGet all take the same Filename argument, so
        /// bookmarks are addressed by file name; the bool result crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(222)]
        public virtual extern bool BookmarkAdd([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] double Position);

        /// <summary>
        /// The result is an interface pointer that the runtime wraps, so the wrapper keeps the
        /// server object referenced until it is collected or released.
        /// </summary>
        [DispId(227)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IOSDItems BookmarksGet([In, MarshalAs(UnmanagedType.BStr)] string Filename);

        [DispId(226)]
        public virtual extern bool IsTimeshift();

        [DispId(228)]
        public virtual extern bool isDVD();

        [DispId(229)]
        public virtual extern bool isMediaplayback();

        [DispId(230)]
        public virtual extern int Audiomode();

        [DispId(231)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRDS();

        [DispId(232)]
        public virtual extern void ApplyConfig();

        /// <summary>
        /// An ordinary method that takes an Index, not a C# property, so callers invoke it with
        /// parentheses.
        /// </summary>
        [DispId(235)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_propValue([In] int Index);

        [DispId(236)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string propGetAll();

        [DispId(237)]
        public virtual extern void Stop();

        [DispId(240)]
        public virtual extern void Quit();

        /// <summary>
        /// Silent crosses as a VARIANT_BOOL, so true and false map to the COM boolean values.
        /// </summary>
        [DispId(241)]
        public virtual extern void Mute([In] bool Silent);

        [DispId(245)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTranslation([In, MarshalAs(UnmanagedType.BStr)] string Original);

        [DispId(246)]
        public virtual extern void LoadAddLanguage([In, MarshalAs(UnmanagedType.BStr)] string Filename);

        [DispId(247)]
        public virtual extern void SendInput([In, MarshalAs(UnmanagedType.BStr)] string Source, [In, MarshalAs(UnmanagedType.BStr)] string Event);

        [DispId(249)]
        public virtual extern void Debug([In, MarshalAs(UnmanagedType.BStr)] string Param1);
    }

    /// <summary>
    /// Dual interface: callers may bind through the vtable or through IDispatch by DispId;
    /// inheriting IEnumerable together with the DispId(-4) GetEnumerator lets foreach walk the
    /// collection.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport, Guid("4B39BDAF-65A1-4AA7-8C8F-F0753F9454F9")]
    public interface IChannelCollection : IEnumerable
    {
        [DispId(201)]
        int Count
        {
            [DispId(201)]
            get;
        }
        /// <summary>
        /// DispId(0) with FDefaultCollelem makes the indexer the default member, so late-bound
        /// clients can write collection(i); the base of Index is decided by the server.
        /// </summary>
        [DispId(0)]
        IChannelItem this[[In] int Index]
        {
            [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(202)]
        int GetNr([In, MarshalAs(UnmanagedType.BStr)] string ID);

        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChannelname([In] int SID);

        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetChannelID([In] int SID);

        /// <summary>
        /// Nr is marshalled both ways, so it needs a value before the call, and after the call it
        /// holds whatever the server wrote back; the channel itself is the return value.
        /// </summary>
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IChannelItem GetChannel([In, MarshalAs(UnmanagedType.BStr)] string ID, [Out, In] ref int Nr);

        [DispId(206)]
        int GetbyChannelname([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The list arrives as a VARIANT boxed in an out object, so check its runtime type before
        /// casting; the int result is a separate value.
        /// </summary>
        [DispId(207)]
        int GetChannelList([Out, MarshalAs(UnmanagedType.Struct)] out object List);

        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IChannelItem GetByEPGChannelID([In] int EPGChannelID);

        /// <summary>
        /// The custom marshaler converts the server's DISPID_NEWENUM enumerator into an
        /// IEnumerator; if its assembly-qualified name cannot be resolved at run time, the call
        /// fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(209)]
        IChannelItem GetChannelByTID([In] int SID, [In] int TID);
    }

    /// <summary>
    /// Repeats all eleven base members with new, in the same order and with the same DispIds,
    /// before adding its own: a managed COM interface's vtable starts from its own first member, so
    /// dropping or reordering a repeated member would shift GetByEPGChannelID2 into the wrong slot.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("EE3F03D3-3471-4B8D-86D7-A321E36956B0"), ComImport]
    public interface IChannelCollection2 : IChannelCollection, IEnumerable
    {
        [DispId(201)]
        new int Count
        {
            [DispId(201)]
            get;
        }
        [DispId(0)]
        new IChannelItem this[[In] int Index]
        {
            [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(202)]
        new int GetNr([In, MarshalAs(UnmanagedType.BStr)] string ID);

        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetChannelname([In] int SID);

        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetChannelID([In] int SID);

        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IChannelItem GetChannel([In, MarshalAs(UnmanagedType.BStr)] string ID, [Out, In] ref int Nr);

        [DispId(206)]
        new int GetbyChannelname([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(207)]
        new int GetChannelList([Out, MarshalAs(UnmanagedType.Struct)] out object List);

        [DispId(208)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IChannelItem GetByEPGChannelID([In] int EPGChannelID);

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(209)]
        new IChannelItem GetChannelByTID([In] int SID, [In] int TID);

        /// <summary>
        /// The only member added here; unlike GetByEPGChannelID it takes a 64-bit ID plus an
        /// AudioPID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x12d)]
        IChannelItem GetByEPGChannelID2([In] long ID, [In] int AudioPID);
    }

    /// <summary>
    /// Every member is a get-only property, so a channel can be read but not changed through this
    /// interface.
    /// </summary>
    [Guid("76148341-0A9F-436B-BEDE-50FFFED47A31"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface IChannelItem
    {
        [DispId(0xc9)]
        string Root
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0xc9)]
            get;
        }
        [DispId(0xca)]
        string Name
        {
            [DispId(0xca)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0xcb)]
        string Category
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0xcb)]
            get;
        }
        /// <summary>
        /// Declared as a byte rather than a bool, so any value from 0 to 255 can arrive; nothing
        /// here assigns those values a meaning.
        /// </summary>
        [DispId(0xcc)]
        byte Encrypted
        {
            [DispId(0xcc)]
            get;
        }
        [DispId(0xcd)]
        ITuner Tuner
        {
            [DispId(0xcd)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0xce)]
        string ChannelID
        {
            [DispId(0xce)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(0xcf)]
        int EPGChannelID
        {
            [DispId(0xcf)]
            get;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("B5E7BC35-DDBD-412C-8B01-0501131897FB"), ComImport]
    public interface IDVBHardware
    {
        [DispId(0xc9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SignalErrorRate([In] int Card);

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0xca)]
        object SignalQuality([In] int Card);

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0xcb)]
        object SignalStrength([In] int Card);

        [DispId(0xcc)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string HardwareName([In] int Card);

        /// <summary>
        /// A read-only property read on its own, separate from the per-Card methods above it.
        /// </summary>
        [DispId(0xcd)]
        int CardCount
        {
            [DispId(0xcd)]
            get;
        }
    }
}
