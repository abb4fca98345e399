/*
 * Delegate matching IDVBViewerEvents.onEndRecord, which carries no recording ID.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onEndRecordEventHandler();
}
