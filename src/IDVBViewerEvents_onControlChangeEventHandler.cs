/*
 * Delegate matching IDVBViewerEvents.onControlChange, receiving a window ID and a control ID.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onControlChangeEventHandler([In] int WindowID, [In] int ControlID);
}
