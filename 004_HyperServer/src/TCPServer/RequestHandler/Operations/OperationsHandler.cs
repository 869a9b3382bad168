using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using HyperServer.PO;
using HyperServer.Service.Operations;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using NSEC.Util;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler.Operations
{
    /// <summary>
    /// Operations reports of the agents (OperationsDao): a body's attributes, and an answer's, carry
    /// the PO's field names; the reporting agent is the request's uid.
    /// </summary>
    internal static class OperationsHandler
    {
        /// <summary>
        /// The software list a terminal reported (TSData\static\data\softinfo\&lt;uid&gt;.xml: one
        /// element per program, attributes name version publisher install installed_time size
        /// help_url support_url) becomes its tbl_om_installed_software rows.
        /// </summary>
        public static bool UpdateInstalledSoftware(string uid, string file)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                List<InstalledSoftware> list = new List<InstalledSoftware>();
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    XmlElement e = node as XmlElement;
                    if (e == null || string.IsNullOrEmpty(e.GetAttribute("name")))
                    {
                        continue;
                    }
                    list.Add(new InstalledSoftware
                    {
                        name = e.GetAttribute("name"),
                        version = e.GetAttribute("version"),
                        publisher = e.GetAttribute("publisher"),
                        install = e.GetAttribute("install"),
                        installed_time = e.GetAttribute("installed_time"),
                        size = e.GetAttribute("size"),
                        help_url = e.GetAttribute("help_url"),
                        support_url = e.GetAttribute("support_url")
                    });
                }
                return OperationsDao.InsertInstalledSoftwares(uid, list) >= 0;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "OperationsHandler!UpdateInstalledSoftware " + file);
                return false;
            }
        }

        /// <summary>
        /// The console deletes distribution tasks once deployed (cmd 74, 010 Views/Operations/PatchData.cs):
        /// &lt;tasks&gt;&lt;item guid/&gt;&lt;/tasks&gt; → the tasks and their progress rows are removed.
        /// </summary>
        public static ResponseInfo DeleteDistributionTask(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(req.body);
            List<string> guids = new List<string>();
            foreach (XmlElement item in doc.SelectNodes("tasks/item"))
            {
                guids.Add(item.GetAttribute("guid"));
            }
            res.error = OperationsDao.DeleteDistributionTask(guids) < 0 ? TSError.TS_ERROR_DATABASE : TSError.TS_ERROR_SUCCESS;
            return res;
        }

        /// <summary>
        /// cmd 72: → &lt;tasks&gt;&lt;item guid name type runas raw_name dst_path additional date sha256/&gt;,
        /// the distribution tasks the agent has not finished.
        /// </summary>
        public static ResponseInfo GetDistributionTasks(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "tasks");
            foreach (Distribution_Task task in OperationsDao.GetDistributionTasks(req.uid))
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("guid", task.guid);
                e.SetAttribute("name", task.name);
                e.SetAttribute("type", task.type.ToString());
                e.SetAttribute("runas", task.runas.ToString());
                e.SetAttribute("raw_name", task.raw_name);
                e.SetAttribute("dst_path", task.dst_path);
                e.SetAttribute("additional", task.additional);
                e.SetAttribute("date", task.date);
                e.SetAttribute("sha256", task.sha256);
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 73: &lt;tasks&gt;&lt;item guid source begin_time end_time state/&gt; → tbl_om_distribution_process.
        /// </summary>
        public static ResponseInfo ReportDistributionTaskState(RequestInfo req)
        {
            List<DistributionTaskState> states = XmlBody.Items(req).Select(e => new DistributionTaskState
            {
                guid = e.GetAttribute("guid"),
                uid = req.uid,
                source = e.GetAttribute("source"),
                begin_time = e.GetAttribute("begin_time"),
                end_time = e.GetAttribute("end_time"),
                state = StringHelper.StringToInt(e.GetAttribute("state"), 0)
            }).ToList();
            OperationsDao.ReportDistributionTaskState(states);
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// cmd 77: &lt;task guid/&gt; → &lt;tasks&gt;&lt;item guid uid source begin_time end_time state/&gt;, every
        /// terminal's progress on the task.
        /// </summary>
        public static ResponseInfo GetDistributionTaskState(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "tasks");
            foreach (DistributionTaskState state in OperationsDao.GetDistributionTaskState(XmlBody.Load(req).DocumentElement.GetAttribute("guid")))
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("guid", state.guid);
                e.SetAttribute("uid", state.uid);
                e.SetAttribute("source", state.source);
                e.SetAttribute("begin_time", state.begin_time);
                e.SetAttribute("end_time", state.end_time);
                e.SetAttribute("state", state.state.ToString());
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 78: &lt;patches&gt;&lt;item KBID VFlags Msid OS installed Name Date …/&gt; replaces the agent's
        /// tbl_om_patch rows.
        /// </summary>
        public static ResponseInfo ReportWindowsPatch(RequestInfo req)
        {
            List<WindowsPatch_Data> patches = XmlBody.Items(req).Select(e => new WindowsPatch_Data
            {
                KBID = e.GetAttribute("KBID"),
                VFlags = e.GetAttribute("VFlags"),
                Msid = e.GetAttribute("Msid"),
                OS = e.GetAttribute("OS"),
                installed = e.GetAttribute("installed"),
                Name = e.GetAttribute("Name"),
                Date = e.GetAttribute("Date"),
                Warnlevel = e.GetAttribute("Warnlevel"),
                Suggerstion = e.GetAttribute("Suggerstion"),
                Affects = e.GetAttribute("Affects"),
                Description = e.GetAttribute("Description"),
                InstallParam = e.GetAttribute("InstallParam"),
                Exclusive = e.GetAttribute("Exclusive"),
                Page_CN = e.GetAttribute("Page_CN"),
                Page_EN = e.GetAttribute("Page_EN"),
                URL_CN = e.GetAttribute("URL_CN"),
                URL_EN = e.GetAttribute("URL_EN"),
                Size_CN = e.GetAttribute("Size_CN"),
                Size_EN = e.GetAttribute("Size_EN"),
                MD5_CN = e.GetAttribute("MD5_CN"),
                MD5_EN = e.GetAttribute("MD5_EN")
            }).ToList();
            OperationsDao.InsertWindowsPatch(req.uid, patches);
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// cmd 86: → &lt;accounts&gt;&lt;item sid name password real_name valid expiration expiration_date/&gt;,
        /// the accounts under identity verification.
        /// </summary>
        public static ResponseInfo GetIdentityAccounts(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "accounts");
            foreach (IdentityAccount account in OperationsDao.GetIdentityAccounts())
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("sid", account.sid);
                e.SetAttribute("name", account.name);
                e.SetAttribute("password", account.password);
                e.SetAttribute("real_name", account.real_name);
                e.SetAttribute("valid", account.valid ? "1" : "0");
                e.SetAttribute("expiration", account.expiration ? "1" : "0");
                e.SetAttribute("expiration_date", account.expiration_date);
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 87: &lt;TicketInfo id type title content tel time state/&gt; → tbl_om_supportticket.
        /// </summary>
        public static ResponseInfo ReportTicket(RequestInfo req)
        {
            XmlElement e = XmlBody.Load(req).DocumentElement;
            bool saved = OperationsDao.ReportTicket(new TicketInfo
            {
                id = e.GetAttribute("id"),
                uid = req.uid,
                type = StringHelper.StringToInt(e.GetAttribute("type"), 0),
                title = e.GetAttribute("title"),
                content = e.GetAttribute("content"),
                tel = e.GetAttribute("tel"),
                time = e.GetAttribute("time"),
                state = StringHelper.StringToInt(e.GetAttribute("state"), 0)
            });
            return new ResponseInfo { error = saved ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE };
        }

        /// <summary>
        /// cmd 88: → &lt;tickets&gt;&lt;item id uid type title content tel time state result/&gt;, the agent's tickets.
        /// </summary>
        public static ResponseInfo GetAllTicketInfo(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "tickets");
            foreach (TicketInfo ticket in OperationsDao.GetAllTicketInfo(req.uid))
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("id", ticket.id);
                e.SetAttribute("uid", ticket.uid);
                e.SetAttribute("type", ticket.type.ToString());
                e.SetAttribute("title", ticket.title);
                e.SetAttribute("content", ticket.content);
                e.SetAttribute("tel", ticket.tel);
                e.SetAttribute("time", ticket.time);
                e.SetAttribute("state", ticket.state.ToString());
                e.SetAttribute("result", ticket.result);
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 102: → &lt;softwares&gt;&lt;item name checksum version publisher install/&gt;, what the console
        /// asked the agent to uninstall.
        /// </summary>
        public static ResponseInfo GetUninstallApp(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "softwares");
            foreach (InstalledSoftware app in OperationsDao.GetUninstallApp(req.uid))
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("name", app.name);
                e.SetAttribute("checksum", app.checksum);
                e.SetAttribute("version", app.version);
                e.SetAttribute("publisher", app.publisher);
                e.SetAttribute("install", app.install);
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 103: &lt;softwares&gt;&lt;item checksum state/&gt;. State 1 (uninstalling, as the console's list
        /// reads it) is stored; any other state ends the request, and 2 (uninstalled) also drops the
        /// program from the agent's installed software.
        /// </summary>
        public static ResponseInfo ReportUninstallApp(RequestInfo req)
        {
            foreach (XmlElement e in XmlBody.Items(req))
            {
                InstalledSoftware app = new InstalledSoftware { checksum = e.GetAttribute("checksum"), state = StringHelper.StringToInt(e.GetAttribute("state"), 0) };
                if (app.state == 1)
                {
                    OperationsDao.UpdateUninstallApp(req.uid, app);
                }
                else
                {
                    OperationsDao.DeleteUninstallApp(req.uid, app.checksum, app.state);
                }
            }
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// cmd 40: an IMTask as XmlSerializer writes it (&lt;IMTask id time sender title content&gt;&lt;unread&gt;&lt;string&gt;uid…)
        /// is kept for the terminals in unread.
        /// </summary>
        public static ResponseInfo SetIMData(RequestInfo req)
        {
            IMTaskService.GetInstance().SetIMData((IMTask)new XmlSerializer(typeof(IMTask)).Deserialize(req.body));
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// cmd 41: → the agent's unread messages as XmlSerializer writes IMDatas (&lt;IMDatas&gt;&lt;lstData&gt;&lt;IMData …/&gt;);
        /// they count as read from then on.
        /// </summary>
        public static ResponseInfo GetIMData(RequestInfo req)
        {
            MemoryStream stream = new MemoryStream();
            new XmlSerializer(typeof(IMDatas)).Serialize(stream, IMTaskService.GetInstance().GetIMData(req.uid));
            stream.Position = 0;
            return new ResponseInfo { stream = stream, error = TSError.TS_ERROR_SUCCESS };
        }
    }
}
