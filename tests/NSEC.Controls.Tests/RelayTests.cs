using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using HyperServer.TCPServer;
using NSEC.Common;
using NSEC.Core;
using NSEC.Core.Util;
using Xunit;
using static TestSupport;

namespace NSEC.Controls.Tests
{
    // The console's ConnectEx with forward, through the server's relay (004), to a terminal's service
    // that already waits there.
    public class RelayTests
    {
        [Fact]
        public void ConnectEx_WithForward_IsRelayedToTheWaitingService()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            RealtimeTransitServer.Port = AppProfile.TransitPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            RealtimeTransitServer.GetInstance().Start();
            try
            {
                using (TcpClient service = new TcpClient("127.0.0.1", RealtimeTransitServer.Port))
                {
                    NetworkStream agent = service.GetStream();
                    agent.ReadTimeout = 5000;
                    byte[] name = Encoding.UTF8.GetBytes("U1_-1");
                    agent.Write(BitConverter.GetBytes(Command.CMD_FORWARD_SERVICEUID), 0, 2);
                    agent.Write(BitConverter.GetBytes((ushort)name.Length), 0, 2);
                    agent.Write(name, 0, name.Length);
                    Assert.Equal(Command.CMD_FORWARD_INITWAIT, BitConverter.ToInt16(Read(agent, 2), 0));

                    using (TcpClient console = ConnectEx.Connect("U1", PortType.ServerPort, -1, true))
                    {
                        Assert.Equal(Command.CMD_FORWARD_SUCCESS, BitConverter.ToInt16(Read(agent, 2), 0));
                        console.GetStream().Write(Encoding.ASCII.GetBytes("ping"), 0, 4);
                        Assert.Equal("ping", Encoding.ASCII.GetString(Read(agent, 4)));
                        agent.Write(Encoding.ASCII.GetBytes("pong"), 0, 4);
                        console.ReceiveTimeout = 5000;
                        Assert.Equal("pong", Encoding.ASCII.GetString(Read(console.GetStream(), 4)));
                    }
                }
            }
            finally
            {
                RealtimeTransitServer.GetInstance().Shutdown();
            }
        }
    }
}
