/*
 * Declares the dual COM interface through which .NET code drives the running player. Manager
 * properties (OSD, window, EPG, teletext, channels, timers, recordings, playlists, favorites,
 * hardware, data store) hand out further server objects, and methods switch channels, set volume,
 * play files, keep bookmarks, read and write setup values and named properties, and stop or quit.
 * The interface is implemented by the external COM server, so every member only forwards a call to
 * it and no logic runs in .NET. A client holds one IDVBViewer2 reference and reaches the other
 * interfaces through its properties.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the interface to the server's IID. FDual | FDispatchable lets
    /// clients call either through the vtable or by DispId through IDispatch. For the vtable path
    /// the CLR assigns slots in declaration order, so reordering, inserting or removing members
    /// here breaks early-bound calls even when every DispId stays the same.
    /// </summary>
    [ComImport, Guid("E3D9301C-266A-4C1A-A35B-E0CD06AD69C1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDVBViewer2 : IDVBViewer
    {
        /// <summary>
        /// Each DispId is the number the server expects for late-bound calls, and DispIds need not
        /// follow declaration order: 202 here comes before 201.
        /// </summary>
        [DispId(202)]
        IDVBOSD OSD { [return: MarshalAs(UnmanagedType.Interface)][DispId(202), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// CMD is forwarded as a raw integer with no check on the .NET side, so what an unknown
        /// code does is up to the server.
        /// </summary>
        [DispId(205), MethodImpl(MethodImplOptions.InternalCall)]
        void SendCommand([In] int CMD);
        [DispId(201)]
        IWindowManager WindowManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(201), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(206)]
        IEPGManager EPGManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(206), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(207)]
        Teletextmanager Videotext { [return: MarshalAs(UnmanagedType.Interface)][DispId(207), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(208)]
        IChannelCollection ChannelManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(208), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(209)]
        IChannelItem CurrentChannel { [return: MarshalAs(UnmanagedType.Interface)][DispId(209), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(210)]
        IUtils Utils { [return: MarshalAs(UnmanagedType.Interface)][DispId(210), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(211)]
        ITimerCollection TimerManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(211), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Level goes over as a plain integer. Key and Description are marshaled as BSTRs, as every
        /// string in this interface is.
        /// </summary>
        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        void Logwrite([In] int Level, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(213), MethodImpl(MethodImplOptions.InternalCall)]
        string propGetValue([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(214), MethodImpl(MethodImplOptions.InternalCall)]
        string propParse([In, MarshalAs(UnmanagedType.BStr)] string Valu);
        [DispId(215), MethodImpl(MethodImplOptions.InternalCall)]
        void propSetValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// The Section and Name pair addresses one setting, and Default is sent along with the
        /// request. The returned BSTR is whatever the server supplies.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(204), MethodImpl(MethodImplOptions.InternalCall)]
        string GetSetupValue([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Default);
        [DispId(212), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSetupValue([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(216)]
        IPlayListManager PlayListManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(216), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Reading and writing both use DispId 217. COM tells the get from the put by the invoke
        /// kind, and [param: In] marks the setter's value as input only.
        /// </summary>
        [DispId(217)]
        int CurrentChannelNr { [DispId(217), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(217), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Volume is a double in both directions. No range is enforced here, so out-of-range values
        /// reach the server unchanged.
        /// </summary>
        [DispId(218)]
        double Volume { [DispId(218), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(218), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(219)]
        int LastChannel { [DispId(219), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(220), MethodImpl(MethodImplOptions.InternalCall)]
        void PlayFile([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(221), MethodImpl(MethodImplOptions.InternalCall)]
        void BookmarksClear([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        /// <summary>
        /// The bool result travels as a COM VARIANT_BOOL, the interop default for COM interfaces,
        /// and the interop layer converts it to true or false.
        /// </summary>
        [DispId(222), MethodImpl(MethodImplOptions.InternalCall)]
        bool BookmarkAdd([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] double Position);
        /// <summary>
        /// DispId 227 sits between 222 and 223 in declaration order. The vtable slot follows the
        /// position in this list, and IDispatch routing follows the DispId.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(227), MethodImpl(MethodImplOptions.InternalCall)]
        IOSDItems BookmarksGet([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(223)]
        IRecordManager RecordManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(223), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(224)]
        IMainMenuConfig MainMenuConfig { [return: MarshalAs(UnmanagedType.Interface)][DispId(224), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(225)]
        IFavoritesManager FavoritesManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(225), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// These parameterless queries each make a separate call to the server, so two of them read
        /// one after another may see different player states.
        /// </summary>
        [DispId(226), MethodImpl(MethodImplOptions.InternalCall)]
        bool IsTimeshift();
        [DispId(228), MethodImpl(MethodImplOptions.InternalCall)]
        bool isDVD();
        [DispId(229), MethodImpl(MethodImplOptions.InternalCall)]
        bool isMediaplayback();
        [DispId(230), MethodImpl(MethodImplOptions.InternalCall)]
        int Audiomode();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(231), MethodImpl(MethodImplOptions.InternalCall)]
        string GetRDS();
        [DispId(232), MethodImpl(MethodImplOptions.InternalCall)]
        void ApplyConfig();
        [DispId(234)]
        int PropCount { [DispId(234), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// C# allows only one indexer name per type. This read-only indexer therefore takes the COM
        /// name propName through IndexerName, and the second indexed property is declared below as
        /// a plain method.
        /// </summary>
        [DispId(233), IndexerName("propName")]
        string this[[In] int Index] { [return: MarshalAs(UnmanagedType.BStr)][DispId(233), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// SpecialName and the get_ prefix declare the getter of the indexed COM property propValue
        /// directly. Callers invoke get_propValue(index) as an ordinary method rather than through
        /// an indexer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(235), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        string get_propValue([In] int Index);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(236), MethodImpl(MethodImplOptions.InternalCall)]
        string propGetAll();
        [DispId(237), MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        [DispId(238)]
        DVBViewerEvents Events { [return: MarshalAs(UnmanagedType.Interface)][DispId(238), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// MarshalAs Struct means the server returns a VARIANT. It arrives as a boxed object whose
        /// runtime type depends on what the server put in it, so callers must check the type before
        /// casting.
        /// </summary>
        [DispId(239)]
        object Handle { [return: MarshalAs(UnmanagedType.Struct)][DispId(239), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(240), MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();
        [DispId(241), MethodImpl(MethodImplOptions.InternalCall)]
        void Mute([In] bool Silent);
        [DispId(242)]
        IDVBHardware DVBHardware { [return: MarshalAs(UnmanagedType.Interface)][DispId(242), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(243)]
        MessageEvents MsgEvents { [return: MarshalAs(UnmanagedType.Interface)][DispId(243), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(244)]
        string CurrentLanguage { [return: MarshalAs(UnmanagedType.BStr)][DispId(244), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(245), MethodImpl(MethodImplOptions.InternalCall)]
        string GetTranslation([In, MarshalAs(UnmanagedType.BStr)] string Original);
        [DispId(246), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadAddLanguage([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(247), MethodImpl(MethodImplOptions.InternalCall)]
        void SendInput([In, MarshalAs(UnmanagedType.BStr)] string Source, [In, MarshalAs(UnmanagedType.BStr)] string Event);
        [DispId(248)]
        IDataManager DataManager { [return: MarshalAs(UnmanagedType.Interface)][DispId(248), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(249), MethodImpl(MethodImplOptions.InternalCall)]
        void Debug([In, MarshalAs(UnmanagedType.BStr)] string Param1);
        /// <summary>
        /// EPGManager2 and ChannelCollection return the IEPGManager2 and IChannelCollection2 types.
        /// The older EPGManager and ChannelManager properties stay in place beside them.
        /// </summary>
        [DispId(302)]
        IEPGManager2 EPGManager2 { [return: MarshalAs(UnmanagedType.Interface)][DispId(302), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(301)]
        IChannelCollection2 ChannelCollection { [return: MarshalAs(UnmanagedType.Interface)][DispId(301), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// async is a contextual keyword in C#, and the @ prefix keeps it an ordinary parameter
        /// name. The flag is sent to the server as a bool together with the Action code.
        /// </summary>
        [DispId(303), MethodImpl(MethodImplOptions.InternalCall)]
        void executeAction([In] int Action, [In] bool async);
    }
}
