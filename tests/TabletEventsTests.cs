/*
 * Checks the event provider of the assembly reached through the ralleNix001 alias against this
 * class acting as both the connection point container and its one connection point. Subscribing a
 * handler makes the provider look up the connection point for ITabletEvents and advise it of a
 * sink, which Advise keeps. The tests then call that sink as a pad would and watch the handler;
 * disposing the provider hands back the cookie Advise gave out.
 */
extern alias ralleNix001;

using System;
using System.Runtime.InteropServices.ComTypes;
using ralleNix001::ralleNix;
using Xunit;

namespace Tests {
    /// <summary>
    /// 001's tablet events as the runtime drives them: the provider over the tablet's connection
    /// point container, with this class standing in for the container and its one connection point.
    /// </summary>
    public class TabletEventsTests : IConnectionPointContainer, IConnectionPoint {
        /// <summary>
        /// Set by FindConnectionPoint to the interface the provider asks for; sink is set by Advise
        /// and unadvised to the cookie passed to Unadvise.
        /// </summary>
        private Guid asked;
        private ITabletEvents sink;
        private int unadvised;

        /// <summary>
        /// A pen report with fixed readiness, switch and pressure; only x and y change between
        /// tests.
        /// </summary>
        private class PenData : IPenData {
            public bool rdy => true;
            public byte sw => 1;
            public ushort pressure => 100;
            public ushort x { get; set; }
            public ushort y { get; set; }
        }

        [Fact]
        public void APenReportReachesAHandlerSubscribedThroughTheProvider() {
            ITabletEvents_Event events = new ITabletEvents_EventProvider(this);
            IPenData received = null;
            events.onPenData += penData => received = penData;

            Assert.Equal(typeof(ITabletEvents).GUID, asked);
            sink.onPenData(new PenData { x = 1200, y = 3000 });
            Assert.Equal(1200, received.x);
            Assert.Equal(3000, received.y);
            // The sink also takes onPenDataOption, here with null and no handler for it; the test
            // fails if this throws.
            sink.onPenDataOption(null);
        }

        [Fact]
        public void DisposingTheProviderUnadvisesTheSinksStillAdded() {
            var events = new ITabletEvents_EventProvider(this);
            ((ITabletEvents_Event)events).onPenData += penData => { };

            events.Dispose();
            // Advise gave out cookie 1, so Unadvise receiving 1 shows the sink still added was
            // released on Dispose.
            Assert.Equal(1, unadvised);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            asked = riid;
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            sink = (ITabletEvents)pUnkSink;
            pdwCookie = 1;
        }

        /// <summary>
        /// Only FindConnectionPoint, Advise and Unadvise are given a body; a call to any other
        /// member throws and fails the test.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void Unadvise(int dwCookie) => unadvised = dwCookie;
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
