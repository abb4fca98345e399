/*
 * Delegate matching IDVBViewerEvents.onPlaylist, receiving the playlist file name marshaled as a
 * BSTR.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onPlaylistEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Filename);
}
