/*
 * Does the runtime's part when a client adds handlers on the server object: reads the
 * ComEventInterface attribute of each _Event interface, creates the named provider around the
 * stand-in server, adds handlers, lets the stand-in raise notifications, then removes the handlers
 * and disposes the providers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using DVBViewerServer;
using DVBViewerServer.StandIn;

// The server every provider below is created around; its Viewer, Teletext and Messages connection
// points keep the sinks the providers advise, and Cookies counts them at the end.
StandInServer server = new StandInServer();

// CreateProvider follows the attribute's EventProvider type, passing the server as the only
// constructor argument, and logs which source interface that provider serves.
T CreateProvider<T>() {
    ComEventInterfaceAttribute attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
    Console.WriteLine($"{typeof(T).Name}: provider {attribute.EventProvider.Name} for {attribute.SourceInterface.Name}");
    return (T)Activator.CreateInstance(attribute.EventProvider, server);
}

// Release lets each later step still run when a step throws PlatformNotSupportedException; per
// ProviderTests, the sinks are already unadvised when that exception surfaces.
void Release(string step, Action action) {
    try {
        action();
    } catch (PlatformNotSupportedException) {
        Console.WriteLine($"{step}: releasing the connection point needs Windows COM (Marshal.ReleaseComObject); going on");
    }
}

// The three providers are separate objects, and each finds its own connection point on server by
// the IID of its source interface.
IDVBViewerEvents_Event viewer = CreateProvider<IDVBViewerEvents_Event>();
ITeletextEvents_Event teletext = CreateProvider<ITeletextEvents_Event>();
IMessageEv_Event messages = CreateProvider<IMessageEv_Event>();

IDVBViewerEvents_OnChannelChangeEventHandler onChannelChange = channel => Console.WriteLine($"OnChannelChange: channel {channel}");
IDVBViewerEvents_onRDSEventHandler onRDS = text => Console.WriteLine($"onRDS: {text}");
ITeletextEvents_onDataArriveEventHandler onDataArrive = (x, y) => Console.WriteLine($"onDataArrive: page {x}, subpage {y}");
IMessageEv_onMessageEventHandler onMessage = message => Console.WriteLine($"onMessage: {message.Subject} for window {message.TargetWindowId}");

// Each add advises its own sink, so the viewer point hands out cookies 1 and 2, and teletext and
// messages each hand out cookie 1.
viewer.OnChannelChange += onChannelChange;
viewer.onRDS += onRDS;
teletext.onDataArrive += onDataArrive;
messages.onMessage += onMessage;

server.Viewer.Raise(sink => sink.OnChannelChange(7));
server.Viewer.Raise(sink => sink.onRDS("Morning news"));
server.Teletext.Raise(sink => sink.onDataArrive(100, 1));
// onMessage's handler reads Subject and TargetWindowId through getters answered from this
// dictionary; any other member it touched would throw NotSupportedException.
server.Messages.Raise(sink => sink.onMessage(StandInMessage.Create(new Dictionary<string, object> { ["Subject"] = "Recording started", ["TargetWindowId"] = 2 })));

// onRDS is not the viewer's last handler, so this remove only unadvises its sink and needs no
// Release.
viewer.onRDS -= onRDS;
Release("Last remove of viewer events", () => viewer.OnChannelChange -= onChannelChange);
Release("Last remove of message events", () => messages.onMessage -= onMessage);
// Teletext still has its handler, so this Dispose unadvises it; viewer and messages have none
// left.
Release("Dispose of teletext events", () => ((IDisposable)teletext).Dispose());
Release("Dispose of viewer events", () => ((IDisposable)viewer).Dispose());
Release("Dispose of message events", () => ((IDisposable)messages).Dispose());
// Prints 0 when every remove and Dispose above unadvised its sink.
Console.WriteLine($"Sinks still advised: {server.Viewer.Cookies.Count + server.Teletext.Cookies.Count + server.Messages.Cookies.Count}");
