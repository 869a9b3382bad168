using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Common;

namespace NSEC.Core.Models.Operations
{
    public class ProcessInfo
    {
        public string cpu { get; set; }
        public string des { get; set; }
        public string path { get; set; }
        public int pid { get; set; }
        public string procName { get; set; }

        public string userName { get; set; }
        public double workingset { get; set; }
    }

    public class TaskMgr
    {
        /// <summary>
        /// Same codes as NetStatus: 1 initial, 0 after a good poll, 2 no client, 3 exchange failed.
        /// </summary>
        public int Status = 1;
        private readonly string uid;

        private List<ProcessInfo> lstProcInfo = new List<ProcessInfo>();
        private uint killPid;
        private Thread thread;

        public TaskMgr(string uid)
        {
            this.uid = uid;
            // thread is always null in a fresh instance, so every TaskMgr starts its own
            // background poller.
            if (thread == null)
            {
                closing = false;
                thread = new Thread(UpdateThread)
                {
                    IsBackground = true
                };
                thread.Start();
            }
        }

        public List<ProcessInfo> GetProcessList()
        {
            return lstProcInfo;
        }

        /// <summary>
        /// Only stores the pid; the next poll carries it in the request header once.
        /// </summary>
        public void KillProcess(uint pid)
        {
            killPid = pid;
        }

        public void Close()
        {
            closing = true;
        }

        public bool GetClosing()
        {
            return closing;
        }

        private bool closing { get; set; }

        /// <summary>
        /// Polls the process list once a second on one connection until Close; the first exception
        /// stops polling for good.
        /// </summary>
        private void UpdateThread()
        {
            TcpClient tcpClient = null;
            NetworkStream networkStream = null;

            try
            {
                tcpClient = ConnectEx.Connect(uid, PortType.ServerPort);
                while (!closing)
                {
                    // killPid travels in the header's second field; 0 means nothing to kill.
                    var cmdData = SocketHelper.BuildPacketHeader(Command.CMD_TASKMGR, killPid);
                    killPid = 0;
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

                    var xml = Encoding.UTF8.GetString(receivedBytes, 0, receivedBytes.Length);
                    if (xml[0] != '<') xml = Base64Ex.Base64DecodeExUTF8(xml);
                    lstProcInfo = ParsePacket(xml);
                    Status = 0;
                    Thread.Sleep(1000);
                }
            }
            catch
            {
                Status = tcpClient == null ? 2 : 3;
            }
            finally
            {
                // Clearing thread lets the instance show it has no live poller; the connection is
                // closed whatever way the loop ended.
                thread = null;
                if (tcpClient != null) tcpClient.Close();
                if (networkStream != null) networkStream.Close();
            }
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
        /// Empty list on bad XML or a missing ProcList root. A node with a missing required
        /// attribute or a non-numeric pid or memory is skipped; des and path may be absent.
        /// </summary>
        private List<ProcessInfo> ParsePacket(string xml)
        {
            var ret = new List<ProcessInfo>();
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);

                var root = doc.SelectSingleNode("ProcList");
                if (root.ChildNodes != null)
                    foreach (XmlNode node in root)
                        try
                        {
                            var info = new ProcessInfo
                            {
                                procName = node.Attributes?["image"].Value,
                                pid = int.Parse(node.Attributes?["pid"].Value),
                                userName = node.Attributes?["user"].Value,
                                des = EmptyString(node.Attributes?["des"]),
                                path = EmptyString(node.Attributes?["path"]),
                                workingset = Convert.ToDouble(node.Attributes?["memory"].Value),
                                cpu = node.Attributes?["cpu"].Value.PadLeft(2, '0')
                            };
                            if (!string.IsNullOrEmpty(info.procName))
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

        /// <summary>
        /// Turns a missing attribute into an empty string instead of throwing.
        /// </summary>
        private string EmptyString(XmlNode node)
        {
            if (node == null)
            {
                return "";
            }
            else
            {
                return node.Value;
            }
        }
    }
}
