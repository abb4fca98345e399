/*
 * Delegate matching IDVBViewerEvents.onRDS, receiving the RDS text as a BSTR.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_onRDSEventHandler([In, MarshalAs(UnmanagedType.BStr)] string RDS);
}
