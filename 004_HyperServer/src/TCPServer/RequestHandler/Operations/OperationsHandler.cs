using System;
using System.Collections.Generic;
using System.Xml;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using NSEC.Util;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler.Operations
{
    /// <summary>
    /// Operations reports of the agents.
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
    }
}
