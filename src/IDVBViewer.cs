/*
 * Declares the viewer's base automation interface, the methods that DVBViewerClass forwards to the
 * server, and the class interface DVBViewer through which that class is reached. IDVBViewer2
 * derives from IDVBViewer and repeats these members with the same signatures and DispIds.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sources give no IID for this interface, so it is declared without ComImport; the
    /// DispIds and marshalling are those that IDVBViewer2 repeats.
    /// </summary>
    public interface IDVBViewer
    {
        /// <summary>
        /// A dispatch caller reaches each member by its DispId, not by its place here; the numbers
        /// run out of declaration order and have gaps, so a new member needs a number checked
        /// against the whole list.
        /// </summary>
        [DispId(205), MethodImpl(MethodImplOptions.InternalCall)]
        void SendCommand([In] int CMD);
        /// <summary>
        /// InternalCall marks each body as supplied by the runtime, so these are declarations only.
        /// </summary>
        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        void Logwrite([In] int Level, [In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        /// <summary>
        /// Each BStr string crosses as a COM BSTR, in both directions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(213), MethodImpl(MethodImplOptions.InternalCall)]
        string propGetValue([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(214), MethodImpl(MethodImplOptions.InternalCall)]
        string propParse([In, MarshalAs(UnmanagedType.BStr)] string Valu);
        [DispId(215), MethodImpl(MethodImplOptions.InternalCall)]
        void propSetValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(204), MethodImpl(MethodImplOptions.InternalCall)]
        string GetSetupValue([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Default);
        /// <summary>
        /// SetSetupValue takes Section, Name and Value in the same order as GetSetupValue's first
        /// two arguments; swapping two of these strings still compiles, since all three are
        /// strings.
        /// </summary>
        [DispId(212), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSetupValue([In, MarshalAs(UnmanagedType.BStr)] string Section, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(220), MethodImpl(MethodImplOptions.InternalCall)]
        void PlayFile([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(221), MethodImpl(MethodImplOptions.InternalCall)]
        void BookmarksClear([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        /// <summary>
        /// Position crosses as a double; the bool result carries no MarshalAs, so it uses the
        /// interop default for bool.
        /// </summary>
        [DispId(222), MethodImpl(MethodImplOptions.InternalCall)]
        bool BookmarkAdd([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] double Position);
        /// <summary>
        /// The result is marshalled as an interface pointer and reaches the caller as an IOSDItems
        /// reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(227), MethodImpl(MethodImplOptions.InternalCall)]
        IOSDItems BookmarksGet([In, MarshalAs(UnmanagedType.BStr)] string Filename);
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
        /// <summary>
        /// SpecialName and the get_ prefix give this method the metadata shape of a property getter
        /// taking Index, though no property is declared for it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(235), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        string get_propValue([In] int Index);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(236), MethodImpl(MethodImplOptions.InternalCall)]
        string propGetAll();
        [DispId(237), MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();
        [DispId(240), MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();
        [DispId(241), MethodImpl(MethodImplOptions.InternalCall)]
        void Mute([In] bool Silent);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(245), MethodImpl(MethodImplOptions.InternalCall)]
        string GetTranslation([In, MarshalAs(UnmanagedType.BStr)] string Original);
        [DispId(246), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadAddLanguage([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        /// <summary>
        /// Source and Event are both strings, so swapping them still compiles.
        /// </summary>
        [DispId(247), MethodImpl(MethodImplOptions.InternalCall)]
        void SendInput([In, MarshalAs(UnmanagedType.BStr)] string Source, [In, MarshalAs(UnmanagedType.BStr)] string Event);
        [DispId(249), MethodImpl(MethodImplOptions.InternalCall)]
        void Debug([In, MarshalAs(UnmanagedType.BStr)] string Param1);
    }

    /// <summary>
    /// Class interface of DVBViewerClass.
    /// </summary>
    public interface DVBViewer : IDVBViewer
    {
    }
}
