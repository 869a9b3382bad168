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
    /// <summary>
    /// image holds "0" for a disk share and "1" for anything else; type holds the display label.
    /// </summary>
    public class ShareResInfo
    {
        public string image { get; set; }
        public string name { get; set; }

        public string type { get; set; }
    }

    public class SharedRes
    {
        private readonly string uid;

        public SharedRes(string uid)
        {
            this.uid = uid;
        }

        /// <summary>
        /// Parses a SharedRes document into rows. Malformed XML or a missing root gives an empty
        /// list; a node lacking name or type is skipped.
        /// </summary>
        public static List<ShareResInfo> GetSharedResInfo(string xml)
        {
            var ret = new List<ShareResInfo>();
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);

                var root = doc.SelectSingleNode("SharedRes");
                if (root != null)
                {
                    foreach (XmlNode node in root)
                    {
                        try
                        {
                            var info = new ShareResInfo();
                            info.name = node.Attributes["name"].Value;
                            // Any type other than "disk" is shown as a printer.
                            if (node.Attributes["type"].Value.Equals("disk"))
                            {
                                info.image = "0";
                                info.type = "目录";
                            }
                            else
                            {
                                info.image = "1";
                                info.type = "打印机";
                            }

                            ret.Add(info);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Sends command 17 and returns the raw (Base64-decoded if needed) XML through xml. False
        /// means no connection or a failed exchange, and xml may then hold a partial result.
        /// </summary>
        public bool EnumSharedRes(out string xml)
        {
            var ret = false;
            xml = "";
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;

            try
            {
                tcpClient = ConnectEx.Connect(uid, PortType.ServerPort);
                if (tcpClient != null)
                {
                    var cmdData = SocketHelper.BuildPacketHeader(Command.CMD_ENUMSHARED, 0);
                    networkStream = tcpClient.GetStream();
                    networkStream.Write(cmdData, 0, cmdData.Length);
                    tcpClient.ReceiveTimeout = 3000;

                    var cmd = new COMMAND();
                    var cmdSz = Marshal.SizeOf(cmd);
                    var cmdBuf = new byte[cmdSz];
                    SocketHelper.StreamRead(networkStream, ref cmdBuf, cmdSz);
                    var unnamedBufPtr = Marshal.AllocHGlobal(cmdSz);
                    Marshal.Copy(cmdBuf, 0, unnamedBufPtr, cmdSz);
                    var responseHeader = (COMMAND) Marshal.PtrToStructure(unnamedBufPtr, cmd.GetType());
                    Marshal.FreeHGlobal(unnamedBufPtr);

                    var receivedBytes = ReadPayload(networkStream, responseHeader.dataLen);

                    xml = Encoding.UTF8.GetString(receivedBytes);
                    // Same Base64 fallback as the other replies; an empty payload throws on xml[0]
                    // and returns false.
                    if (xml[0] != '<') xml = Base64Ex.Base64DecodeExUTF8(xml);
                    ret = true;
                }
            }
            catch
            {
            }

            if (networkStream != null) networkStream.Close();
            if (tcpClient != null) tcpClient.Close();

            return ret;
        }

        private static byte[] ReadPayload(NetworkStream stream, long dataLen)
        {
            using (var payload = new MemoryStream())
            {
                var chunk = new byte[4096];
                var remaining = dataLen;
                while (remaining > 0)
                {
                    var bytesReceived = stream.Read(chunk, 0, (int) Math.Min(chunk.Length, remaining));
                    if (bytesReceived == 0) throw new Exception();
                    payload.Write(chunk, 0, bytesReceived);
                    remaining -= bytesReceived;
                }

                return payload.ToArray();
            }
        }

        /// <summary>
        /// Sends command 18 with the share name as Base64-encoded XML. True only means the request
        /// was written; no reply is read, so the agent's result is not known here.
        /// </summary>
        public bool DeleteSharedRes(string name)
        {
            var doc = new XmlDocument();
            var root = doc.CreateElement("SharedRes");
            root.SetAttribute("name", name);
            doc.AppendChild(root);

            var ret = false;
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;

            try
            {
                tcpClient = ConnectEx.Connect(uid, PortType.ServerPort);
                if (tcpClient != null)
                {
                    var xml = doc.InnerXml;
                    xml = Base64Ex.Base64EncodeExUTF8(xml);
                    var data = Encoding.UTF8.GetBytes(xml);
                    // The header carries the byte length of the encoded body, which follows it
                    // directly on the stream.
                    var cmdData = SocketHelper.BuildPacketHeader(Command.CMD_DELETESHARED, (uint) data.Length);
                    networkStream = tcpClient.GetStream();
                    networkStream.Write(cmdData, 0, cmdData.Length);
                    networkStream.Write(data, 0, data.Length);
                    ret = true;
                }
            }
            catch
            {
            }

            if (networkStream != null) networkStream.Close();
            if (tcpClient != null) tcpClient.Close();

            return ret;
        }
    }
}
