using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Common;
using NSEC.Util;

namespace HyperServer.UDPServer.HeartBeat
{
    /// <summary>
    /// Heartbeat commands carried in HBEX.CMD (NSEC.Common.HB).
    /// </summary>
    public enum HBEXCMD
    {
        BASIC = NSEC.Common.HB.HB_CMD_BASIC,
        MOREINFO = NSEC.Common.HB.HB_CMD_MOREINFO,
        RESPONSE = NSEC.Common.HB.HB_CMD_RESPONSE,
        PUSH_MSG = NSEC.Common.HB.HB_CMD_PUSHMSG,
        TRAREQ = NSEC.Common.HB.HB_CMD_TRAREQ,
        NAC = NSEC.Common.HB.HB_CMD_NAC
    }

    /// <summary>
    /// The UDP heartbeat receiver on MasterServer_Port. A datagram is &lt;HB/&gt; or &lt;HBEX/&gt;
    /// XML, Base64Ex-wrapped as the server's pushes are (plain XML is taken too); HBHandler or
    /// HBHandlerEx updates the pools and the reply, wrapped the same way, goes back to the sender.
    /// UDPState.sock is the socket the pushes (cmd 25) go out on.
    /// </summary>
    public class HeartBeat
    {
        private static HeartBeat instance;
        private static readonly object locker = new object();

        public static HeartBeat GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new HeartBeat();
                }
            }
            return instance;
        }

        public void Start()
        {
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            sock.Bind(new IPEndPoint(IPAddress.Any, ServerProfile.MasterServer_Port));
            UDPState.sock = sock;
            Receive(sock);
        }

        public void Shutdown()
        {
            Socket sock = UDPState.sock;
            UDPState.sock = null;
            if (sock != null)
            {
                sock.Close();
            }
        }

        private void Receive(Socket sock)
        {
            UDPState state = new UDPState(new IPEndPoint(IPAddress.Any, 0));
            EndPoint remote = state.client;
            try
            {
                sock.BeginReceiveFrom(state.buffer, 0, state.buffer.Length, SocketFlags.None, ref remote, OnReceive, new object[] { sock, state });
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void OnReceive(IAsyncResult ar)
        {
            object[] args = (object[])ar.AsyncState;
            Socket sock = (Socket)args[0];
            UDPState state = (UDPState)args[1];
            EndPoint remote = state.client;
            int len;
            try
            {
                len = sock.EndReceiveFrom(ar, ref remote);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (SocketException)
            {
                Receive(sock);
                return;
            }
            Receive(sock);
            try
            {
                string reply = Handle(Encoding.UTF8.GetString(state.buffer, 0, len), (IPEndPoint)remote);
                if (!string.IsNullOrEmpty(reply))
                {
                    sock.SendTo(Encoding.UTF8.GetBytes(reply), remote);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "HeartBeat!Handle " + remote);
            }
        }

        /// <summary>
        /// The reply to one datagram (null for none), wrapped as the datagram was.
        /// </summary>
        public static string Handle(string packet, IPEndPoint remote)
        {
            packet = packet.TrimEnd('\0').Trim();
            bool wrapped = !packet.StartsWith("<");
            string xml = wrapped ? Base64Ex.Base64DecodeExUTF8(packet) : packet;
            string reply;
            if (xml.StartsWith("<HBEX"))
            {
                reply = HBHandlerEx.Handle(xml, remote);
            }
            else
            {
                reply = new HBHandler(xml, remote).GenerateResponse();
            }
            if (string.IsNullOrEmpty(reply))
            {
                return null;
            }
            return wrapped ? Base64Ex.Base64EncodeExUTF8(reply) : reply;
        }
    }
}
