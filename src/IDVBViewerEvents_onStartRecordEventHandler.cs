/*
 * Delegate matching IDVBViewerEvents.onStartRecord, receiving the recording's integer ID.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onStartRecordEventHandler([In] int ID);
}
