#pragma warning disable 1591

namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for. FDual lets callers use
    /// either IDispatch with the DispIds or direct vtable calls. Vtable slots follow the order the
    /// members are declared here, not the order of their DispIds, so reordering members breaks
    /// vtable calls.
    /// </summary>
    [ComImport]
    [Guid("627BFFFA-13DE-48CA-B226-2609B952B7E3")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IMusicTag
    {
        /// <summary>
        /// Has no managed body; the runtime routes the call to the COM object through interop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(201)]
        void Clear();

        /// <summary>
        /// Strings cross the boundary as BSTRs. The In on each setter means the value is only
        /// passed in.
        /// </summary>
        [DispId(203)]
        string Album { [DispId(203)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(203)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(204)]
        string Artist { [DispId(204)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(204)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(205)]
        string Comment { [DispId(205)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(205)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(206)]
        int Duration { [DispId(206)] get; [DispId(206)] [param: In] set; }

        [DispId(207)]
        string Genre { [DispId(207)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(207)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(208)]
        int TimesPlayed { [DispId(208)] get; [DispId(208)] [param: In] set; }

        [DispId(209)]
        string Title { [DispId(209)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(209)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(210)]
        int Track { [DispId(210)] get; [DispId(210)] [param: In] set; }

        [DispId(211)]
        int Year { [DispId(211)] get; [DispId(211)] [param: In] set; }

        /// <summary>
        /// Declared last even though its DispId is 202. Moving it up would shift it into another
        /// method's vtable slot.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMusicTag Clone();
    }

    [ComImport]
    [Guid("1A2F98E3-535D-43BE-AA0F-24AB83EF1C51")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IOSDItem
    {
        /// <summary>
        /// DispId 0 makes this the default member, so automation clients can index the object
        /// directly. Keys and values are VARIANTs, so any automation type can be passed.
        /// IndexerName makes the accessors appear in metadata as Values.
        /// </summary>
        [IndexerName("Values")]
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)] [return: MarshalAs(UnmanagedType.Struct)] get;
            [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
        }

        /// <summary>
        /// Keys is a property that takes a parameter, which C# cannot declare, so it appears as a
        /// plain method that returns the key stored at Index. Together with Count it lets callers
        /// walk the stored keys.
        /// </summary>
        [DispId(201)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Keys([In] int Index);

        [DispId(202)]
        int Count { [DispId(202)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(203)]
        void Clear();
        /// <summary>
        /// Checks a key by its name, while the indexer takes a VARIANT key.
        /// </summary>
        [DispId(204)]
        bool Contains([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(205)]
        void CopyForm([In, MarshalAs(UnmanagedType.Interface)] IOSDItem SourceItem);
        /// <summary>
        /// The second argument is a VARIANT passed along with the key.
        /// </summary>
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Get([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Default);
    }

    /// <summary>
    /// Lists the declaration flags in a different order from the other interfaces, but the combined
    /// flag value is the same.
    /// </summary>
    [ComImport]
    [Guid("41E45161-06B8-4DF0-AB5C-3FAC75B51403")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IOSDItems
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(201)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IOSDItem Item);
        [DispId(202)]
        void AddFromList([In, MarshalAs(UnmanagedType.Interface)] IOSDItems SourceList);
        /// <summary>
        /// Returns an item, so the caller can fill it through its indexer.
        /// </summary>
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOSDItem AddNew();
        [DispId(204)]
        void Clear();
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOSDItems Clone();
        /// <summary>
        /// Matches on a key together with a VARIANT value. The second method returns the position
        /// instead of the item.
        /// </summary>
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOSDItem FindItem([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(207)]
        int FindItemIndex([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(208)]
        void Remove([In] int Index);
        /// <summary>
        /// Takes two positions in the list, matching the int used by Remove and the indexer.
        /// </summary>
        [DispId(209)]
        void Exchange([In] int OldIndex, [In] int NewIndex);

        [DispId(210)]
        int Count { [DispId(210)] get; }

        /// <summary>
        /// The default member is read-only. Items are replaced through Add, Remove, Exchange or
        /// AddFromList.
        /// </summary>
        [IndexerName("Items")]
        [DispId(0)]
        IOSDItem this[[In] int Index]
        {
            [DispId(0)]
            [TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A ComImport interface does not pick up its base interface's vtable slots, so every IOSDItem
    /// member is declared again with new, under the same DispIds and in the base order. These must
    /// stay first so the vtable layout is unchanged.
    /// </summary>
    [ComImport]
    [Guid("D0D14E3A-EE5D-4109-804F-98AF39B2A44A")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IOSDMessage : IOSDItem
    {
        [IndexerName("Values")]
        [DispId(0)]
        new object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)] [return: MarshalAs(UnmanagedType.Struct)] get;
            [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)] [param: In, MarshalAs(UnmanagedType.Struct)] set;
        }

        [DispId(201)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string get_Keys([In] int Index);

        [DispId(202)]
        new int Count { [DispId(202)] get; }

        [DispId(203)]
        new void Clear();
        [DispId(204)]
        new bool Contains([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(205)]
        new void CopyForm([In, MarshalAs(UnmanagedType.Interface)] IOSDItem SourceItem);
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object Get([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object Default);

        /// <summary>
        /// Declared before the routing properties despite its higher DispId; its slot depends on
        /// this position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(215)]
        void Send();

        /// <summary>
        /// Window and control ids are plain ints set on the message before it is sent.
        /// </summary>
        [DispId(209)]
        int TargetWindowId { [DispId(209)] get; [DispId(209)] [param: In] set; }

        [DispId(210)]
        int TargetControlId { [DispId(210)] get; [DispId(210)] [param: In] set; }

        [DispId(211)]
        string Subject { [DispId(211)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(211)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(213)]
        int SenderControlID { [DispId(213)] get; [DispId(213)] [param: In] set; }

        [DispId(207)]
        int Messages { [DispId(207)] get; [DispId(207)] [param: In] set; }

        /// <summary>
        /// Read-only, so callers fill the returned IOSDItems list rather than assigning a new one.
        /// </summary>
        [DispId(208)]
        IOSDItems List { [DispId(208)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Sends the message through a different call from Send, under its own DispId.
        /// </summary>
        [DispId(301)]
        void SendToSystem();
    }

    /// <summary>
    /// Hands out playlist and playlist item objects and drives playback from the current playlist
    /// and title.
    /// </summary>
    [ComImport]
    [Guid("64EBF69D-6D41-4D3E-A229-4F11640C7D4B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IPlayListManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNext();
        /// <summary>
        /// Looks a playlist up by an int; LoadPlayList instead reads one from a file name.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPlaylist GetPlaylist([In] int Playlist);
        [DispId(203)]
        bool HasChanged();
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPlaylist LoadPlayList([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPlaylistItem NewPlaylistItem();
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPlaylist NewPlayList();
        /// <summary>
        /// Position is a double and is also taken by PlayNext, which adds an Autostart flag;
        /// PlayPrevious takes neither.
        /// </summary>
        [DispId(210)]
        void Play([In] int TitleNr, [In] double Position);
        [DispId(211)]
        void PlayFile([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(212)]
        void PlayNext([In] bool Autostart, [In] double Position);
        [DispId(213)]
        void PlayPrevious();
        [DispId(214)]
        void Remove([In] int Typ, [In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(215)]
        void Reset();

        /// <summary>
        /// CurrentPlaylist and CurrentTitle can be both read and set, so callers can change the
        /// selection directly.
        /// </summary>
        [DispId(216)]
        int CurrentPlaylist { [DispId(216)] get; [DispId(216)] [param: In] set; }

        [DispId(217)]
        int CurrentTitle { [DispId(217)] get; [DispId(217)] [param: In] set; }

        /// <summary>
        /// Read-only like IsPlaying; both report state and cannot be set.
        /// </summary>
        [DispId(218)]
        int EntriesNotPresent { [DispId(218)] get; }

        [DispId(219)]
        bool IsPlaying { [DispId(219)] get; }
    }
}
