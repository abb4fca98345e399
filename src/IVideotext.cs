/*
 * Declares the teletext interface whose methods TeletextmanagerClass forwards to the server, and
 * the teletext object handed out by IDVBViewer2.Videotext, which carries both that interface and
 * the teletext events.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sources give no IID for this interface, so it is declared without ComImport; the
    /// DispIds and marshalling are those of TeletextmanagerClass.
    /// </summary>
    public interface IVideotext
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(201), MethodImpl(MethodImplOptions.InternalCall)]
        string GetPage([In] int Page, [In] int Subpage);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(202), MethodImpl(MethodImplOptions.InternalCall)]
        string GetPageAsHTML([In] int PageNr, [In] int Subpage);
        [DispId(203), MethodImpl(MethodImplOptions.InternalCall)]
        bool NextAvailable([In, Out] ref int Page, [In, Out] ref int Subpage);
        [DispId(204), MethodImpl(MethodImplOptions.InternalCall)]
        bool PrevAvailable([In, Out] ref int Page, [In, Out] ref int Subpage);
        [DispId(205), MethodImpl(MethodImplOptions.InternalCall)]
        int GetPageAsRaw([In] int Page, [In] int Sub, [Out, MarshalAs(UnmanagedType.Struct)] out object List);
        [DispId(206), MethodImpl(MethodImplOptions.InternalCall)]
        bool FindPage([In] int Page, [In] int Sub);
    }

    /// <summary>
    /// The teletext object: its pages through IVideotext, its notifications through
    /// ITeletextEvents_Event.
    /// </summary>
    public interface Teletextmanager : IVideotext, ITeletextEvents_Event
    {
    }
}
