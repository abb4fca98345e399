/*
 * Stands in for the viewer's COM server, which is a Windows program and is not rebuilt here. It
 * plays only the server object's connection-point container: one connection point for each of the
 * three source interfaces (IDVBViewerEvents, ITeletextEvents, IMessageEv), found by their IIDs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DVBViewerServer.StandIn {
    /// <summary>
    /// The server object a provider is created around. Its connection points raise the server's
    /// notifications on the sinks advised to them.
    /// </summary>
    public sealed class StandInServer : IConnectionPointContainer {
        /// <summary>
        /// CONNECT_E_NOCONNECTION: the container has no connection point for the IID, or the
        /// connection point has no sink under the cookie.
        /// </summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        public readonly StandInConnectionPoint<IDVBViewerEvents> Viewer;
        public readonly StandInConnectionPoint<ITeletextEvents> Teletext;
        public readonly StandInConnectionPoint<IMessageEv> Messages;

        /// <summary>
        /// The connection points FindConnectionPoint serves, keyed by the IID of their source
        /// interface; one that is taken out is no longer found.
        /// </summary>
        public readonly Dictionary<Guid, IConnectionPoint> ConnectionPoints = new Dictionary<Guid, IConnectionPoint>();

        public StandInServer() {
            Viewer = new StandInConnectionPoint<IDVBViewerEvents>(this);
            Teletext = new StandInConnectionPoint<ITeletextEvents>(this);
            Messages = new StandInConnectionPoint<IMessageEv>(this);
            ConnectionPoints.Add(typeof(IDVBViewerEvents).GUID, Viewer);
            ConnectionPoints.Add(typeof(ITeletextEvents).GUID, Teletext);
            ConnectionPoints.Add(typeof(IMessageEv).GUID, Messages);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            if (!ConnectionPoints.TryGetValue(riid, out ppCP))
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// One connection point of the stand-in server: it keeps each advised sink under its cookie
    /// and raises notifications on them.
    /// </summary>
    public sealed class StandInConnectionPoint<TSink> : IConnectionPoint where TSink : class {
        readonly IConnectionPointContainer container;
        readonly SortedDictionary<int, TSink> sinks = new SortedDictionary<int, TSink>();
        int lastCookie;

        public StandInConnectionPoint(IConnectionPointContainer container) {
            this.container = container;
        }

        /// <summary>
        /// The cookies of the sinks advised now, in the order they were handed out.
        /// </summary>
        public IReadOnlyCollection<int> Cookies => sinks.Keys;

        public void Advise(object pUnkSink, out int pdwCookie) {
            TSink sink = (TSink)pUnkSink;
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, sink);
        }

        public void Unadvise(int dwCookie) {
            if (!sinks.Remove(dwCookie))
                throw new COMException("No sink under cookie " + dwCookie, StandInServer.CONNECT_E_NOCONNECTION);
        }

        /// <summary>
        /// Raises a notification on every sink advised at the moment of the call, in cookie
        /// order, e.g. <c>server.Viewer.Raise(s =&gt; s.onRDS("text"))</c>.
        /// </summary>
        public void Raise(Action<TSink> notification) {
            foreach (TSink sink in new List<TSink>(sinks.Values))
                notification(sink);
        }

        public void GetConnectionInterface(out Guid pIID) {
            pIID = typeof(TSink).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            ppCPC = container;
        }

        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotSupportedException();
        }
    }
}
