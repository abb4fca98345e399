/*
 * Delegate matching ITeletextEvents.onDataArrive, receiving the two integers of the notification.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITeletextEvents_onDataArriveEventHandler([In] int lX, [In] int lY);
}
