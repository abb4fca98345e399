/*
 * The .NET event surface of IMessageEv, and the server's message events object that carries it
 * (IDVBViewer2.MsgEvents). ComEventInterface names the provider the runtime creates around that
 * object when a client adds the first handler.
 */
namespace DVBViewerServer
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(IMessageEv), typeof(IMessageEv_EventProvider)), ComVisible(false)]
    public interface IMessageEv_Event
    {
        event IMessageEv_onMessageEventHandler onMessage;
    }

    /// <summary>
    /// The object behind IDVBViewer2.MsgEvents; a client receives OSD messages through its event.
    /// </summary>
    public interface MessageEvents : IMessageEv_Event
    {
    }
}
