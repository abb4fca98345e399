/*
 * Delegate matching IDVBViewerEvents.OnPlaybackEnd, for handlers that take no arguments.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_OnPlaybackEndEventHandler();
}
