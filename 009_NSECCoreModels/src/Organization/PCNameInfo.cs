/*
 * Fetches an XML reply from a terminal-side service over TCP. Each public call opens a connection
 * for the given uid and writes a packet header followed by the UTF-8 request body. It then reads a
 * fixed-size COMMAND header, whose dataLen gives the reply length, and reads and decodes that many
 * bytes. GetXml uses the server port and Base64-decodes replies that do not start with '<'.
 * GetXmlByAgent uses the agent port and returns the text as received. CheckNameRule is a separate
 * character test.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Runtime.InteropServices;
using NSEC.Core.PO;
using System.Text.RegularExpressions;
using NSEC.Util;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Organization
{
    /// <summary>
    /// 获取终端机备注名
    /// </summary>
    public class PCNameInfo
    {
        /// <summary>
        /// Returns the reply text, or an empty string when connecting, sending or reading fails;
        /// failures are logged, not thrown. desmap is only assigned after both reads complete, so a
        /// reply cut short also yields an empty result.
        /// </summary>
        public static string GetXml(short cmd, string uid, string reqxml)
        {
            var desmap = string.Empty;
            TcpClient tcpclient = null;
            NetworkStream ns = null;
            try
            {
                tcpclient = ConnectEx.Connect(uid, PortType.ServerPort, -1, true);
                //指定接收超时值，此处设置时间为3秒。
                tcpclient.ReceiveTimeout = 3000;

                // The header carries the body length in UTF-8 bytes, not characters, so a request
                // with multibyte text such as Chinese names still matches the bytes written below.
                var buffer = Core.Util.SocketHelper.BuildPacketHeader(cmd, (uint)Encoding.UTF8.GetBytes(reqxml).Length);
                //发包并接收
                ns = tcpclient.GetStream();
                ns.Write(buffer, 0, buffer.Length); //send request
                ns.Write(Encoding.UTF8.GetBytes(reqxml), 0, Encoding.UTF8.GetBytes(reqxml).Length);

                var pack = new COMMAND();
                // The COMMAND header must be read in full, at its marshalled size, before its
                // dataLen can be used.
                int index = Marshal.SizeOf(pack);
                byte[] retBytes = ReadPayload(ns, index);

                // The header bytes are copied into unmanaged memory so PtrToStructure can lay them
                // out as COMMAND; the block is freed right after.
                var ptr = Marshal.AllocHGlobal(index);
                Marshal.Copy(retBytes, 0, ptr, index);
                var retPack = (COMMAND)Marshal.PtrToStructure(ptr, pack.GetType());
                Marshal.FreeHGlobal(ptr);
                var retByte = ReadPayload(ns, Convert.ToInt64(retPack.dataLen));

                desmap = Encoding.UTF8.GetString(retByte, 0, retByte.Length);
                // Replies not starting with '<' are taken as Base64 and decoded to UTF-8 text. An
                // empty reply makes desmap[0] throw, which is logged and leaves the empty string
                // as the result.
                if (desmap[0] != '<')
                {
                    desmap = Base64Ex.Base64DecodeExUTF8(desmap);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.Error, "COMPUTERNAME_GET_ERROR!!" + e.Message);
            }
            finally
            {
                if (tcpclient != null)
                    tcpclient.Close();
                if (ns != null)
                    ns.Close();
            }

            return desmap;
        }

        public static string GetXmlByAgent(short cmd, string uid, string reqxml)
        {
            var desmap = string.Empty;
            TcpClient tcpclient = null;
            NetworkStream ns = null;
            try
            {
                tcpclient = ConnectEx.Connect(uid, PortType.AgentPort, -1, true);
                //指定接收超时值，此处设置时间为3秒。
                tcpclient.ReceiveTimeout = 3000;

                var buffer = Core.Util.SocketHelper.BuildPacketHeader(cmd, (uint)Encoding.UTF8.GetBytes(reqxml).Length);
                //发包并接收
                ns = tcpclient.GetStream();
                ns.Write(buffer, 0, buffer.Length);
                ns.Write(Encoding.UTF8.GetBytes(reqxml), 0, Encoding.UTF8.GetBytes(reqxml).Length);

                var pack = new COMMAND();
                int index = Marshal.SizeOf(pack);
                byte[] retBytes = ReadPayload(ns, index);

                var ptr = Marshal.AllocHGlobal(index);
                Marshal.Copy(retBytes, 0, ptr, index);
                var retPack = (COMMAND)Marshal.PtrToStructure(ptr, pack.GetType());
                Marshal.FreeHGlobal(ptr);
                var retByte = ReadPayload(ns, Convert.ToInt64(retPack.dataLen));

                desmap = Encoding.UTF8.GetString(retByte, 0, retByte.Length);
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.Error, "COMPUTERNAME_GET_ERROR!!" + e.Message);
            }
            finally
            {
                if (tcpclient != null)
                    tcpclient.Close();
                if (ns != null)
                    ns.Close();
            }

            return desmap;
        }

        /// <summary>
        /// Reads exactly length bytes, looping because one Read may return fewer than asked; each
        /// pass asks for at most 8192, so 20000 bytes can arrive as 8192, 8192 and 3616. A Read
        /// returning 0 means the peer closed early and raises an exception, as does a Read waiting
        /// past the 3-second ReceiveTimeout; both reach the callers' catch.
        /// </summary>
        private static byte[] ReadPayload(NetworkStream ns, long length)
        {
            using (var received = new MemoryStream())
            {
                var chunk = new byte[8192];
                var remaining = length;
                while (remaining > 0)
                {
                    var each = ns.Read(chunk, 0, (int)Math.Min(chunk.Length, remaining));
                    if (each == 0)
                        throw new Exception();
                    received.Write(chunk, 0, each);
                    remaining -= each;
                }
                return received.ToArray();
            }
        }

        /// <summary>
        /// 检查备注名是否符合命名规则
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CheckNameRule(string value)
        {
            // Returns true when the value contains at least one of \ / : * ? " < > |, so true
            // means a listed character was found: "PC-01" gives false, "PC:01" gives true.
            var r = new Regex(@"[\\/:*?<>|""]");
            return r.IsMatch(value);
        }
    }
}
