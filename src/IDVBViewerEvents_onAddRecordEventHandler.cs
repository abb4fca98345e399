/*
 * Delegate matching IDVBViewerEvents.onAddRecord, receiving the added recording's integer ID.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onAddRecordEventHandler([In] int ID);
}
