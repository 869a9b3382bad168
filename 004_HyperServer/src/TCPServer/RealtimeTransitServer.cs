using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NSEC.Common;
using NSEC.Util;

namespace HyperServer.TCPServer
{
    /// <summary>
    /// Relays a console's realtime connection (screen, files, ...) to a terminal that the console
    /// cannot reach directly. Each side connects and names itself: a terminal's agent or service
    /// with CMD_FORWARD_AGENTUID / SERVICEUID, a console asking for one with CMD_FORWARD_ACONSOLEUID
    /// / SCONSOLEUID, each followed by the uid_session (2-byte little-endian cmd, 2-byte length,
    /// UTF-8). The side that comes first is told CMD_FORWARD_INITWAIT and waits; when its partner
    /// comes both are told CMD_FORWARD_SUCCESS and the bytes are piped both ways until one closes.
    /// Listens on appSettings TransitServer_Port (default 7704).
    /// </summary>
    public class RealtimeTransitServer
    {
        private static RealtimeTransitServer instance;
        private static readonly object locker = new object();

        public static int Port = ReadPort();

        private readonly Dictionary<string, TransferEndPoint> waiting = new Dictionary<string, TransferEndPoint>();
        private TcpListener listener;

        public static RealtimeTransitServer GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new RealtimeTransitServer();
                }
            }
            return instance;
        }

        private static int ReadPort()
        {
            int port;
            return int.TryParse(ConfigurationManager.AppSettings["TransitServer_Port"], out port) ? port : 7704;
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Any, Port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Shutdown()
        {
            TcpListener l = listener;
            listener = null;
            if (l != null)
            {
                l.Stop();
            }
            lock (waiting)
            {
                foreach (TransferEndPoint ep in waiting.Values)
                {
                    ep.sock.Close();
                }
                waiting.Clear();
            }
        }

        private void Accept()
        {
            while (listener != null)
            {
                try
                {
                    Socket sock = listener.AcceptSocket();
                    new Thread(() => Join(sock)) { IsBackground = true }.Start();
                }
                catch (Exception)
                {
                    if (listener == null)
                    {
                        return;
                    }
                }
            }
        }

        private void Join(Socket sock)
        {
            try
            {
                byte[] head = ReadExactly(sock, 4);
                short cmd = BitConverter.ToInt16(head, 0);
                string uid = Encoding.UTF8.GetString(ReadExactly(sock, BitConverter.ToUInt16(head, 2)));
                bool bAgent = cmd == Command.CMD_FORWARD_AGENTUID || cmd == Command.CMD_FORWARD_SERVICEUID;
                bool service = cmd == Command.CMD_FORWARD_SERVICEUID || cmd == Command.CMD_FORWARD_SCONSOLEUID;
                if (!bAgent && cmd != Command.CMD_FORWARD_ACONSOLEUID && cmd != Command.CMD_FORWARD_SCONSOLEUID)
                {
                    sock.Close();
                    return;
                }
                TransferEndPoint self = new TransferEndPoint { sock = sock, uid_session = uid, bAgent = bAgent };
                string key = (service ? "S:" : "A:") + uid;
                TransferEndPoint partner;
                lock (waiting)
                {
                    if (waiting.TryGetValue(key, out partner) && partner.bAgent != bAgent)
                    {
                        waiting.Remove(key);
                    }
                    else
                    {
                        if (partner != null)
                        {
                            partner.sock.Close();
                        }
                        waiting[key] = self;
                        partner = null;
                    }
                }
                if (partner == null)
                {
                    Send(sock, Command.CMD_FORWARD_INITWAIT);
                    return;
                }
                Send(partner.sock, Command.CMD_FORWARD_SUCCESS);
                Send(sock, Command.CMD_FORWARD_SUCCESS);
                new Thread(() => Pipe(partner.sock, sock)) { IsBackground = true }.Start();
                Pipe(sock, partner.sock);
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.DEBUG, "RealtimeTransitServer!Join " + ex.Message);
                sock.Close();
            }
        }

        private static void Send(Socket sock, short cmd)
        {
            sock.Send(BitConverter.GetBytes(cmd));
        }

        private static byte[] ReadExactly(Socket sock, int len)
        {
            byte[] buf = new byte[len];
            for (int read = 0; read < len;)
            {
                int n = sock.Receive(buf, read, len - read, SocketFlags.None);
                if (n <= 0)
                {
                    throw new IOException("closed");
                }
                read += n;
            }
            return buf;
        }

        private static void Pipe(Socket from, Socket to)
        {
            byte[] buf = new byte[0x4000];
            try
            {
                int n;
                while ((n = from.Receive(buf)) > 0)
                {
                    to.Send(buf, n, SocketFlags.None);
                }
            }
            catch (Exception)
            {
            }
            from.Close();
            to.Close();
        }
    }
}
