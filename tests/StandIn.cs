// Test helper: starts the stand-in for the BIM application in-process on a free loopback port.
using System.Net;
using System.Net.Sockets;
using ArchicadStandIn;

namespace ArchiCAD.Tests
{
    static class StandIn
    {
        /// <summary>A started server on a free port; dispose it at the end of the test. Its Port goes to AC_ConnectionManager.Port.</summary>
        public static StandInServer Start(int version = StandInServer.DefaultVersion)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var server = new StandInServer(port, version);
            server.Start();
            return server;
        }
    }
}
