/*
 * The .NET event surface of IDVBViewerEvents, one event per notification, and the server's events
 * object that carries it (IDVBViewer2.Events). When a client adds a handler to one of these
 * events on the server object, the runtime reads ComEventInterface, creates the named provider
 * around that object and hands the handler to it.
 */
namespace DVBViewerServer
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IDVBViewerEvents), typeof(IDVBViewerEvents_EventProvider)), ComVisible(false)]
    public interface IDVBViewerEvents_Event
    {
        event IDVBViewerEvents_OnChannelChangeEventHandler OnChannelChange;
        event IDVBViewerEvents_onRDSEventHandler onRDS;
        event IDVBViewerEvents_onOSDWindowEventHandler onOSDWindow;
        event IDVBViewerEvents_onDVBVCloseEventHandler onDVBVClose;
        event IDVBViewerEvents_onStartRecordEventHandler onStartRecord;
        event IDVBViewerEvents_onEndRecordEventHandler onEndRecord;
        event IDVBViewerEvents_onPlaybackstartEventHandler onPlaybackstart;
        event IDVBViewerEvents_OnPlaybackEndEventHandler OnPlaybackEnd;
        event IDVBViewerEvents_OnPlaystatechangeEventHandler OnPlaystatechange;
        event IDVBViewerEvents_onActionEventHandler onAction;
        event IDVBViewerEvents_onPlaylistEventHandler onPlaylist;
        event IDVBViewerEvents_onAddRecordEventHandler onAddRecord;
        event IDVBViewerEvents_onControlChangeEventHandler onControlChange;
        event IDVBViewerEvents_onSelectedItemChangeEventHandler onSelectedItemChange;
    }

    /// <summary>
    /// The object behind IDVBViewer2.Events; a client subscribes to the viewer's notifications
    /// through the events it carries.
    /// </summary>
    public interface DVBViewerEvents : IDVBViewerEvents_Event
    {
    }
}
