/*
 * Delegate matching IDVBViewerEvents.onAction, receiving the integer action ID.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onActionEventHandler([In] int ActionID);
}
