/*
 * Checks that HttpCommunicate returns null, rather than throwing or waiting without end, when
 * nothing listens at the target address. A minimal PingRequestVO supplies the protocol name and no
 * response type.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using CommunicateInterface.Zenvovel;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Xunit;

namespace InfraTests
{
    public class CommunicateTests
    {
        private class PingRequestVO : RequestVO
        {
            private string U = "trader1";

            protected override void SetProtocolName() { protocolName = "ping"; }
            public override ResponseVO GetResponseVO() { return null; }
            public override bool IsSafeCommunicateUrl() { return true; }
        }

        [Fact]
        public void NoServerGivesNullWithoutHanging()
        {
            // Binding to port 0 lets the system pick a free port. Stopping the listener right away
            // leaves that port closed, so the request is refused.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Null(new HttpCommunicate(url, url).GetRepsonseVOByRequestVO(new PingRequestVO()));
            Assert.True(watch.ElapsedMilliseconds < 10000);
        }
    }
}
