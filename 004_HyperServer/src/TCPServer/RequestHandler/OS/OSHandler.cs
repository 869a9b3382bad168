/*
 * Serves requests from terminal agents. The read handlers look up data for the request's uid
 * through OSDao and turn one row into a small XML document. The report handlers parse an XML
 * request body into records and pass the list to OSDao for storage. Any reply that carries data is
 * the UTF-8 bytes of XmlDocument.InnerXml in a MemoryStream, set on ResponseInfo next to a TSError
 * code. The read handlers index the first row of the first table directly, so they need the query
 * to return a row. The three record handlers share one pattern: a child node that fails to parse
 * is dropped, while a wrong root or a failed save leaves the error code as constructed.
 */
using Common.DB;
using HyperServer.Service.Others;
using HyperServer.Service.Record;
using HyperServer.TCPServer.RequestHandler.OS.PO;
using HyperServer.PO;
using HyperServer.PO.Record;
using NSEC.Util;
using ServerCore;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using Common;

namespace HyperServer.TCPServer.RequestHandler.OS
{
    internal static class OSHandler
    {
        public static ResponseInfo GetAppBanList(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            // GetAppBanList must return at least one row: Rows[0] throws on an empty table, and
            // nothing in this method catches it, so the exception reaches the caller.
            DataSet ds = OSDao.GetAppBanList(req.uid);
            DataRow dr = ds.Tables[0].Rows[0];
            string appban = DBHelper.GetString(dr["appban"]);
            string livetime = DBHelper.GetString(dr["livetime"]);
            XmlDocument doc = new XmlDocument();
            XmlElement eleResult = doc.CreateElement("appBanDto");
            eleResult.SetAttribute("liveTime", livetime);
            // SetAttribute escapes markup, so the stored appban XML travels as an escaped
            // attribute value (for example < becomes &lt;). The client reads it back as a string
            // and must parse it again.
            eleResult.SetAttribute("xml", appban);
            eleResult.SetAttribute("uid", req.uid);
            doc.AppendChild(eleResult);
            resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }

        public static ResponseInfo GetGPolicyInfo(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            DataRow dr = OSDao.GetGPolicyInfo(req.uid).Tables[0].Rows[0];
            // ToString is used on the raw column here rather than DBHelper.GetString, so a DBNull
            // value becomes an empty string.
            string xml = dr["gpolicy"].ToString();
            XmlDocument doc = new XmlDocument();
            XmlElement eleResult = doc.CreateElement("gPolicyDto");
            doc.AppendChild(eleResult);
            XmlElement eleXml = doc.CreateElement("policyXml");
            eleResult.AppendChild(eleXml);
            // Setting InnerText escapes the policy XML, so it arrives as the text content of
            // policyXml rather than as child elements.
            eleXml.InnerText = xml;
            resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }

        public static ResponseInfo GetDevConInfo(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();

            // Chains straight into the first row, with the same one-row precondition as the other
            // read handlers. The policyxml text is then carried escaped inside the xml attribute.
            string xml = DBHelper.GetString(OSDao.GetDevConInfo(req.uid).Tables[0].Rows[0]["policyxml"]);

            XmlDocument doc = new XmlDocument();
            XmlElement eleResult = doc.CreateElement("devConDto");
            doc.AppendChild(eleResult);
            eleResult.SetAttribute("xml", xml);

            resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }

        public static ResponseInfo GetRegUSBInfo(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                // The body must be XML whose root element is named request and carries an id
                // attribute. Any other root makes eleReq null, and the resulting exception ends in
                // the catch below.
                doc.Load(req.body);
                XmlElement eleReq = doc.SelectSingleNode("request") as XmlElement;
                string id = eleReq.GetAttribute("id");
                bool found = false;
                DataSet ds = OSDao.GetRegUSBInfo(id);
                // When several rows match the id, only the first is used.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // 有结果
                    DataRow dr = ds.Tables[0].Rows[0];
                    string usb_id = DBHelper.GetString(dr["usb_id"]);
                    // Convert.ToDateTime throws on a DBNull value, which also ends in the catch.
                    // The format string gives a zero-padded, 24-hour timestamp down to seconds.
                    string last_date = Convert.ToDateTime(dr["last_date"]).ToString("yyyy-MM-dd HH:mm:ss");
                    string remark = DBHelper.GetString(dr["remark"]);
                    XmlDocument doc2 = new XmlDocument();
                    XmlElement eleResult = doc2.CreateElement("regedUDiskDto");
                    eleResult.SetAttribute("id", usb_id);
                    eleResult.SetAttribute("lastusedate", last_date);
                    eleResult.SetAttribute("remark", remark);
                    doc2.AppendChild(eleResult);
                    resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc2.InnerXml));
                    found = true;
                }
                // When no row matches, no stream is set and the reply carries TS_ERROR_UNHANDLE
                // instead of success.
                resp.error = found ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_UNHANDLE;
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console, and the response is returned as
                // built so far.
                Console.WriteLine(ex.Message);
            }

            return resp;
        }

        public static ResponseInfo ACKPowerMark(RequestInfo req)
        {
            // Acknowledges without reading the request or any stored data. The reply has a success
            // code and no stream.
            return new ResponseInfo {error = TSError.TS_ERROR_SUCCESS};
        }

        public static ResponseInfo GetROUDInfo(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            // Same one-row precondition as above. The type column is read as an int and written
            // back as its decimal text.
            DataRow dr = OSDao.GetROUDInfo(req.uid).Tables[0].Rows[0];
            string access1 = DBHelper.GetString(dr["access1"]);
            string access2 = DBHelper.GetString(dr["access2"]);
            string access3 = DBHelper.GetString(dr["access3"]);
            string strMethods = DBHelper.GetString(dr["ro_ids"]);
            int type = DBHelper.GetInt(dr["type"]);
            XmlDocument doc = new XmlDocument();
            XmlElement eleResult = doc.CreateElement("rouDiskDto");
            // Children are appended in a fixed order: access1, access2, access3, roIDs, type, uId.
            // uId echoes the requesting uid, not a database value.
            doc.AppendChild(eleResult);
            XmlElement eleAccess1 = doc.CreateElement("access1");
            XmlElement eleAccess2 = doc.CreateElement("access2");
            XmlElement eleAccess3 = doc.CreateElement("access3");
            XmlElement eleMethod = doc.CreateElement("roIDs");
            XmlElement eleType = doc.CreateElement("type");
            XmlElement eleUId = doc.CreateElement("uId");
            eleAccess1.InnerText = access1;
            eleAccess2.InnerText = access2;
            eleAccess3.InnerText = access3;
            eleMethod.InnerText = strMethods;
            eleType.InnerText = type.ToString();
            eleUId.InnerText = req.uid;
            eleResult.AppendChild(eleAccess1);
            eleResult.AppendChild(eleAccess2);
            eleResult.AppendChild(eleAccess3);
            eleResult.AppendChild(eleMethod);
            eleResult.AppendChild(eleType);
            eleResult.AppendChild(eleUId);
            resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }

        public static ResponseInfo ReportSessionInfo(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            XmlDocument doc = new XmlDocument();
            // The body's root element must carry a uid attribute, and each of its children
            // describes one session.
            doc.Load(req.body);
            XmlElement eleResult = doc.DocumentElement;
            string uid = eleResult.GetAttribute("uid");

            // An empty or missing uid skips the save but still reports success.
            if (!string.IsNullOrEmpty(uid))
            {
                List<WinSession> lstWinSessions = new List<WinSession>();
                // Every child must be an element, since each one is cast to XmlElement. The pid,
                // port and session_id attributes go through StringHelper.StringToInt with 0 as its
                // second argument, and user is copied as is.
                foreach (XmlNode node in eleResult.ChildNodes)
                {
                    WinSession ws = new WinSession
                    {
                        uid = uid,
                        agent_pid = StringHelper.StringToInt(((XmlElement) node).GetAttribute("pid"), 0),
                        agent_port = StringHelper.StringToInt(((XmlElement) node).GetAttribute("port"), 0),
                        session_id = StringHelper.StringToInt(((XmlElement) node).GetAttribute("session_id"), 0),
                        user_name = ((XmlElement) node).GetAttribute("user")
                    };
                    lstWinSessions.Add(ws);
                }

                // The whole list for this uid goes to OSDao in one call. If the root has no
                // children, that list is empty.
                OSDao.SaveWinSessionInfo(uid, lstWinSessions);
            }


            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }

        /// <summary>
        /// 获取磁盘加密密钥
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetDiskCryptKey(RequestInfo req)
        {
            // The notify mask is acknowledged for the caller's uid before any key is read, so this
            // call happens even if building the reply fails later.
            Service.Others.ClientSessionPool.GetInstance().ACKNotifyMask(req.uid, 0x000a);

            ResponseInfo resp = new ResponseInfo();
            // The key query takes no argument from the request, so the list does not depend on the
            // caller's uid.
            List<DiskKey> keys = OSDao.GetDiskKeyList();

            XmlDocument doc = new XmlDocument();
            XmlElement eleResult = doc.CreateElement("Keys");
            doc.AppendChild(eleResult);
            foreach (DiskKey key in keys)
            {
                XmlElement ele = doc.CreateElement("item");

                ele.SetAttribute("id", key.id);
                ele.SetAttribute("type", key.type.ToString());
                ele.SetAttribute("key", key.key);
                ele.SetAttribute("des", key.des);
                // valid is flattened to 1 or 0. An empty key list yields a Keys root with no item
                // children.
                ele.SetAttribute("valid", key.valid ? "1" : "0");
                ele.SetAttribute("update_time", key.update_time);
                ele.SetAttribute("expire_time", key.expire_time);
                eleResult.AppendChild(ele);
            }

            resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            resp.error = TSError.TS_ERROR_SUCCESS;
            return resp;
        }

        /// <summary>
        /// 设备信息记录回传
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetSystemDevice(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                List<SystemDevice> result = new List<SystemDevice>();
                XmlDocument doc = new XmlDocument();
                doc.Load(req.body);
                // The root element must be named usbinfo. Any other root makes xeRoot null, and
                // the outer catch then returns the response without a success code.
                XmlElement xeRoot = doc.SelectSingleNode("usbinfo") as XmlElement;
                foreach (XmlNode node in xeRoot.ChildNodes)
                {
                    try
                    {
                        // Each child's OuterXml is parsed on its own and stamped with
                        // ServerProfile.DefaultCID and the request uid. A node that fails to parse
                        // is dropped, so the rest are still saved.
                        SystemDevice d = RecordParser.SystemDeviceParser(ServerProfile.DefaultCID, req.uid, node.OuterXml);
                        result.Add(d);
                    }
                    catch
                    {
                        // ignored
                    }
                }

                // Success is reported only when the save returns true. A false result leaves
                // resp.error as constructed.
                if (OSDao.SaveDeviceEvents(result))
                {
                    resp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch
            {
                // ignored
            }

            return resp;
        }

        /// <summary>
        /// 电源事件记录回传
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo PowerEventRecordHandler(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                List<PowerEvent> result = new List<PowerEvent>();
                XmlDocument doc = new XmlDocument();
                doc.Load(req.body);
                // Same flow as GetSystemDevice, but rooted at PowerEvents and parsed by
                // RecordParser.PowerEventParser. For example, three children with one unparseable
                // give a two-item list for SavePowerEvents.
                XmlElement xeRoot = doc.SelectSingleNode("PowerEvents") as XmlElement;
                foreach (XmlNode node in xeRoot.ChildNodes)
                {
                    try
                    {
                        PowerEvent d = RecordParser.PowerEventParser(ServerProfile.DefaultCID, req.uid, node.OuterXml);
                        result.Add(d);
                    }
                    catch
                    {
                        // ignored
                    }
                }

                if (OSDao.SavePowerEvents(result))
                {
                    resp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch
            {
                //ignore
            }

            return resp;
        }

        /// <summary>
        /// 应用日志回传
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo APPLogHandler(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                List<APPLog> result = new List<APPLog>();
                XmlDocument doc = new XmlDocument();
                doc.Load(req.body);
                // Same flow again, rooted at APPLogs, parsed by RecordParser.APPLogParser and
                // saved through OSDao.SaveAPPLogs.
                XmlElement xeRoot = doc.SelectSingleNode("APPLogs") as XmlElement;
                foreach (XmlNode node in xeRoot.ChildNodes)
                {
                    try
                    {
                        APPLog d = RecordParser.APPLogParser(ServerProfile.DefaultCID, req.uid, node.OuterXml);
                        result.Add(d);
                    }
                    catch
                    {
                        // ignored
                    }
                }

                if (OSDao.SaveAPPLogs(result))
                {
                    resp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch
            {
                //ignore
            }

            return resp;
        }
    }
}
