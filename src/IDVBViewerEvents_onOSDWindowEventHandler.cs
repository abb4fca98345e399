/*
 * Delegate matching IDVBViewerEvents.onOSDWindow, receiving the integer window ID.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onOSDWindowEventHandler([In] int WindowID);
}
