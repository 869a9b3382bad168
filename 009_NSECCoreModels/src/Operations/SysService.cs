/*
 * Fetches service data from a client machine reached by uid over TCP, and sends it service
 * commands the same way. Both network methods connect through ConnectEx and send a header built by
 * SocketHelper, plus an XML body for commands. They then read a fixed-size COMMAND reply header
 * whose dataLen gives the payload size, and read that many bytes. A payload that does not start
 * with '<' is Base64-decoded, and the XML is loaded into a DataSet whose first table is returned.
 * GetStartUpType builds Base64 request text for a service name and operation. A failure at any
 * step yields an empty DataTable instead of an exception.
 */
using System;
using System.Text;
using NSEC.Core.Util;
using NSEC.Core.PO;
using System.Net.Sockets;
using System.Data;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using NSEC.Util;
using Microsoft.Win32;
using NSEC.Common;
using MySql.Data.MySqlClient;

namespace NSEC.Core.Models.Operations
{
    public class SysService
    {
        /// <summary>
        /// 根据uid查询服务
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static DataTable GetSysServiceDetails(string uid)
        {
            // Stays empty and is returned as-is after a connection failure, a short read,
            // unparsable XML or a reply with no tables.
            DataTable result = new DataTable();
            TcpClient client = null;
            NetworkStream stream = null;
            try
            {
                // A null client skips the exchange entirely and leaves the empty result.
                client = ConnectEx.Connect(uid, PortType.ServerPort,-1, true);
                if (client != null)
                {          
                    // The query carries no body, so the header declares a length of zero.
                    var header = SocketHelper.BuildPacketHeader(Command.CMD_WINSERVICES, 0);
                    stream = client.GetStream();
                    stream.Write(header, 0, header.Length);

                    COMMAND cmd = new COMMAND();
                    // Reads exactly the struct's marshalled size, then copies the bytes into
                    // unmanaged memory so PtrToStructure can lay them out as a COMMAND.
                    int size = Marshal.SizeOf(cmd);
                    byte[] data = new byte[size];
                    SocketHelper.StreamRead(stream, ref data, size);
                    IntPtr ptr = Marshal.AllocHGlobal(size);
                    Marshal.Copy(data, 0, ptr, size);
                    cmd = (COMMAND)Marshal.PtrToStructure(ptr, cmd.GetType());
                    Marshal.FreeHGlobal(ptr);

                    byte[] dataBuf;
                    byte[] chunk = new byte[4096];
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        int dataReceived = 0;
                        // Reads the payload in pieces of at most 4096 bytes and never past
                        // dataLen; for a dataLen of 10000 the requests are 4096, 4096 and 1808.
                        // Read may return fewer bytes than requested, and the loop simply
                        // continues.
                        while (dataReceived < cmd.dataLen)
                        {
                            int chuckSize = 4096;
                            if (cmd.dataLen - dataReceived < 4096)
                            {
                                chuckSize = (int)(cmd.dataLen - dataReceived);
                            }
                            int received = stream.Read(chunk, 0, chuckSize);
                            // Zero bytes means the peer closed before sending dataLen bytes; the
                            // throw lands in the outer catch.
                            if (received == 0)
                            {
                                throw new Exception();
                            }
                            buffer.Write(chunk, 0, received);
                            dataReceived += received;
                        }
                        dataBuf = buffer.ToArray();
                    }

                    string strXml = Encoding.UTF8.GetString(dataBuf);
                        if (!String.IsNullOrEmpty(strXml))
                        {
                            // A payload that does not begin with '<' is taken as Base64 text and
                            // decoded before parsing.
                            if (strXml[0] != '<')
                            {
                                strXml = Base64Ex.Base64DecodeExUTF8(strXml);
                            }

                            XmlDocument doc = new XmlDocument();
                            // With no resolver, external entities and DTDs referenced by the reply
                            // are not fetched.
                            doc.XmlResolver = null;
                            try
                            {
                                doc.LoadXml(strXml);

                                XmlNodeReader reader = new XmlNodeReader(doc);
                                DataSet ds = new DataSet();
                                ds.ReadXml(reader);
                                reader.Close();
                                // Only the first table the DataSet infers is returned; a document
                                // that yields none throws here, and the inner catch swallows it.
                                result = ds.Tables[0];
                            }
                            catch  {}
                            
                            
                        }
                }
            }
            catch {  }
            // Closing happens after the catch, so it runs whether the exchange succeeded or
            // failed.
            if (stream != null)
            {
                stream.Close();
            }

            if (client != null)
            {
                client.Close();
            }
            return result;
        }


        /// <summary>
        /// 获取服务单（服务）
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetStartUpType(string name, int type)
        {

            // Produces a single request element with name and operation attributes and no XML
            // declaration, then Base64-encodes its text.
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("request");
            doc.AppendChild(node);
            node.SetAttribute("name", name);
            node.SetAttribute("operation", type.ToString());

            return Base64Ex.Base64EncodeExUTF8(doc.InnerXml);
        }

        public static DataTable SendServiceCmd(string uid, string strxml) 
        {
            DataTable result = new DataTable();
            TcpClient client = null;
            NetworkStream stream = null;
            try
            {
                client = ConnectEx.Connect(uid, PortType.ServerPort, -1, true);
                if (client != null)
                {
                    // The header length is the UTF-8 byte count, not the character count, so a
                    // string with multibyte characters declares more bytes than it has characters.
                    var header = SocketHelper.BuildPacketHeader(Command.CMD_OPERWINSERVICE, (uint)Encoding.UTF8.GetBytes(strxml).Length);
                    stream = client.GetStream();
                    stream.Write(header, 0, header.Length);
                    // Set before the body is sent, so each reply read below waits at most 30
                    // seconds.
                    client.ReceiveTimeout = 30000;
                    // The body is encoded again here; its length matches the header because the
                    // same string and encoding are used.
                    stream.Write(Encoding.UTF8.GetBytes(strxml), 0, Encoding.UTF8.GetBytes(strxml).Length);
                   
                    COMMAND cmd = new COMMAND();
                    int size = Marshal.SizeOf(cmd);
                    byte[] data = new byte[size];
                    SocketHelper.StreamRead(stream, ref data, size);
                    IntPtr ptr = Marshal.AllocHGlobal(size);
                    Marshal.Copy(data, 0, ptr, size);
                    cmd = (COMMAND)Marshal.PtrToStructure(ptr, cmd.GetType());
                    Marshal.FreeHGlobal(ptr);

                    byte[] dataBuf;
                    byte[] chunk = new byte[4096];
                    using (MemoryStream buffer = new MemoryStream())
                    {
                        int dataReceived = 0;
                        while (dataReceived < cmd.dataLen)
                        {
                            int chuckSize = 4096;
                            if (cmd.dataLen - dataReceived < 4096)
                            {
                                chuckSize = (int)(cmd.dataLen - dataReceived);
                            }
                            int received = stream.Read(chunk, 0, chuckSize);
                            if (received == 0)
                            {
                                throw new Exception();
                            }

                            buffer.Write(chunk, 0, received);
                            dataReceived += received;
                        }
                        dataBuf = buffer.ToArray();
                    }

                    string strXml = Encoding.UTF8.GetString(dataBuf);
                        if (!String.IsNullOrEmpty(strXml))
                        {
                            if (strXml[0] != '<')
                            {
                                strXml = Base64Ex.Base64DecodeExUTF8(strXml);
                            }

                            XmlDocument doc = new XmlDocument();
                            doc.XmlResolver = null;
                            try
                            {
                                doc.LoadXml(strXml);

                                XmlNodeReader reader = new XmlNodeReader(doc);
                                DataSet ds = new DataSet();
                                ds.ReadXml(reader);
                                reader.Close();
                                result = ds.Tables[0];
                            }
                            catch { }
                        }
                }
            }
            catch (Exception ex) {
                Logger.Log(LOG_LEVEL.ERROR, "SEND_SERVICE!!" + ex.Message);
            }
            if (stream != null)
            {
                stream.Close();
            }

            if (client != null)
            {
                client.Close();
            }
            return result;
        }
    }
}
