/*
 * Tests the event providers and sinks as the runtime joins them: each provider is created from the
 * ComEventInterface attribute of its _Event interface around the stand-in server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using DVBViewerServer;
using DVBViewerServer.StandIn;
using Xunit;

/// <summary>
/// xUnit creates a new instance for each test, so every test starts with a fresh server whose
/// connection points hand out cookies from 1.
/// </summary>
public class ProviderTests {
    readonly StandInServer server = new StandInServer();

    /// <summary>
    /// The runtime's path: the provider type comes from the attribute and is constructed around
    /// server. DoNotWrapExceptions lets a constructor's exception reach the caller as itself, not
    /// as TargetInvocationException.
    /// </summary>
    static T Provider<T>(object server) {
        Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        return (T)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DoNotWrapExceptions, null, new[] { server }, null);
    }

    /// <summary>
    /// One handler per viewer event, each logging its event's name and arguments.
    /// </summary>
    static Dictionary<string, Delegate> ViewerHandlers(List<string> log) => new Dictionary<string, Delegate> {
        ["OnChannelChange"] = new IDVBViewerEvents_OnChannelChangeEventHandler(n => log.Add($"OnChannelChange {n}")),
        ["onRDS"] = new IDVBViewerEvents_onRDSEventHandler(s => log.Add($"onRDS {s}")),
        ["onOSDWindow"] = new IDVBViewerEvents_onOSDWindowEventHandler(n => log.Add($"onOSDWindow {n}")),
        ["onDVBVClose"] = new IDVBViewerEvents_onDVBVCloseEventHandler(() => log.Add("onDVBVClose")),
        ["onStartRecord"] = new IDVBViewerEvents_onStartRecordEventHandler(n => log.Add($"onStartRecord {n}")),
        ["onEndRecord"] = new IDVBViewerEvents_onEndRecordEventHandler(() => log.Add("onEndRecord")),
        ["onPlaybackstart"] = new IDVBViewerEvents_onPlaybackstartEventHandler(() => log.Add("onPlaybackstart")),
        ["OnPlaybackEnd"] = new IDVBViewerEvents_OnPlaybackEndEventHandler(() => log.Add("OnPlaybackEnd")),
        ["OnPlaystatechange"] = new IDVBViewerEvents_OnPlaystatechangeEventHandler((r, s) => log.Add($"OnPlaystatechange {(int)r} {(int)s}")),
        ["onAction"] = new IDVBViewerEvents_onActionEventHandler(n => log.Add($"onAction {n}")),
        ["onPlaylist"] = new IDVBViewerEvents_onPlaylistEventHandler(s => log.Add($"onPlaylist {s}")),
        ["onAddRecord"] = new IDVBViewerEvents_onAddRecordEventHandler(n => log.Add($"onAddRecord {n}")),
        ["onControlChange"] = new IDVBViewerEvents_onControlChangeEventHandler((w, c) => log.Add($"onControlChange {w} {c}")),
        ["onSelectedItemChange"] = new IDVBViewerEvents_onSelectedItemChangeEventHandler(() => log.Add("onSelectedItemChange")),
    };

    /// <summary>
    /// Each viewer notification with its arguments, and what its handler logs for it.
    /// </summary>
    static readonly (Action<IDVBViewerEvents> Raise, string Logged)[] ViewerNotifications = {
        (s => s.OnChannelChange(5), "OnChannelChange 5"),
        (s => s.onRDS("news"), "onRDS news"),
        (s => s.onOSDWindow(6), "onOSDWindow 6"),
        (s => s.onDVBVClose(), "onDVBVClose"),
        (s => s.onStartRecord(7), "onStartRecord 7"),
        (s => s.onEndRecord(), "onEndRecord"),
        (s => s.onPlaybackstart(), "onPlaybackstart"),
        (s => s.OnPlaybackEnd(), "OnPlaybackEnd"),
        (s => s.OnPlaystatechange((TRendererTyp)2, (TPlaystates)3), "OnPlaystatechange 2 3"),
        (s => s.onAction(8), "onAction 8"),
        (s => s.onPlaylist("list.m3u"), "onPlaylist list.m3u"),
        (s => s.onAddRecord(9), "onAddRecord 9"),
        (s => s.onControlChange(10, 11), "onControlChange 10 11"),
        (s => s.onSelectedItemChange(), "onSelectedItemChange"),
    };

    /// <summary>
    /// Add calls an event's add accessor by reflection, so one loop can attach the fourteen
    /// handlers of different delegate types by event name; exceptions come through unwrapped.
    /// </summary>
    static void Add(IDVBViewerEvents_Event viewer, string name, Delegate handler) => typeof(IDVBViewerEvents_Event).GetEvent(name).AddMethod.Invoke(viewer, BindingFlags.DoNotWrapExceptions, null, new object[] { handler }, null);

    /// <summary>
    /// Remove does the same through the remove accessor.
    /// </summary>
    static void Remove(IDVBViewerEvents_Event viewer, string name, Delegate handler) => typeof(IDVBViewerEvents_Event).GetEvent(name).RemoveMethod.Invoke(viewer, BindingFlags.DoNotWrapExceptions, null, new object[] { handler }, null);

    /// <summary>
    /// Each notification is raised on every viewer sink in table order; the log is cleared first
    /// and returned, so a caller compares the whole sequence one round produced.
    /// </summary>
    List<string> RaiseAllViewerNotifications(List<string> log) {
        log.Clear();
        foreach (var notification in ViewerNotifications)
            server.Viewer.Raise(notification.Raise);
        return log;
    }

    /// <summary>
    /// A sink that called a handler of another event, or passed the wrong arguments, would make the
    /// log differ from the single expected entry.
    /// </summary>
    [Fact]
    public void EachViewerEventHandlerReceivesItsOwnNotificationWithItsArgumentsAndNoOther() {
        IDVBViewerEvents_Event viewer = Provider<IDVBViewerEvents_Event>(server);
        List<string> log = new List<string>();
        foreach (var handler in ViewerHandlers(log))
            Add(viewer, handler.Key, handler.Value);

        foreach (var notification in ViewerNotifications) {
            log.Clear();
            server.Viewer.Raise(notification.Raise);
            Assert.Equal(new[] { notification.Logged }, log);
        }
    }

    [Fact]
    public void OnDataArrivePassesBothNumbersThrough() {
        ITeletextEvents_Event teletext = Provider<ITeletextEvents_Event>(server);
        List<(int, int)> received = new List<(int, int)>();
        teletext.onDataArrive += (x, y) => received.Add((x, y));

        server.Teletext.Raise(s => s.onDataArrive(100, 3));

        Assert.Equal(new[] { (100, 3) }, received);
    }

    [Fact]
    public void OnMessageHandsTheHandlerTheSameMessageObject() {
        IMessageEv_Event messages = Provider<IMessageEv_Event>(server);
        IOSDMessage message = StandInMessage.Create(new Dictionary<string, object> { ["Subject"] = "Recording started" });
        List<IOSDMessage> received = new List<IOSDMessage>();
        messages.onMessage += received.Add;

        server.Messages.Raise(s => s.onMessage(message));

        // Assert.Single fails unless exactly one message arrived; Assert.Same then requires that
        // handler to get the very object raised.
        Assert.Same(message, Assert.Single(received));
    }

    [Fact]
    public void RemovingAViewerHandlerUnadvisesItsOwnSinkWhileTheOthersStillHear() {
        IDVBViewerEvents_Event viewer = Provider<IDVBViewerEvents_Event>(server);
        List<string> log = new List<string>();
        var handlers = new List<KeyValuePair<string, Delegate>>(ViewerHandlers(log));
        foreach (var handler in handlers)
            Add(viewer, handler.Key, handler.Value);
        // keeper is added last, so its sink holds the highest cookie, 15; the loop never removes
        // it, so no remove in the loop is the provider's last.
        IDVBViewerEvents_OnChannelChangeEventHandler keeper = n => log.Add($"keeper {n}");
        viewer.OnChannelChange += keeper;
        // The snapshot is in cookie order, and handlers were added in list order, so cookies[i]
        // belongs to handlers[i].
        List<int> cookies = new List<int>(server.Viewer.Cookies);

        for (int i = 0; i < handlers.Count; i++) {
            Remove(viewer, handlers[i].Key, handlers[i].Value);
            Assert.DoesNotContain(cookies[i], server.Viewer.Cookies);
            // After removing i + 1 handlers, 15 - (i + 1) = 14 - i sinks remain; with i = 0 that
            // is 13 handlers plus keeper.
            Assert.Equal(handlers.Count - i, server.Viewer.Cookies.Count);
            // The round opens with OnChannelChange(5), which reaches keeper; the handlers before i
            // + 1 are gone, so only the later entries remain.
            IEnumerable<string> stillHeard = ViewerNotifications.Skip(i + 1).Select(n => n.Logged).Prepend("keeper 5");
            Assert.Equal(stillHeard, RaiseAllViewerNotifications(log));
        }

        // The last remove unadvises the keeper's sink; releasing the connection point after it
        // needs Windows COM.
        Assert.Throws<PlatformNotSupportedException>(() => viewer.OnChannelChange -= keeper);
        // The remove threw, yet keeper's sink is already unadvised.
        Assert.Empty(server.Viewer.Cookies);
        Assert.Empty(RaiseAllViewerNotifications(log));
    }

    [Fact]
    public void DisposeUnadvisesEverySinkOfEachProviderAndDoesNothingWithoutHandlers() {
        IDVBViewerEvents_Event viewer = Provider<IDVBViewerEvents_Event>(server);
        ITeletextEvents_Event teletext = Provider<ITeletextEvents_Event>(server);
        IMessageEv_Event messages = Provider<IMessageEv_Event>(server);
        List<string> log = new List<string>();
        foreach (var handler in ViewerHandlers(log))
            Add(viewer, handler.Key, handler.Value);
        // Both lambdas have the same body but are distinct delegates, so each gets its own sink,
        // cookies 1 and 2.
        teletext.onDataArrive += (x, y) => log.Add("onDataArrive");
        teletext.onDataArrive += (x, y) => log.Add("onDataArrive");
        messages.onMessage += m => log.Add("onMessage");
        messages.onMessage += m => log.Add("onMessage");

        // Each Dispose unadvises every sink; releasing the connection point after it needs
        // Windows COM.
        Assert.Throws<PlatformNotSupportedException>(() => ((IDisposable)viewer).Dispose());
        Assert.Throws<PlatformNotSupportedException>(() => ((IDisposable)teletext).Dispose());
        Assert.Throws<PlatformNotSupportedException>(() => ((IDisposable)messages).Dispose());
        // Each Dispose threw, yet every sink it held was unadvised first.
        Assert.Empty(server.Viewer.Cookies);
        Assert.Empty(server.Teletext.Cookies);
        Assert.Empty(server.Messages.Cookies);
        RaiseAllViewerNotifications(log);
        server.Teletext.Raise(s => s.onDataArrive(1, 2));
        server.Messages.Raise(s => s.onMessage(null));
        // After this, the three providers created around server have no sinks, and their Dispose
        // is expected to return without throwing.
        Assert.Empty(log);

        ((IDisposable)Provider<IDVBViewerEvents_Event>(server)).Dispose();
        ((IDisposable)Provider<ITeletextEvents_Event>(server)).Dispose();
        ((IDisposable)Provider<IMessageEv_Event>(server)).Dispose();
    }

    [Fact]
    public void AHandlerAddedTwiceIsCalledTwiceAndNeedsTwoRemoves() {
        ITeletextEvents_Event teletext = Provider<ITeletextEvents_Event>(server);
        List<string> log = new List<string>();
        ITeletextEvents_onDataArriveEventHandler twice = (x, y) => log.Add("twice");
        teletext.onDataArrive += twice;
        teletext.onDataArrive += (x, y) => log.Add("other");
        // Three sinks now: twice under cookies 1 and 3, other under 2.
        teletext.onDataArrive += twice;

        server.Teletext.Raise(s => s.onDataArrive(1, 1));
        Assert.Equal(new[] { "twice", "other", "twice" }, log);

        // This remove unadvises the earlier of twice's sinks, cookie 1, leaving 2 and 3.
        teletext.onDataArrive -= twice;
        Assert.Equal(new[] { 2, 3 }, server.Teletext.Cookies);
        log.Clear();
        server.Teletext.Raise(s => s.onDataArrive(1, 1));
        Assert.Equal(new[] { "other", "twice" }, log);

        // This remove takes twice's remaining sink, cookie 3.
        teletext.onDataArrive -= twice;
        Assert.Equal(new[] { 2 }, server.Teletext.Cookies);
        log.Clear();
        server.Teletext.Raise(s => s.onDataArrive(1, 1));
        Assert.Equal(new[] { "other" }, log);
    }

    [Fact]
    public void RemovingANeverAddedHandlerOrRemovingBeforeAnyAddChangesNothing() {
        IMessageEv_Event messages = Provider<IMessageEv_Event>(server);
        List<string> log = new List<string>();
        IMessageEv_onMessageEventHandler added = m => log.Add("added");
        IMessageEv_onMessageEventHandler neverAdded = m => log.Add("never added");

        // No sink exists yet, so this remove must neither throw nor advise one.
        messages.onMessage -= added;
        messages.onMessage += added;
        // Neither neverAdded nor null matches a sink, so no sink may be unadvised.
        messages.onMessage -= neverAdded;
        messages.onMessage -= null;

        // Cookie 1 shows the remove before the add took no cookie.
        Assert.Equal(new[] { 1 }, server.Messages.Cookies);
        server.Messages.Raise(s => s.onMessage(null));
        Assert.Equal(new[] { "added" }, log);
    }

    /// <summary>
    /// A plain object has no IConnectionPointContainer, and the test expects constructing the
    /// provider itself to throw InvalidCastException.
    /// </summary>
    [Theory]
    [InlineData(typeof(IDVBViewerEvents_Event))]
    [InlineData(typeof(ITeletextEvents_Event))]
    [InlineData(typeof(IMessageEv_Event))]
    public void AProviderAroundAnObjectWithoutConnectionPointContainerThrowsInvalidCast(Type eventInterface) {
        // Provider is private, static and generic, so it is found with these flags and closed over
        // the theory's type.
        MethodInfo provider = typeof(ProviderTests).GetMethod(nameof(Provider), BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(eventInterface);

        // DoNotWrapExceptions here and inside Provider carries the InvalidCastException through
        // both reflection calls unwrapped.
        Assert.Throws<InvalidCastException>(() => provider.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { new object() }, null));
    }

    [Fact]
    public void AnAddWithoutTheConnectionPointThrowsListsNothingAndALaterAddTriesAgain() {
        ITeletextEvents_Event teletext = Provider<ITeletextEvents_Event>(server);
        List<string> log = new List<string>();
        Guid iid = typeof(ITeletextEvents).GUID;
        // Without this entry, FindConnectionPoint throws COMException with CONNECT_E_NOCONNECTION.
        server.ConnectionPoints.Remove(iid);

        // The add passes on the server's HRESULT unchanged.
        COMException error = Assert.Throws<COMException>(() => teletext.onDataArrive += (x, y) => log.Add("failed"));
        Assert.Equal(StandInServer.CONNECT_E_NOCONNECTION, error.HResult);

        // Restoring the same connection point lets the next add look it up again instead of
        // keeping the failure.
        server.ConnectionPoints.Add(iid, server.Teletext);
        teletext.onDataArrive += (x, y) => log.Add("later");
        server.Teletext.Raise(s => s.onDataArrive(1, 1));
        Assert.Equal(new[] { "later" }, log);
        // One cookie, and only "later" logged, show the failed add left no sink or handler behind.
        Assert.Single(server.Teletext.Cookies);
    }
}
