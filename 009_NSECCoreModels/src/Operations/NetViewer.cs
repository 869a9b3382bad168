using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Common;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// What was launched for a computer, so a second request can reuse a running viewer.
    /// </summary>
    internal class ViewerInfo
    {
        public string uid;
        public int pid;
        public string ip;
        public int port;
    }

    public class VNC
    {
        /// <summary>
        /// Keyed by uid; entries are overwritten on relaunch and never removed.
        /// </summary>
        private static readonly Hashtable viewers = new Hashtable();

        /// <summary>
        /// Returns true if a viewer for this uid is still running or a new one was started. A
        /// stored pid only counts when a process named nvnviewer still has that id, since a dead
        /// viewer's pid may be reused.
        /// </summary>
        public static bool StartVNCViewer(string uid)
        {
            var ret = false;
            try
            {
                var vInfo = viewers[uid] as ViewerInfo;
                if (vInfo != null)
                {
                    var procs = Process.GetProcessesByName("nvnviewer");
                    foreach (var p in procs)
                    {
                        if (p.Id == vInfo.pid)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            if (!ret)
                try
                {
                    // A port of 0 means the agent did not report a port or the request failed.
                    var port = SendStartVNCRequest(uid);
                    if (port != 0)
                    {
                        // Gives the agent time to bring up its listener before the viewer
                        // connects.
                        Thread.Sleep(3000);

                        var term = TerminalPool.GetInstance().GetComputer(uid);
                        var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        var exePath = $"{dir}\\nvnviewer.exe";
                        var vp = new Process
                        {
                            StartInfo = {FileName = exePath, Arguments = string.Format("{0}::{1}", term.ip, port)}
                        };
                        vp.Start();
                        ret = true;
                        var viewer = new ViewerInfo
                        {
                            uid = uid,
                            pid = vp.Id,
                            ip = term.ip,
                            port = port
                        };
                        viewers[uid] = viewer;
                    }
                    else
                    {
                        Logger.Log(LOG_LEVEL.ERROR, "VNC!SendStartVNCRequest port == 0.");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "VNC!Start VNC Exception." + e.Message);
                }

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
        /// Sends command 19 and reads the reply XML's VNC element port attribute; any failure,
        /// including a missing element or non-numeric port, returns 0.
        /// </summary>
        private static int SendStartVNCRequest(string uid)
        {
            var port = 0; //not found
            var tcpClient = new TcpClient();
            NetworkStream networkStream = null;
            try
            {
                ConnectEx.Connect(ref tcpClient, uid, PortType.ServerPort);
                var cmdData = SocketHelper.BuildPacketHeader(Command.CMD_STARTVNCSERVER, 0);
                networkStream = tcpClient.GetStream();
                networkStream.Write(cmdData, 0, cmdData.Length);

                // Only a 1 second wait for the reply, shorter than the other requests.
                tcpClient.ReceiveTimeout = 1000; //set timeout
                var cmd = new COMMAND();
                var cmdSz = Marshal.SizeOf(cmd);
                var cmdBuf = new byte[cmdSz];
                SocketHelper.StreamRead(networkStream, ref cmdBuf, cmdSz);
                var unnamedBufPtr = Marshal.AllocHGlobal(cmdSz);
                Marshal.Copy(cmdBuf, 0, unnamedBufPtr, cmdSz);
                var responseHeader = (COMMAND) Marshal.PtrToStructure(unnamedBufPtr, cmd.GetType());
                Marshal.FreeHGlobal(unnamedBufPtr);

                var receivedBytes = ReadPayload(networkStream, responseHeader.dataLen);

                var info = Encoding.UTF8.GetString(receivedBytes, 0, receivedBytes.Length);
                var doc = new XmlDocument();
                doc.LoadXml(info);
                port = int.Parse(((XmlElement) doc.SelectSingleNode("VNC")).GetAttribute("port"));
            }
            catch
            {
            }

            if (tcpClient != null) tcpClient.Close();
            if (networkStream != null) networkStream.Close();

            return port;
        }
    }
}
