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

namespace NSEC.Core.Models.Operations
{
    public class NSFTP
    {
        public const string URINSFTP = @"NSFTP:";
        public const string ABS = "Abs";
        public const string STR = "Str";
        private string uid;
        private TcpClient client = null;

        public NSFTP(string uid)
        {
            this.uid = uid;
        }
        #region 文件管理
        /// <summary>
        /// 查询客户机磁盘列表
        /// </summary>
        public List<NSFTP_DiskInfo> ListRoot()
        {
            List<NSFTP_DiskInfo> lstDisk = null;
            if (!RefreshTCPClient())
            {
                return null;
            }
            NetworkStream clientStream = client.GetStream();
            clientStream.ReadTimeout = 5000;
            try
            {
                string strUri = "" + URINSFTP + "//" + uid + "/" + ABS + "/";
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("NSFTPRequest");
                XmlElement cmdElem = doc.CreateElement("AddRequest");
                root.AppendChild(cmdElem);
                doc.AppendChild(root);
                root.SetAttribute("version", "1");
                root.SetAttribute("cmd", "1");
                root.SetAttribute("uri", strUri);
                // 已经XML文档转成字符串
                string strStream = doc.InnerXml;
                byte[] bufStream = System.Text.Encoding.UTF8.GetBytes(strStream);
                // 构造SUP协议包
                byte[] packet = SocketHelper.BuildPacketHeader((int)SUPMSGKTYPE.NSFTP, (uint)bufStream.Length);
                // 发送指令
                clientStream.Write(packet, 0, packet.Length);
                // 发送xml包
                clientStream.Write(System.Text.Encoding.UTF8.GetBytes(strStream), 0, System.Text.Encoding.UTF8.GetBytes(strStream).Length);
                // 获取通信协议头数据
                COMMAND cmdHeader = new COMMAND();
                int cmdSize = Marshal.SizeOf(cmdHeader);
                byte[] buffer = new byte[cmdSize];
                SocketHelper.StreamRead(clientStream, ref buffer, cmdSize);
                IntPtr pCmd = Marshal.AllocHGlobal(cmdSize);
                Marshal.Copy(buffer, 0, pCmd, cmdSize);
                cmdHeader = (COMMAND)Marshal.PtrToStructure(pCmd, cmdHeader.GetType());
                Marshal.FreeHGlobal(pCmd);
                // 获取消息主体
                byte[] recBuf = new byte[cmdHeader.dataLen];
                SocketHelper.StreamRead(clientStream, ref recBuf, (int)cmdHeader.dataLen);
                string strRec = System.Text.Encoding.UTF8.GetString(recBuf);
                XmlDocument docRec = new XmlDocument();
                docRec.LoadXml(strRec);
                XmlElement xmlRoot = (XmlElement)docRec.SelectSingleNode("NSFTPResponse");
                XmlElement xmlAck = (XmlElement)xmlRoot.SelectSingleNode("AddResponse");
                int nCmd = int.Parse(xmlRoot.GetAttribute("cmd"));
                int nError = int.Parse(xmlRoot.GetAttribute("error"));
                int nLen = int.Parse(xmlRoot.GetAttribute("len"));
                string uriClient = xmlRoot.GetAttribute("uri");
                if (nError == 10000)
                {
                    lstDisk = new List<NSFTP_DiskInfo>();
                    foreach (XmlNode node in xmlAck.ChildNodes)
                    {
                        NSFTP_DiskInfo diskInfo = new NSFTP_DiskInfo();
                        diskInfo.volume = ((XmlElement)node).GetAttribute("name");
                        diskInfo.type = ((XmlElement)node).GetAttribute("type");
                        diskInfo.fileSys = ((XmlElement)node).GetAttribute("sys");
                        diskInfo.lTotal = long.Parse(((XmlElement)node).GetAttribute("total"));
                        diskInfo.lFree = long.Parse(((XmlElement)node).GetAttribute("free"));
                        diskInfo.sysvol = int.Parse(((XmlElement)node).GetAttribute("sysvol"));
                        lstDisk.Add(diskInfo);
                    }
                }
            }
            catch
            {
                lstDisk = null;
            }
            clientStream.Close();
            return lstDisk;
        }
        /// <summary>
        /// 查询文件目录
        /// </summary>
        public List<NSFTP_FileInfo> ListDir(string strUri)
        {
            List<NSFTP_FileInfo> lstDir = null;
            if (!RefreshTCPClient())
            {
                return null;
            }
            NetworkStream clientStream = client.GetStream();
            clientStream.ReadTimeout = 5000;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("NSFTPRequest");
                XmlElement cmdElem = doc.CreateElement("AddRequest");
                root.AppendChild(cmdElem);
                doc.AppendChild(root);
                root.SetAttribute("version", "1");
                root.SetAttribute("cmd", "1");
                root.SetAttribute("uri", strUri);
                // 已经XML文档转成字符串
                string strStream = doc.InnerXml;
                byte[] bufStream = System.Text.Encoding.UTF8.GetBytes(strStream);
                // 构造SUP协议包
                byte[] packet = SocketHelper.BuildPacketHeader((int)SUPMSGKTYPE.NSFTP, (uint)bufStream.Length);
                // 发送指令
                clientStream.Write(packet, 0, packet.Length);
                // 发送xml包
                clientStream.Write(System.Text.Encoding.UTF8.GetBytes(strStream), 0, System.Text.Encoding.UTF8.GetBytes(strStream).Length);
                // 获取通信协议头数据
                COMMAND cmdHeader = new COMMAND();
                int cmdSize = Marshal.SizeOf(cmdHeader);
                byte[] buffer = new byte[cmdSize];
                SocketHelper.StreamRead(clientStream, ref buffer, cmdSize);
                IntPtr pCmd = Marshal.AllocHGlobal(cmdSize);
                Marshal.Copy(buffer, 0, pCmd, cmdSize);
                cmdHeader = (COMMAND)Marshal.PtrToStructure(pCmd, cmdHeader.GetType());
                Marshal.FreeHGlobal(pCmd);
                // 获取消息主体
                byte[] recBuf = new byte[cmdHeader.dataLen];
                SocketHelper.StreamRead(clientStream, ref recBuf, (int)cmdHeader.dataLen);
                string strRec = System.Text.Encoding.UTF8.GetString(recBuf);
                XmlDocument docRec = new XmlDocument();
                docRec.LoadXml(strRec);
                XmlElement xmlRoot = (XmlElement)docRec.SelectSingleNode("NSFTPResponse");
                XmlElement xmlAck = (XmlElement)xmlRoot.SelectSingleNode("AddResponse");
                int nCmd = int.Parse(xmlRoot.GetAttribute("cmd"));
                int nError = int.Parse(xmlRoot.GetAttribute("error"));
                int nLen = int.Parse(xmlRoot.GetAttribute("len"));
                string uriClient = xmlRoot.GetAttribute("uri");
                if (nError == 10000)
                {
                    lstDir = new List<NSFTP_FileInfo>();
                    foreach (XmlNode node in xmlAck.ChildNodes)
                    {
                        NSFTP_FileInfo fileInfo = new NSFTP_FileInfo();
                        fileInfo.path = ((XmlElement)node).GetAttribute("path");
                        fileInfo.bDir = ((XmlElement)node).GetAttribute("dir").Equals("1");
                        fileInfo.modTime = ((XmlElement)node).GetAttribute("modtime");
                        if (fileInfo.bDir == false)
                        {
                            fileInfo.fileSize = long.Parse(((XmlElement)node).GetAttribute("size"));
                        }
                        lstDir.Add(fileInfo);
                    }
                }
            }
            catch
            {
                lstDir = null;
            }
            clientStream.Close();
            return lstDir;
        }
        /// <summary>
        /// 删除已指定的文件或目录
        /// </summary>
        public bool DeleteFileOrDir(string strUri)
        {
            bool bRet = false;
            if (!RefreshTCPClient())
            {
                return false;
            }
            NetworkStream clientStream = client.GetStream();
            clientStream.ReadTimeout = 5000;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("NSFTPRequest");
                XmlElement cmdElem = doc.CreateElement("AddRequest");
                root.AppendChild(cmdElem);
                doc.AppendChild(root);
                root.SetAttribute("version", "1");
                root.SetAttribute("cmd", "2");
                root.SetAttribute("uri", strUri);
                // 已经XML文档转成字符串
                string strStream = doc.InnerXml;
                byte[] bufStream = System.Text.Encoding.UTF8.GetBytes(strStream);
                // 构造SUP协议包
                byte[] packet = SocketHelper.BuildPacketHeader((int)SUPMSGKTYPE.NSFTP, (uint)bufStream.Length);
                // 发送指令
                clientStream.Write(packet, 0, packet.Length);
                // 发送xml包
                clientStream.Write(System.Text.Encoding.UTF8.GetBytes(strStream), 0, System.Text.Encoding.UTF8.GetBytes(strStream).Length);
                // 获取通信协议头数据
                COMMAND cmdHeader = new COMMAND();
                int cmdSize = Marshal.SizeOf<COMMAND>(cmdHeader);
                byte[] buffer = new byte[cmdSize];
                SocketHelper.StreamRead(clientStream, ref buffer, cmdSize);
                IntPtr pCmd = Marshal.AllocHGlobal(cmdSize);
                Marshal.Copy(buffer, 0, pCmd, cmdSize);
                cmdHeader = (COMMAND)Marshal.PtrToStructure(pCmd, cmdHeader.GetType());
                Marshal.FreeHGlobal(pCmd);
                // 获取消息主体
                byte[] recBuf = new byte[cmdHeader.dataLen];
                SocketHelper.StreamRead(clientStream, ref recBuf, (int)cmdHeader.dataLen);
                string strRec = System.Text.Encoding.UTF8.GetString(recBuf);
                XmlDocument docRec = new XmlDocument();
                docRec.LoadXml(strRec);
                XmlElement xmlRoot = (XmlElement)docRec.SelectSingleNode("NSFTPResponse");
                int nError = int.Parse(xmlRoot.GetAttribute("error"));
                string uriClient = xmlRoot.GetAttribute("uri");
                if (nError == 10000)
                {
                    bRet = true;
                }
            }
            catch
            {
            }
            clientStream.Close();
            return bRet;
        }
        /// <summary>
        /// 取得指定文件的信息
        /// </summary>
        public NSFTP_FileDetail GetFileInfo(string strUri)
        {
            NSFTP_FileDetail fileDetail = null;
            if (!RefreshTCPClient())
            {
                return null;
            }
            NetworkStream clientStream = client.GetStream();
            clientStream.ReadTimeout = 5000;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("NSFTPRequest");
                XmlElement cmdElem = doc.CreateElement("AddRequest");
                root.AppendChild(cmdElem);
                doc.AppendChild(root);
                root.SetAttribute("version", "1");
                root.SetAttribute("cmd", "5");
                root.SetAttribute("uri", strUri);
                // 已经XML文档转成字符串
                string strStream = doc.InnerXml;
                byte[] bufStream = System.Text.Encoding.UTF8.GetBytes(strStream);
                // 构造SUP协议包
                byte[] packet = SocketHelper.BuildPacketHeader((int)SUPMSGKTYPE.NSFTP, (uint)bufStream.Length);
                // 发送指令
                clientStream.Write(packet, 0, packet.Length);
                // 发送xml包
                clientStream.Write(System.Text.Encoding.UTF8.GetBytes(strStream), 0, System.Text.Encoding.UTF8.GetBytes(strStream).Length);
                // 获取通信协议头数据
                COMMAND cmdHeader = new COMMAND();
                int cmdSize = Marshal.SizeOf<COMMAND>(cmdHeader);
                byte[] buffer = new byte[cmdSize];
                SocketHelper.StreamRead(clientStream, ref buffer, cmdSize);
                IntPtr pCmd = Marshal.AllocHGlobal(cmdSize);
                Marshal.Copy(buffer, 0, pCmd, cmdSize);
                cmdHeader = (COMMAND)Marshal.PtrToStructure(pCmd, cmdHeader.GetType());
                Marshal.FreeHGlobal(pCmd);
                // 获取消息主体
                byte[] recBuf = new byte[cmdHeader.dataLen];
                SocketHelper.StreamRead(clientStream, ref recBuf, (int)cmdHeader.dataLen);
                string strRec = System.Text.Encoding.UTF8.GetString(recBuf);
                XmlDocument docRec = new XmlDocument();
                docRec.LoadXml(strRec);
                XmlElement xmlRoot = (XmlElement)docRec.SelectSingleNode("NSFTPResponse");
                if (xmlRoot != null)
                {
                    XmlElement xmlAck = (XmlElement)xmlRoot.SelectSingleNode("AddResponse");
                    int nCmd = int.Parse(xmlRoot.GetAttribute("cmd"));
                    int nError = int.Parse(xmlRoot.GetAttribute("error"));
                    int nLen = int.Parse(xmlRoot.GetAttribute("len"));
                    string uriClient = xmlRoot.GetAttribute("uri");
                    if (nError == 10000 && xmlAck != null)
                    {
                        XmlNode xmlNode = xmlAck.ChildNodes[0];
                        {
                            fileDetail = new NSFTP_FileDetail();
                            fileDetail.size = long.Parse(((XmlElement)xmlNode).GetAttribute("size"));
                            fileDetail.modTime = Convert.ToDateTime(((XmlElement)xmlNode).GetAttribute("modTime"));
                            fileDetail.md5 = ((XmlElement)xmlNode).GetAttribute("md5");
                        }
                    }
                }
            }
            catch
            {
            }
            clientStream.Close();
            return fileDetail;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="uri">需下载的文件uri</param>
        /// <param name="dst">保存的本地路径</param>
        /// <param name="pos">开始下载位置</param>
        /// <param name="toDownload">下载数据长度</param>
        /// <param name="dlDelegate">下载代理</param>
        public long DownloadFile(string uri, string dst, long pos, long toDownload, DlDelegate dlDelegate)
        {
            long wLen = 0;
            if (!RefreshTCPClient())
            {
                return 0;
            }
            NetworkStream clientStream = client.GetStream();
            clientStream.ReadTimeout = 5000;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("NSFTPRequest");
                XmlElement cmdElem = doc.CreateElement("AddRequest");
                root.AppendChild(cmdElem);
                doc.AppendChild(root);
                root.SetAttribute("version", "1");
                root.SetAttribute("cmd", "3");
                root.SetAttribute("uri", uri);
                cmdElem.SetAttribute("pos", pos.ToString());
                // 已经XML文档转成字符串
                string strStream = doc.InnerXml;
                byte[] bufStream = System.Text.Encoding.UTF8.GetBytes(strStream);
                // 构造SUP协议包
                byte[] packet = SocketHelper.BuildPacketHeader((int)SUPMSGKTYPE.NSFTP, (uint)bufStream.Length);
                // 发送指令
                clientStream.Write(packet, 0, packet.Length);
                // 发送xml包
                clientStream.Write(System.Text.Encoding.UTF8.GetBytes(strStream), 0, System.Text.Encoding.UTF8.GetBytes(strStream).Length);
                // 获取通信协议头数据
                COMMAND cmdHeader = new COMMAND();
                int cmdSize = Marshal.SizeOf<COMMAND>(cmdHeader);
                byte[] buffer = new byte[cmdSize];
                SocketHelper.StreamRead(clientStream, ref buffer, cmdSize);
                IntPtr pCmd = Marshal.AllocHGlobal(cmdSize);
                Marshal.Copy(buffer, 0, pCmd, cmdSize);
                cmdHeader = (COMMAND)Marshal.PtrToStructure(pCmd, cmdHeader.GetType());
                Marshal.FreeHGlobal(pCmd);
                // 获取消息主体
                byte[] recBuf = new byte[cmdHeader.dataLen];
                SocketHelper.StreamRead(clientStream, ref recBuf, (int)cmdHeader.dataLen);
                string strRec = System.Text.Encoding.UTF8.GetString(recBuf);
                XmlDocument docRec = new XmlDocument();
                docRec.LoadXml(strRec);
                XmlElement xmlRoot = (XmlElement)docRec.SelectSingleNode("NSFTPResponse");
                if (xmlRoot != null)
                {
                    XmlElement xmlAck = (XmlElement)xmlRoot.SelectSingleNode("AddResponse");
                    int nCmd = int.Parse(xmlRoot.GetAttribute("cmd"));
                    int nError = int.Parse(xmlRoot.GetAttribute("error"));
                    if (nError == 10000)
                    {
                        FileStream reader = new FileStream(dst, FileMode.OpenOrCreate, FileAccess.Write);
                        reader.Seek(pos, SeekOrigin.Begin);
                        while (wLen < toDownload)
                        {
                            int size = 4096;
                            if (toDownload - wLen < 4096)
                            {
                                size = (int)(toDownload - wLen);
                            }
                            recBuf = new byte[size];
                            int len = clientStream.Read(recBuf, 0, size);
                            if (len == 0)
                            {
                                break;
                            }
                            wLen += len;
                            reader.Write(recBuf, 0, len);
                            if (dlDelegate != null && !dlDelegate(ref len))
                            {
                                break;
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch(Exception e)
            {
                Logger.Log(LOG_LEVEL.WARNING, "File_Download_Error!!" + e.Message);
            }
            clientStream.Close();
            return wLen;
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="uri">需上传到的位置uri</param>
        /// <param name="dst">本地文件的路径</param>
        /// <param name="pos">开始上传位置</param>
        /// <param name="toDownload">上传数据长度</param>
        /// <param name="dlDelegate">上传代理</param>
        public void UploadFile(string uri, string dst, long pos, long toDownload, DlDelegate dlDelegate)
        {
            if (!RefreshTCPClient())
            {
                return;
            }
            long wLen = 0;
            NetworkStream clientStream = client.GetStream();
            clientStream.ReadTimeout = 5000;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("NSFTPRequest");
                XmlElement cmdElem = doc.CreateElement("AddRequest");
                root.AppendChild(cmdElem);
                doc.AppendChild(root);
                root.SetAttribute("version", "1");
                root.SetAttribute("cmd", "4");
                root.SetAttribute("uri", uri);
                // 已经XML文档转成字符串
                string strStream = doc.InnerXml;
                byte[] bufStream = System.Text.Encoding.UTF8.GetBytes(strStream);
                // 构造SUP协议包
                byte[] packet = SocketHelper.BuildPacketHeader((int)SUPMSGKTYPE.NSFTP, (uint)bufStream.Length);
                // 发送指令
                clientStream.Write(packet, 0, packet.Length);
                // 发送xml包
                clientStream.Write(System.Text.Encoding.UTF8.GetBytes(strStream), 0, System.Text.Encoding.UTF8.GetBytes(strStream).Length);
                FileStream reader = new FileStream(dst, FileMode.Open, FileAccess.Read);
                reader.Seek(pos, SeekOrigin.Begin);
                while (wLen < toDownload)
                {
                    int size = 4096;
                    if (toDownload - wLen < 4096)
                    {
                        size = (int)(toDownload - wLen);
                    }
                    byte[] readBuf = new byte[size];
                    int readLen = reader.Read(readBuf, 0, size);
                    if (readLen == 0)
                    {
                        break;
                    }
                    wLen += readLen;
                    clientStream.Write(readBuf, 0, readLen);
                    if (dlDelegate != null && !dlDelegate(ref readLen))
                    {
                        break;
                    }
                }
                reader.Close();
                // 获取通信协议头数据
                COMMAND cmdHeader = new COMMAND();
                int cmdSize = Marshal.SizeOf<COMMAND>(cmdHeader);
                byte[] buffer = new byte[cmdSize];
                SocketHelper.StreamRead(clientStream, ref buffer, cmdSize);
                IntPtr pCmd = Marshal.AllocHGlobal(cmdSize);
                Marshal.Copy(buffer, 0, pCmd, cmdSize);
                cmdHeader = (COMMAND)Marshal.PtrToStructure(pCmd, cmdHeader.GetType());
                Marshal.FreeHGlobal(pCmd);
                // 获取消息主体
                byte[] recBuf = new byte[cmdHeader.dataLen];
                SocketHelper.StreamRead(clientStream, ref recBuf, (int)cmdHeader.dataLen);
                string strRec = System.Text.Encoding.UTF8.GetString(recBuf);
                XmlDocument docRec = new XmlDocument();
                docRec.LoadXml(strRec);
                XmlElement xmlRoot = (XmlElement)docRec.SelectSingleNode("NSFTPResponse");
                if (xmlRoot != null)
                {
                    XmlElement xmlAck = (XmlElement)xmlRoot.SelectSingleNode("AddResponse");
                    int nCmd = int.Parse(xmlRoot.GetAttribute("cmd"));
                    int nError = int.Parse(xmlRoot.GetAttribute("error"));
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.WARNING, "Update_File_Error!!" + e.Message);
            }
        }
        /// <summary>
        /// 初始化TCP连接
        /// </summary>
        private bool RefreshTCPClient()
        {
            if (client == null)
            {
                client = ConnectEx.Connect(uid, PortType.ServerPort, -1, true);
            }
            else
            {
                if (!client.Connected)
                {
                    client.Close();
                    client = ConnectEx.Connect(uid, PortType.ServerPort, -1, true);
                }
            }
            return client != null;
        }
        #endregion
    }
}
