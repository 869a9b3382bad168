/*
 * Turns alert-related requests into alert-service calls and small XML replies. Client uploads are
 * parsed into AlertInfo objects with a readable message and pushed to AlertService. Leak-record
 * batches raise one summary alert and bump the user's leak counter, but only when the user's
 * LeakTrack policy enables alerts. Console requests mark alerts read, delete them or pop the
 * latest one, and get back the fresh unread count or alert. Each public entry swallows exceptions,
 * so any failure leaves the ResponseInfo with its initial error and no stream.
 */
using HyperServer.Service.Alert;
using HyperServer.Service.Alert.PO;
using HyperServer.Service.Others;
using HyperServer.TCPServer.RequestHandler.DLP;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using NSEC.Common.RequestHandler;
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.Alert
{
    static class AlertHandler
    {
        /// <summary>
        /// Success is set once parsing returns. Per-alert errors are caught inside
        /// ParseAndSaveAlerts, so a bad alert still yields success. Only a body that
        /// XmlDocument.Load rejects, which is outside that inner try, reaches this catch.
        /// </summary>
        public static ResponseInfo ReceiveAlertFromClient(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                ParseAndSaveAlerts(req.body, req.uid);
                resp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch { }
            return resp;
        }

        /// <summary>
        /// Expects an &lt;Alerts&gt; root with one element per alert carrying time, integer type
        /// and level, and data as Base64 of UTF-8 XML. The try wraps the whole loop, so the first
        /// alert that fails ends the batch. Earlier alerts are already pushed and later ones are
        /// skipped.
        /// </summary>
        private static void ParseAndSaveAlerts(Stream stream, string uid)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);

            try
            {
                foreach (XmlElement node in ((XmlElement)doc.SelectSingleNode("Alerts")).ChildNodes)
                {
                    AlertInfo alert = new AlertInfo();
                    // Each alert gets a new GUID as its id, and the uid comes from the request
                    // rather than from the XML.
                    alert.message_id = Guid.NewGuid().ToString();
                    alert.uid = uid;
                    alert.time = node.GetAttribute("time");
                    alert.type = (AlarmType)(int.Parse(node.GetAttribute("type")));
                    alert.level = (AlarmLevel)(int.Parse(node.GetAttribute("level")));

                    string data = node.GetAttribute("data");
                    data = Encoding.UTF8.GetString(Convert.FromBase64String(data));
                    XmlDocument dataDoc = new XmlDocument();
                    dataDoc.LoadXml(data);
                    
                    // Only these three types set a message; any other type is pushed with message,
                    // title and state left at AlertInfo defaults.
                    if (alert.type == AlarmType.ProcAlert)
                    {
                        // A missing <Info> makes SelectSingleNode return null and GetAttribute
                        // throw, which ends the batch as described above.
                        string procName = ((XmlElement)dataDoc.SelectSingleNode("Info")).GetAttribute("procName");
                        alert.message = string.Format("此用户运行了违规进程：{0}", procName);
                    }
                    else if (alert.type == AlarmType.USBInsert)
                    {
                        XmlElement info = (XmlElement)dataDoc.SelectSingleNode("Info");
                        string letter = info.GetAttribute("letter");
                        string name = info.GetAttribute("friendly_name");
                        alert.message = string.Format("此用户插入了U盘：{0} 盘符：{1}", name, letter);
                    }
                    else if (alert.type == AlarmType.HugeLeak)
                    {
                        // XPath is case-sensitive, so this type's payload root must be lower-case
                        // <info>, unlike the other two types.
                        XmlElement info = (XmlElement)dataDoc.SelectSingleNode("info");
                        alert.message = info.GetAttribute("leakTrackDes");
                    }

                    AlertService.GetInstance().PushAlert(alert);
                }

            }
            catch { }
        }

        /// <summary>
        /// Treats the batch as one user's. The uid, policy and named file all come from the first
        /// record. It returns silently on an empty list, a missing LeakTrack policy, empty
        /// additional data, or alerts switched off. Example: three records whose first file is
        /// C:\docs\a.docx add 3 to leakCount and raise one critical alert naming a.docx with a
        /// count of 3.
        /// </summary>
        public static void LeakRecordsExtraHandler(List<LeakRecord> lstRecords)
        {
            if (lstRecords.Count == 0)
            {
                return;
            }

            global::Common.PO.Policy policy =  global::Common.Service.PolicyPool.GetInstance().GetPolicyInfo(lstRecords[0].uid, (int)StrategyType.LeakTrack);
            if (policy == null || string.IsNullOrEmpty(policy.additional))
            {
                return;
            }

            if (!isAlertOn(policy.additional))
            {
                return;
            }

            try
            {
                // The counter is saved before the alert is built, so a failure in PushAlert leaves
                // the count already raised.
                Service.Others.ActivityStat stat =  Service.Others.StatService.GetInstance().Get(lstRecords[0].uid);
                stat.leakCount += lstRecords.Count;
                Service.Others.StatService.GetInstance().Set(lstRecords[0].uid, stat);

                AlertInfo alert = new AlertInfo()
                {
                    message_id = Guid.NewGuid().ToString(),
                    uid = lstRecords[0].uid,
                    time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    type = AlarmType.LeakTrack,
                    level = AlarmLevel.Critical,
                    state = AlarmState.Unread,
                    message = string.Format("此用户操作了 {0} 等 {1} 个文件可能存在泄密风险，请通过泄密追踪记录查看是否违规。", 
                    Path.GetFileName(lstRecords[0].file), lstRecords.Count)
                };

                AlertService.GetInstance().PushAlert(alert);
            }
            catch { }
        }

        /// <summary>
        /// additional is Base64 of UTF-8 XML with a &lt;leaktrack&gt; root. Only alert="1" gives
        /// true; "true", a missing attribute, a missing root or any decode or parse error give
        /// false.
        /// </summary>
        private static bool isAlertOn(string additonal)
        {
            bool rtval = false;
            try
            {
                string data = Encoding.UTF8.GetString(Convert.FromBase64String(additonal));
                XmlDocument doc = new XmlDocument();

                doc.LoadXml(data);
                XmlElement root = (XmlElement)doc.SelectSingleNode("leaktrack");
                if (root != null)
                {
                    rtval = (root.GetAttribute("alert") == "1");
                }
                
            }
            catch {
            }

            return rtval;
        }

        /// <summary>
        /// The body is either &lt;MarkReaded all="true"/&gt; or &lt;MarkReaded&gt; with child
        /// elements carrying id attributes. The variable all is reused to hold the service result.
        /// Only when that result is true does the reply &lt;UnReaded count="N"/&gt; carry the
        /// unread count.
        /// </summary>
        public static ResponseInfo MarkAlertReaded(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(req.body);

                XmlNode node = doc.SelectSingleNode("MarkReaded");
                bool all = false;
                // bool.Parse accepts only true or false in any case. A value such as "1" throws,
                // and so does a missing <MarkReaded> root, so no success is reported.
                if (node.Attributes["all"] != null)
                {
                    all = bool.Parse(node.Attributes["all"].Value);
                }

                if(all)
                {
                    all = AlertService.GetInstance().MarkAlertReaded();
                }
                else 
                {
                    List<string> lstIDs = new List<string>();
                    // Every child is cast to XmlElement, so a text or comment child throws and
                    // aborts the whole request.
                    foreach (XmlNode idNode in node.ChildNodes)
                    {
                        lstIDs.Add(((XmlElement)idNode).GetAttribute("id"));
                    }
                    all = AlertService.GetInstance().MarkAlertReaded(lstIDs);
                }

                if(all)
                {
                    XmlDocument resultDoc = new XmlDocument();
                    XmlElement countNode = resultDoc.CreateElement("UnReaded");
                    resultDoc.AppendChild(countNode);
                    countNode.SetAttribute("count", AlertService.GetInstance().GetUnreadAlertCount().ToString());

                    resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(resultDoc.InnerXml));
                    resp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch { }
            return resp;
        }

        /// <summary>
        /// Uses the same request shape as MarkAlertReaded with a &lt;DeleteAlerts&gt; root.
        /// Deleting all replies a fixed count of 0 and ignores the result of DeleteAlerts().
        /// </summary>
        public static ResponseInfo DeleteAlerts(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(req.body);

                XmlNode node = doc.SelectSingleNode("DeleteAlerts");
                bool all = false;
                if (node.Attributes["all"] != null)
                {
                    all = bool.Parse(node.Attributes["all"].Value);
                }

                if(all)
                {
                    AlertService.GetInstance().DeleteAlerts();

                    XmlDocument resultDoc = new XmlDocument();
                    XmlElement countNode = resultDoc.CreateElement("UnReaded");
                    resultDoc.AppendChild(countNode);
                    countNode.SetAttribute("count", "0");

                    resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(resultDoc.InnerXml));
                    resp.error = TSError.TS_ERROR_SUCCESS;

                }
                else
                {
                    List<string> lstIDs = new List<string>();
                    foreach (XmlNode idNode in node.ChildNodes)
                    {
                        lstIDs.Add(((XmlElement)idNode).GetAttribute("id"));
                    }

                    if (AlertService.GetInstance().DeleteAlerts(lstIDs))
                    {
                        // The unread count is refreshed before it is read, so the reply reflects
                        // the deletion just made.
                        AlertService.GetInstance().RefreshUnreadAlarmCount();
                        XmlDocument resultDoc = new XmlDocument();
                        XmlElement countNode = resultDoc.CreateElement("UnReaded");
                        resultDoc.AppendChild(countNode);
                        countNode.SetAttribute("count", AlertService.GetInstance().GetUnreadAlertCount().ToString());

                        resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(resultDoc.InnerXml));
                        resp.error = TSError.TS_ERROR_SUCCESS;
                    }
                }
            }
            catch { }
            return resp;
        }

        /// <summary>
        /// When the service has no alert to pop, the reply carries no stream and no success code.
        /// Otherwise the alert is sent as attributes of a &lt;PopAlert&gt; element, with type and
        /// level as integers.
        /// </summary>
        public static ResponseInfo PopAlert(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                AlertInfo alert = AlertService.GetInstance().PopLatestAlert();
                if(alert != null)
                {
                    XmlDocument resultDoc = new XmlDocument();
                    XmlElement root = resultDoc.CreateElement("PopAlert");
                    resultDoc.AppendChild(root);

                    root.SetAttribute("uid", alert.uid);
                    root.SetAttribute("type", ((int)alert.type).ToString());
                    root.SetAttribute("level", ((int)alert.level).ToString());
                    root.SetAttribute("time", alert.time);
                    root.SetAttribute("title", alert.title);
                    root.SetAttribute("message", alert.message);
                    
                    resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(resultDoc.InnerXml));
                    resp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch { }
            return resp;
        }
    }
}
