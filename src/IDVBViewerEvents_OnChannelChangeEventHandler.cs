/*
 * Delegate matching IDVBViewerEvents.OnChannelChange, for handling channel-number notifications in
 * .NET.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_OnChannelChangeEventHandler([In] int ChannelNr);
}
