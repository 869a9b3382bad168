using Common.DB;
using NSEC.Util;
using ServerCore.PO;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using HyperServer.PO;
using HyperServer.Service.Net;
using HyperServer.Service.Others;
using HyperServer.TCPServer.RequestHandler.Net.PO;
using HyperServer.UDPServer.HeartBeat;

namespace HyperServer.TCPServer.RequestHandler.Net
{
    static class NetHandler
    {
        public static ResponseInfo GetWebBanList(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            // Only the first row of the first table is read; an empty result throws here, since
            // nothing in this method catches it.
            DataRow row = NetDao.GetWebBanList(req.uid).Tables[0].Rows[0];

            // Each column is copied to the reply as one string, with no splitting or parsing here.
            string classnames = DBHelper.GetString(row["classname"]);
            string keywords = DBHelper.GetString(row["keywords"]);
            string livetimes = DBHelper.GetString(row["livetime"]);
            string type = DBHelper.GetString(row["blackorwhite"]);

            XmlDocument responseXml = new XmlDocument();
            XmlElement root = responseXml.CreateElement("webBanListDto");
            responseXml.AppendChild(root);

            XmlElement ele = responseXml.CreateElement("classNames");
            ele.InnerText = classnames;
            root.AppendChild(ele);

            XmlElement ele2 = responseXml.CreateElement("keywords");
            ele2.InnerText = keywords;
            root.AppendChild(ele2);

            XmlElement ele3 = responseXml.CreateElement("liveTime");
            ele3.InnerText = livetimes;
            root.AppendChild(ele3);

            XmlElement ele4 = responseXml.CreateElement("type");
            ele4.InnerText = type;
            root.AppendChild(ele4);

            // InnerXml carries no XML declaration, so the reply is the bare root element encoded
            // as UTF-8.
            response.stream = new MemoryStream(Encoding.UTF8.GetBytes(responseXml.InnerXml));
            response.error = TSError.TS_ERROR_SUCCESS;

            return response;
        }

        /// <summary>
        /// 整体网络流量统计
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GlobalTraffic(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            XmlDocument respXml = new XmlDocument();
            XmlElement root = respXml.CreateElement("response");
            // Both figures are whatever NetTraffic holds for its last five-second window, not
            // running totals.
            root.SetAttribute("up", NetTraffic.GetInstance().GetSendPacketSizeIn5Sec().ToString());
            root.SetAttribute("down", NetTraffic.GetInstance().GetRecvPacketSizeIn5Sec().ToString());
            respXml.AppendChild(root);

            response.stream = new MemoryStream(Encoding.UTF8.GetBytes(respXml.InnerXml));
            response.error = TSError.TS_ERROR_SUCCESS;

            return response;
        }

        /// <summary>
        /// 推送转发指令
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo PushForwardCMD(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            XmlDocument requestXml = new XmlDocument();
            // Parsing runs outside any try, so a malformed body throws to the caller instead of
            // setting an error code.
            requestXml.Load(req.body);

            // A missing ForwardCMD root gives null here, and the GetAttribute call after it
            // throws.
            XmlElement forwardECelment = (XmlElement)requestXml.SelectSingleNode("ForwardCMD");
            string uid = forwardECelment.GetAttribute("uid");
            string cmd = forwardECelment.GetAttribute("cmd");
            string payload = forwardECelment.GetAttribute("para");

            // The session is used without a null check, so an unknown uid throws when
            // session.bHBEX is read.
            ClientSession session = ClientSessionPool.GetInstance().GetSession(uid);

            XmlDocument respXml = new XmlDocument();

            // A UDP-heartbeat client expects the PushMsg wrapped in an HBEX element whose CMD
            // attribute carries the numeric PUSH_MSG value; other clients get PushMsg as the root.
            if (session.bHBEX) //说明此上线机器当前为udp方式,在线
            {
                XmlElement rootHBEX = respXml.CreateElement("HBEX");
                respXml.AppendChild(rootHBEX);
                rootHBEX.SetAttribute("CMD", ((int)HBEXCMD.PUSH_MSG).ToString());

                XmlElement rootEX = respXml.CreateElement("PushMsg");
                rootHBEX.AppendChild(rootEX);
                rootEX.SetAttribute("cmd", cmd);
                rootEX.SetAttribute("para", payload);
            }
            else
            {
                XmlElement rootEX = respXml.CreateElement("PushMsg");
                respXml.AppendChild(rootEX);
                rootEX.SetAttribute("cmd", cmd);
                rootEX.SetAttribute("para", payload);
            }

            try
            {
                string responseString = respXml.InnerXml;
                // The XML is Base64-encoded with Base64Ex before sending, so the client has to
                // decode it before parsing.
                responseString = Base64Ex.Base64EncodeExUTF8(responseString);

                // The same datagram goes out three times because UDP can drop packets; the
                // receiver may see up to three copies.
                UDPState.sock.SendTo(Encoding.UTF8.GetBytes(responseString), session.remotePoint);
                UDPState.sock.SendTo(Encoding.UTF8.GetBytes(responseString), session.remotePoint);
                UDPState.sock.SendTo(Encoding.UTF8.GetBytes(responseString), session.remotePoint);
                // The error code is set only when all three sends succeed; a send failure is
                // swallowed and the response keeps its default error.
                response.error = TSError.TS_ERROR_SUCCESS;
            }
            catch { }

            return response;
        }

        /// <summary>
        /// 获取整体网络流量的topN列表
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetTOPNetTraffic(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            //按总流量降序排序连接
            List<ClientSession> lstSession = ClientSessionPool.GetInstance().GetSessions().OrderByDescending(
                s =>
                {
                    return s.totalRecvSize + s.totalSendSize;
                }).ToList();

            XmlDocument respXml = new XmlDocument();
            XmlElement root = respXml.CreateElement("netTrafficDtoes");
            respXml.AppendChild(root);

            // The whole list is returned, not cut to N entries; only sessions whose activeStatus
            // is 1 are written.
            foreach (ClientSession session in lstSession)
            {
                if (session.activeStatus == 1)
                {
                    XmlElement ele = respXml.CreateElement("netTrafficDto");
                    ele.SetAttribute("uid", session.uid);
                    ele.SetAttribute("ip", session.ip);
                    // down and up are the current recvSize and sendSize; totalDown and totalUp are
                    // the cumulative counts.
                    ele.SetAttribute("down", session.recvSize.ToString());
                    ele.SetAttribute("up", session.sendSize.ToString());
                    ele.SetAttribute("totalDown", session.totalRecvSize.ToString());
                    ele.SetAttribute("totalUp", session.totalSendSize.ToString());
                    root.AppendChild(ele);
                }
            }

            response.stream = new MemoryStream(Encoding.UTF8.GetBytes(respXml.InnerXml));
            response.error = TSError.TS_ERROR_SUCCESS;

            return response;
        }

        /// <summary>
        /// 获取客户端上下行网络流量
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetUserNetTraffic(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            try
            {
                // An unknown uid or a null session field throws inside the try, and the response
                // then goes back with no stream and its default error.
                ClientSession session = ClientSessionPool.GetInstance().GetSession(req.uid);

                XmlDocument respXml = new XmlDocument();
                XmlElement ele = respXml.CreateElement("netTrafficDto");
                ele.SetAttribute("uid", session.uid);
                ele.SetAttribute("ip", session.ip);
                ele.SetAttribute("down", session.recvSize.ToString());
                ele.SetAttribute("up", session.sendSize.ToString());
                ele.SetAttribute("totalDown", session.totalRecvSize.ToString());
                ele.SetAttribute("totalUp", session.totalSendSize.ToString());
                respXml.AppendChild(ele);

                response.stream = new MemoryStream(Encoding.UTF8.GetBytes(respXml.InnerXml));
                response.error = TSError.TS_ERROR_SUCCESS;
            }
            catch { }

            return response;
        }

        /// <summary>
        /// 上报网络连接信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo ReportNetState(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            try
            {
                XmlDocument reqXml = new XmlDocument();
                // A parse failure lands in the outer catch and sets TS_ERROR_EXCEPTION.
                reqXml.Load(req.body);

                XmlElement root = reqXml.DocumentElement;
                List<NetState> lstNetStates = new List<NetState>();
                foreach (XmlNode nd in root.ChildNodes)
                {
                    // A child that is not an element, or whose pid is not an integer, is skipped
                    // alone, so one bad entry does not drop the whole report.
                    try
                    {
                        NetState state = new NetState
                        {
                            process = ((XmlElement)nd).GetAttribute("image"),
                            pid = int.Parse(((XmlElement)nd).GetAttribute("pid")),
                            protocol = ((XmlElement)nd).GetAttribute("protocol"),
                            local = ((XmlElement)nd).GetAttribute("local"),
                            remote = ((XmlElement)nd).GetAttribute("remote"),
                            state = ((XmlElement)nd).GetAttribute("state"),
                            path = ((XmlElement)nd).GetAttribute("path")
                        };
                        lstNetStates.Add(state);
                    }
                    catch { }
                }

                // An empty list is still passed to SaveNetState, so whether that counts as success
                // depends on NetDao.
                response.error = NetDao.SaveNetState(req.uid, lstNetStates) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE;
            }
            catch
            {
                response.error = TSError.TS_ERROR_EXCEPTION;
            }

            return response;
        }
    }
}
