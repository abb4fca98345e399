/*
 * Connects .NET event handlers to the viewer's COM connection points. Each event provider looks up
 * one connection point on the server object it was built from, but only when the first handler is
 * added. Every added handler gets its own sink object, registered with Advise and kept in a list
 * together with the cookie that Advise returned. Removing a handler finds the first sink holding
 * an equal delegate for that event, calls Unadvise with its cookie and drops the sink. When a
 * provider's last sink goes, the connection point is released and both fields are cleared, so the
 * next add looks it up again. All add and remove accessors lock their provider instance, so the
 * list and the connection point change together.
 */
using System;
using System.Runtime.InteropServices;

namespace DVBViewerServer {
    /// <summary>
    /// Exposes the viewer's COM events as ordinary .NET events over one connection point. The
    /// connection point and the sink list are shared by all fourteen events, so one live handler on
    /// any event keeps the subscription open.
    /// </summary>
    internal sealed class IDVBViewerEvents_EventProvider : IDVBViewerEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and read only by Init to find the connection point.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink per added handler, across every event of this provider. It is null before
        /// the first add and again after the last remove, which is why the remove accessors return
        /// early on null.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not yet looked up, or released after the last handler went away; each add
        /// accessor tests it to decide whether Init must run first.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface by its IID and starts an empty
        /// sink list; it runs under the caller's lock. FindConnectionPoint reports failure as an
        /// exception, in which case both fields stay null and the add that called Init fails.
        /// </summary>
        private void Init() {
            // Interface ID of the event interface the server fires; the bytes must match the
            // server's event interface, or FindConnectionPoint finds no connection point.
            Guid IID_IDVBViewerEvents = new Guid(new byte[] { 0x16, 0xfb, 0x97, 0xb3, 0x27, 0xa0, 0x5b, 0x4d, 0x88, 0xeb, 0xfd, 0x9a, 0x2a, 0xa2, 0x8d, 0x92 });
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_IDVBViewerEvents, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event DVBViewerServer.IDVBViewerEvents_OnChannelChangeEventHandler OnChannelChange {
            add {
                // Locking the provider serializes every add and remove on it, so Init, Advise and
                // the list update happen as one step when several threads subscribe at once.
                lock (this) {
                    // The first handler on any event, or the first after the connection point was
                    // released, triggers the lookup.
                    if (m_ConnectionPoint == null)
                        Init();
                    // Each handler gets its own sink, so two handlers mean two Advise
                    // registrations with the server.
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the sink with the server and returns the cookie that
                    // Unadvise later needs; if Advise throws, nothing is added to the list.
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    // Only this event's delegate field is set on the new sink, which is how the
                    // remove accessors tell which event a sink belongs to.
                    SinkHelper.m_OnChannelChangeDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    // A null list means nothing was added yet or the last sink was already
                    // removed, so removing does nothing.
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    // The count is taken before removal, so a value of 1 means the sink about to
                    // be removed is the last one of the whole provider, not just of this event.
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a new delegate built
                        // from the same object and method removes the earlier one; a null or
                        // never-added value matches nothing and leaves everything unchanged.
                        if (SinkHelper.m_OnChannelChangeDelegate != null && SinkHelper.m_OnChannelChangeDelegate.Equals(value)) {
                            // Only the first match is removed: a handler added twice has two sinks
                            // and needs two removes.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie stored at add time identifies exactly this sink's
                            // registration to the server.
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: after adding a channel-change handler and an RDS handler
                            // the list holds two sinks; removing the first sees count 2 and keeps
                            // the connection point, removing the second sees count 1 and releases
                            // it.
                            if (count == 1) {
                                // Releasing the runtime wrapper and clearing both fields makes the
                                // next add run Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving the loop right after RemoveAt keeps the shifted indices and
                            // the stale count from being used.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as OnChannelChange, keeping the handler in m_onRDSDelegate;
        /// these sinks share the list and connection point with every other event.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onRDSEventHandler onRDS {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onRDSDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Sinks added through other events leave this field null and are skipped.
                        if (SinkHelper.m_onRDSDelegate != null && SinkHelper.m_onRDSDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onOSDWindowDelegate; when other events already have handlers,
        /// the existing connection point is reused and Init is not called.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onOSDWindowEventHandler onOSDWindow {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onOSDWindowDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onOSDWindowDelegate != null && SinkHelper.m_onOSDWindowDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // While any other event still has a handler, the count is above 1 here
                            // and the connection point stays open.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A handler here keeps the connection point alive until it is removed, since the release
        /// happens only when the last sink of any event goes.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onDVBVCloseEventHandler onDVBVClose {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onDVBVCloseDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onDVBVCloseDelegate != null && SinkHelper.m_onDVBVCloseDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onStartRecordDelegate on a fresh sink.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onStartRecordEventHandler onStartRecord {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    // If Init has just run and Advise then throws, m_ConnectionPoint stays set
                    // with an empty list, and the next add reuses it without calling Init.
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onStartRecordDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onStartRecordDelegate != null && SinkHelper.m_onStartRecordDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes through a sink whose m_onEndRecordDelegate holds the handler.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onEndRecordEventHandler onEndRecord {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onEndRecordDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    // The scan walks the sinks of every event, so its length grows with the
                    // provider's total handler count, not with this event's.
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onEndRecordDelegate != null && SinkHelper.m_onEndRecordDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onPlaybackstartDelegate; adding the same delegate twice
        /// registers two sinks with two cookies.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onPlaybackstartEventHandler onPlaybackstart {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onPlaybackstartDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onPlaybackstartDelegate != null && SinkHelper.m_onPlaybackstartDelegate.Equals(value)) {
                            // RemoveAt runs before Unadvise, so if Unadvise throws, the sink is
                            // already out of the list, and when it was the last one the connection
                            // point is neither released nor cleared.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_OnPlaybackEndDelegate under the same shared lock as all other
        /// events.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_OnPlaybackEndEventHandler OnPlaybackEnd {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_OnPlaybackEndDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A value that was only ever added to another event finds no match here
                        // and the call returns quietly.
                        if (SinkHelper.m_OnPlaybackEndDelegate != null && SinkHelper.m_OnPlaybackEndDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_OnPlaystatechangeDelegate.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_OnPlaystatechangeEventHandler OnPlaystatechange {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_OnPlaystatechangeDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_OnPlaystatechangeDelegate != null && SinkHelper.m_OnPlaystatechangeDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Removing this event's only handler releases the connection point
                            // just when no sink for any other event remains.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onActionDelegate on its own sink.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onActionEventHandler onAction {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onActionDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onActionDelegate != null && SinkHelper.m_onActionDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onPlaylistDelegate on its own sink.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onPlaylistEventHandler onPlaylist {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onPlaylistDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onPlaylistDelegate != null && SinkHelper.m_onPlaylistDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onAddRecordDelegate; handlers for adding a recording and for its
        /// start and end are tracked independently, each on its own sink.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onAddRecordEventHandler onAddRecord {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onAddRecordDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onAddRecordDelegate != null && SinkHelper.m_onAddRecordDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onControlChangeDelegate on its own sink.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onControlChangeEventHandler onControlChange {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onControlChangeDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onControlChangeDelegate != null && SinkHelper.m_onControlChangeDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the handler in m_onSelectedItemChangeDelegate on its own sink.
        /// </summary>
        public event DVBViewerServer.IDVBViewerEvents_onSelectedItemChangeEventHandler onSelectedItemChange {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    IDVBViewerEvents_SinkHelper SinkHelper = new IDVBViewerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onSelectedItemChangeDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        IDVBViewerEvents_SinkHelper SinkHelper = (IDVBViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onSelectedItemChangeDelegate != null && SinkHelper.m_onSelectedItemChangeDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores only the server object; no COM call happens until the first handler is added. The
        /// cast throws InvalidCastException when the object does not expose
        /// IConnectionPointContainer.
        /// </summary>
        public IDVBViewerEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Detaches every sink still listed by its cookie, then releases the connection point and
        /// clears both fields, as the last remove does. Nothing happens when no handler is attached.
        /// Dispose calls it.
        /// </summary>
        private void Cleanup() {
            lock (this) {
                if (m_ConnectionPoint == null)
                    return;
                foreach (IDVBViewerEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        public void Dispose() {
            Cleanup();
            // SuppressFinalize tells the garbage collector not to run this object's finalizer
            // later.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The teletext connection point calls this sink, and the sink forwards each call to the one
    /// delegate it holds. FHidden marks the type as hidden from type-library browsers, and
    /// ClassInterfaceType.None gives COM no class interface, so callers reach it only through
    /// ITeletextEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ITeletextEvents_SinkHelper : ITeletextEvents {
        /// <summary>
        /// Set by the provider right after Advise and null until then.
        /// </summary>
        public ITeletextEvents_onDataArriveEventHandler m_onDataArriveDelegate;

        /// <summary>
        /// The cookie returned by Advise, kept so the provider can Unadvise exactly this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes both integers on unchanged; a call that arrives while the delegate is still null,
        /// as between Advise and its assignment, is dropped.
        /// </summary>
        public void onDataArrive(int lX, int lY) {
            if (m_onDataArriveDelegate != null)
                m_onDataArriveDelegate(lX, lY);
        }

        /// <summary>
        /// Only code in this assembly, such as the teletext provider, can create these sinks.
        /// </summary>
        internal ITeletextEvents_SinkHelper() {
            m_dwCookie = 0;
            m_onDataArriveDelegate = null;
        }
    }

    /// <summary>
    /// Applies the same connection-point scheme as the viewer events provider to the single
    /// teletext event. Its lock, list and connection point are separate from those of any viewer
    /// events provider.
    /// </summary>
    internal sealed class ITeletextEvents_EventProvider : ITeletextEvents_Event, IDisposable {
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        System.Collections.ArrayList m_aEventSinkHelpers;

        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the teletext connection point by its IID; the lookup throws when the object
        /// given to the constructor does not provide this event interface.
        /// </summary>
        private void Init() {
            Guid IID_ITeletextEvents = new Guid(new byte[] { 0x0f, 0x39, 0x23, 0xcb, 0x78, 0xa6, 0x20, 0x4e, 0x9f, 0xfb, 0x9a, 0x1c, 0x6f, 0x74, 0x16, 0x01 });
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_ITeletextEvents, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event DVBViewerServer.ITeletextEvents_onDataArriveEventHandler onDataArrive {
            add {
                lock (this) {
                    if (m_ConnectionPoint == null)
                        Init();
                    ITeletextEvents_SinkHelper SinkHelper = new ITeletextEvents_SinkHelper();
                    int cookie = 0;
                    // A handler is registered with the server before its delegate is stored, so
                    // the sink ignores events until the next line runs.
                    m_ConnectionPoint.Advise(SinkHelper, out cookie);
                    SinkHelper.m_dwCookie = cookie;
                    SinkHelper.m_onDataArriveDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int i = 0;
                    int count = m_aEventSinkHelpers.Count;
                    for (; i < count; i++) {
                        ITeletextEvents_SinkHelper SinkHelper = (ITeletextEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (SinkHelper.m_onDataArriveDelegate != null && SinkHelper.m_onDataArriveDelegate.Equals(value)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: with two onDataArrive handlers, removing one sees count 2
                            // and keeps the connection point; removing the other sees count 1 and
                            // releases it, since this provider has only this event.
                            if (count == 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the server object and makes no COM call until the first teletext handler is
        /// added; the cast fails with InvalidCastException if the object is not a connection point
        /// container.
        /// </summary>
        public ITeletextEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Detaches every sink still listed by its cookie, then releases the connection point and
        /// clears both fields, as the last remove does. Nothing happens when no handler is attached.
        /// Dispose calls it.
        /// </summary>
        private void Cleanup() {
            lock (this) {
                if (m_ConnectionPoint == null)
                    return;
                foreach (ITeletextEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        public void Dispose() {
            Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
