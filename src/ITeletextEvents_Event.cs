/*
 * The .NET event surface of ITeletextEvents. ComEventInterface names the provider the runtime
 * creates around the teletext object when a client adds the first handler.
 */
namespace DVBViewerServer
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(ITeletextEvents), typeof(ITeletextEvents_EventProvider)), ComVisible(false)]
    public interface ITeletextEvents_Event
    {
        event ITeletextEvents_onDataArriveEventHandler onDataArrive;
    }
}
