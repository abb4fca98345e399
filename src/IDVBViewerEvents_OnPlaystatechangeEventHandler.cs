/*
 * Delegate matching IDVBViewerEvents.OnPlaystatechange, receiving the renderer type and the new
 * play state together.
 */
namespace DVBViewerServer
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDVBViewerEvents_OnPlaystatechangeEventHandler([In] TRendererTyp RendererType, [In] TPlaystates State);
}
