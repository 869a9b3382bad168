using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Common;

namespace NSEC.Core.Models.Operations
{
    public class NetStatus
    {
        public int Status = 1;
        private readonly string uid;
        private bool closing;

        private List<NetStatusInfo> lstNetStatus = new List<NetStatusInfo>();

        public NetStatus(string uid)
        {
            this.uid = uid;
        }

        /// <summary>
        /// Returns the list from the last successful fetch; it stays as it was when a fetch fails.
        /// </summary>
        public List<NetStatusInfo> GetNetStatus()
        {
            return lstNetStatus;
        }

        /// <summary>
        /// Fetches one snapshot synchronously over a fresh connection and replaces the cached list
        /// only on success.
        /// </summary>
        public List<NetStatusInfo> GetNetStatusSyn()
        {
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;

            try
            {
                tcpClient = ConnectEx.Connect(uid, PortType.ServerPort);
                var cmdData = SocketHelper.BuildPacketHeader(Command.CMD_NETSTATE, 0);
                networkStream = tcpClient.GetStream();
                networkStream.Write(cmdData, 0, cmdData.Length);
                // The timeout is set after the request is written but before the header read, so
                // only the reads below are bounded to 3 seconds.
                tcpClient.ReceiveTimeout = 3000;

                var cmd = new COMMAND();
                var cmdSz = Marshal.SizeOf(cmd);
                var cmdBuf = new byte[cmdSz];
                SocketHelper.StreamRead(networkStream, ref cmdBuf, cmdSz);
                var unnamedBufPtr = Marshal.AllocHGlobal(cmdSz);
                Marshal.Copy(cmdBuf, 0, unnamedBufPtr, cmdSz);
                var responseHeader = (COMMAND) Marshal.PtrToStructure(unnamedBufPtr, cmd.GetType());
                Marshal.FreeHGlobal(unnamedBufPtr);

                // dataLen from the reply header decides how many payload bytes are read; zero
                // yields an empty array.
                var receivedBytes = ReadPayload(networkStream, responseHeader.dataLen);

                var xml = Encoding.UTF8.GetString(receivedBytes, 0, receivedBytes.Length);
                // Payloads that do not start with '<' are taken as Base64 and decoded to UTF-8
                // first; an empty payload makes xml[0] throw, which the catch reports as Status 3.
                if (xml[0] != '<') xml = Base64Ex.Base64DecodeExUTF8(xml);
                lstNetStatus = ParsePacket(xml);

                Status = 0;
            }
            catch
            {
                // Status codes as set here: 1 before any fetch, 0 after a parsed reply, 2 when no
                // client was obtained, 3 when the connect succeeded but the exchange failed.
                Status = tcpClient == null ? 2 : 3;
            }

            if (tcpClient != null) tcpClient.Close();
            if (networkStream != null) networkStream.Close();

            return lstNetStatus;
        }

        public void Close()
        {
            closing = true;
        }

        /// <summary>
        /// Polls the agent once a second on one connection until Close sets the flag; any failure
        /// ends the loop and records Status 2 or 3.
        /// </summary>
        private void UpdateThread()
        {
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;

            try
            {
                tcpClient = ConnectEx.Connect(uid, PortType.ServerPort);
                if (tcpClient == null) throw new Exception();
                while (true)
                {
                    if (closing) break;
                    var cmdData = SocketHelper.BuildPacketHeader(Command.CMD_NETSTATE, 0);
                    networkStream = tcpClient.GetStream();
                    networkStream.Write(cmdData, 0, cmdData.Length);

                    var cmd = new COMMAND();
                    var cmdSz = Marshal.SizeOf(cmd);
                    var cmdBuf = new byte[cmdSz];
                    SocketHelper.StreamRead(networkStream, ref cmdBuf, cmdSz);
                    var unnamedBufPtr = Marshal.AllocHGlobal(cmdSz);
                    Marshal.Copy(cmdBuf, 0, unnamedBufPtr, cmdSz);
                    var responseHeader = (COMMAND) Marshal.PtrToStructure(unnamedBufPtr, cmd.GetType());
                    Marshal.FreeHGlobal(unnamedBufPtr);

                    var receivedBytes = ReadPayload(networkStream, responseHeader.dataLen);

                    var xml = Encoding.UTF8.GetString(receivedBytes, 0, receivedBytes.Length);
                    lstNetStatus = ParsePacket(xml);

                    Status = 0;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch
            {
                Status = tcpClient == null ? 2 : 3;
            }

            if (tcpClient != null) tcpClient.Close();
            if (networkStream != null) networkStream.Close();
        }

        /// <summary>
        /// Reads exactly dataLen bytes in chunks of at most 4096, e.g. 10000 bytes arrive as 4096,
        /// 4096, 1808 or in smaller pieces. A zero-byte read means the peer closed early and
        /// throws, so a truncated payload is never returned.
        /// </summary>
        private static byte[] ReadPayload(NetworkStream stream, long dataLen)
        {
            using (var payload = new MemoryStream())
            {
                var chunk = new byte[4096];
                var remaining = dataLen;
                while (remaining > 0)
                {
                    // The cast to int is safe because the count is capped at the chunk length.
                    var bytesReceived = stream.Read(chunk, 0, (int) Math.Min(chunk.Length, remaining));
                    if (bytesReceived == 0) throw new Exception();
                    payload.Write(chunk, 0, bytesReceived);
                    remaining -= bytesReceived;
                }

                return payload.ToArray();
            }
        }

        /// <summary>
        /// Returns an empty list for unparsable XML or a missing NetState root. A node missing an
        /// attribute or with a non-numeric pid is skipped alone, and entries with an empty image
        /// are dropped.
        /// </summary>
        private List<NetStatusInfo> ParsePacket(string xml)
        {
            var ret = new List<NetStatusInfo>();
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);

                var root = doc.SelectSingleNode("NetState");
                if (root.ChildNodes != null)
                    foreach (XmlNode node in root)
                        try
                        {
                            var info = new NetStatusInfo
                            {
                                image = node.Attributes?["image"].Value,
                                pid = int.Parse(node.Attributes?["pid"].Value),
                                protocol = node.Attributes?["protocol"].Value,
                                local = node.Attributes?["local"].Value,
                                remote = node.Attributes?["remote"].Value,
                                state = node.Attributes?["state"].Value,
                                path = node.Attributes?["path"].Value
                            };
                            // Rows without an image name are not listed.
                            if (!string.IsNullOrEmpty(info.image))
                                ret.Add(info);
                        }
                        catch
                        {
                        }
            }
            catch
            {
            }

            return ret;
        }
    }
}
