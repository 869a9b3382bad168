using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using NSEC.Util;
using RequestHandler1.RequestHandler.DES.Model;
using RequestHandler1.RequestHandler.DES.PO;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler.DLP
{
    /// <summary>
    /// Decryption approval from the console (009 DLP/DlpApproval.cs): cmd 64 lists the applications
    /// in a state that the session's admin may see, cmd 67 records one processor's decision. The
    /// agents' DLP commands (DLPDao): a body's attributes, and an answer's, carry the PO's field names.
    /// </summary>
    internal static class DLPHandler
    {
        /// <summary>
        /// &lt;DeApp state/&gt; → &lt;DeApps&gt;&lt;DeApp guid uid reason time count state&gt;&lt;approval_process&gt;…
        /// </summary>
        public static ResponseInfo GetDeApps(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            XmlDocument body = new XmlDocument();
            body.XmlResolver = null;
            body.Load(req.body);
            int state = StringHelper.StringToInt(((XmlElement)body.SelectSingleNode("DeApp")).GetAttribute("state"), 2);
            List<DeApp> apps = DLPDao.GetDecryptionApplication("", state);
            if (apps == null)
            {
                res.error = TSError.TS_ERROR_DATABASE;
                return res;
            }

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DeApps");
            doc.AppendChild(root);
            foreach (DeApp app in ProcessApprovalModel.FilterDeApps(SessionManager.GetInstance().GetAdminID(req.session), apps))
            {
                root.AppendChild(DeAppElement(doc, app));
            }
            res.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            res.error = TSError.TS_ERROR_SUCCESS;
            return res;
        }

        /// <summary>
        /// &lt;process guid rank processor result reason/&gt; → the link's and the application's new state.
        /// </summary>
        public static ResponseInfo HandleDeApp(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            XmlDocument body = new XmlDocument();
            body.XmlResolver = null;
            body.Load(req.body);
            XmlElement process = (XmlElement)body.SelectSingleNode("process");
            ProcessApprovalModel.HandleDecryptionApplication(process.GetAttribute("guid"), int.Parse(process.GetAttribute("rank")),
                new ApprovalResult
                {
                    processor = process.GetAttribute("processor"),
                    result = int.Parse(process.GetAttribute("result")),
                    reason = process.GetAttribute("reason")
                });
            res.error = TSError.TS_ERROR_SUCCESS;
            return res;
        }

        private static XmlElement DeAppElement(XmlDocument doc, DeApp app)
        {
            XmlElement e = doc.CreateElement("DeApp");
            e.SetAttribute("guid", app.guid);
            e.SetAttribute("uid", app.uid);
            e.SetAttribute("reason", app.reason);
            e.SetAttribute("time", app.time);
            e.SetAttribute("count", app.count.ToString());
            e.SetAttribute("state", app.state.ToString());
            e.AppendChild(doc.ImportNode(ProcessApprovalModel.ConvertObjToXml(app.lstLinks).DocumentElement, true));
            return e;
        }

        /// <summary>
        /// cmd 32: &lt;CaptureRecords&gt;&lt;item date file/&gt; → tbl_capturerecord.
        /// </summary>
        public static ResponseInfo SaveCaptureRecords(RequestInfo req)
        {
            List<CaptureRecord> records = new List<CaptureRecord>();
            foreach (XmlElement e in XmlBody.Items(req))
            {
                records.Add(new CaptureRecord { uid = req.uid, date = e.GetAttribute("date"), file = e.GetAttribute("file") });
            }
            return new ResponseInfo { error = DLPDao.SaveCaptureRecords(records) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE };
        }

        /// <summary>
        /// cmd 54: → &lt;DESApps&gt;&lt;item guid des process …/&gt; (tbl_des_apps).
        /// </summary>
        public static ResponseInfo GetDESApps(RequestInfo req)
        {
            List<DESApp> apps = DLPDao.GetDESAppsFromDB();
            if (apps == null)
            {
                return new ResponseInfo { error = TSError.TS_ERROR_DATABASE };
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "DESApps");
            foreach (DESApp app in apps)
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("guid", app.guid);
                e.SetAttribute("des", app.des);
                e.SetAttribute("process", app.process);
                e.SetAttribute("sha256_official", app.sha256_official);
                e.SetAttribute("sha256", app.sha256);
                e.SetAttribute("validation_type", app.validation_type.ToString());
                e.SetAttribute("control_attributes", app.control_attributes);
                e.SetAttribute("l1_ctrl", app.l1_ctrl);
                e.SetAttribute("l2_ctrl", app.l2_ctrl);
                e.SetAttribute("custom_excpath", app.custom_excpath);
                e.SetAttribute("ruletype", app.ruletype.ToString());
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 68: → &lt;DESSofts&gt;&lt;item guid appGuids cryptSuffix r3SubApps/&gt; (tbl_des_softs).
        /// </summary>
        public static ResponseInfo GetDESSofts(RequestInfo req)
        {
            List<DESSoft> softs = DLPDao.GetDESSoftsFromDB();
            if (softs == null)
            {
                return new ResponseInfo { error = TSError.TS_ERROR_DATABASE };
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "DESSofts");
            foreach (DESSoft soft in softs)
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("guid", soft.guid);
                e.SetAttribute("appGuids", soft.appGuids);
                e.SetAttribute("cryptSuffix", soft.cryptSuffix);
                e.SetAttribute("r3SubApps", soft.r3SubApps);
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 57: &lt;DESBasicPara guid/&gt; → &lt;DESBasicPara guid time para valid/&gt; (tbl_des_zone).
        /// </summary>
        public static ResponseInfo GetDESBasicPara(RequestInfo req)
        {
            DESBasicPara para = DLPDao.GetDESBasicPara(XmlBody.Load(req).DocumentElement.GetAttribute("guid"));
            if (para == null)
            {
                return new ResponseInfo { error = TSError.TS_ERROR_DATABASE };
            }
            XmlDocument doc = new XmlDocument();
            XmlElement e = XmlBody.Add(doc, null, "DESBasicPara");
            e.SetAttribute("guid", para.guid);
            e.SetAttribute("time", para.time);
            e.SetAttribute("para", para.para);
            e.SetAttribute("valid", para.valid ? "1" : "0");
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 60: an agent's decryption application, &lt;DeApp guid reason time count&gt;&lt;item id file size/&gt;,
        /// waits on the approval process of its DLP policy (tbl_des_deapp, tbl_des_deapp_file).
        /// </summary>
        public static ResponseInfo SaveDeApp(RequestInfo req)
        {
            XmlElement root = XmlBody.Load(req).DocumentElement;
            DeApp app = new DeApp
            {
                uid = req.uid,
                guid = root.GetAttribute("guid"),
                reason = root.GetAttribute("reason"),
                time = root.GetAttribute("time"),
                count = StringHelper.StringToInt(root.GetAttribute("count"), 0),
                lstLinks = ProcessApprovalModel.GetDLPUserApprovalProcess(req.uid).lstLinks
            };
            foreach (XmlElement e in root.ChildNodes.OfType<XmlElement>())
            {
                app.lstFiles.Add(new DeAppFile { guid = app.guid, id = e.GetAttribute("id"), file = e.GetAttribute("file"), size = StringHelper.StringToInt(e.GetAttribute("size"), 0) });
            }
            return new ResponseInfo { error = DLPDao.SaveDeAppFileInfo(app, app.lstFiles) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE };
        }

        /// <summary>
        /// cmd 61: → the agent's applications in every state, as cmd 64 gives them, each with its
        /// files as &lt;item id file size/&gt;.
        /// </summary>
        public static ResponseInfo GetDeAppResults(RequestInfo req)
        {
            List<DeApp> apps = DLPDao.GetDecryptionApplication(req.uid, int.MaxValue);
            if (apps == null)
            {
                return new ResponseInfo { error = TSError.TS_ERROR_DATABASE };
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "DeApps");
            foreach (DeApp app in apps)
            {
                XmlElement e = DeAppElement(doc, app);
                root.AppendChild(e);
                foreach (DeAppFile file in app.lstFiles)
                {
                    XmlElement f = XmlBody.Add(doc, e);
                    f.SetAttribute("id", file.id);
                    f.SetAttribute("file", file.file);
                    f.SetAttribute("size", file.size.ToString());
                }
            }
            return XmlBody.Answer(doc);
        }

        private static DESBackupFile BackupFile(RequestInfo req)
        {
            XmlElement e = XmlBody.Load(req).DocumentElement;
            return new DESBackupFile
            {
                uid = req.uid,
                uri = e.GetAttribute("uri"),
                raw_path = e.GetAttribute("raw_path"),
                creation = e.GetAttribute("creation"),
                last_write = e.GetAttribute("last_write"),
                last_access = e.GetAttribute("last_access"),
                size = StringHelper.StringToInt64(e.GetAttribute("size"), 0)
            };
        }

        /// <summary>
        /// cmd 63, before a file is backed up: &lt;DESBackupFile raw_path creation last_write size/&gt;
        /// → &lt;DESBackupFile exist="1|0"/&gt;.
        /// </summary>
        public static ResponseInfo DESBackupExist(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlBody.Add(doc, null, "DESBackupFile").SetAttribute("exist", DLPDao.DESBackupExist(BackupFile(req)) ? "1" : "0");
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 62, a file backed up to uri: &lt;DESBackupFile uri raw_path creation last_write last_access size/&gt;
        /// → tbl_des_backup.
        /// </summary>
        public static ResponseInfo InsertBackup(RequestInfo req)
        {
            return new ResponseInfo { error = DLPDao.InsertBackupToDB(BackupFile(req)) ? TSError.TS_ERROR_SUCCESS : TSError.TS_ERROR_DATABASE };
        }

        /// <summary>
        /// cmd 70: → &lt;DiskCryptTasks&gt;&lt;item guid type additional date/&gt;, the agent's unfinished tasks.
        /// </summary>
        public static ResponseInfo GetDiskCryptTasks(RequestInfo req)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = XmlBody.Add(doc, null, "DiskCryptTasks");
            foreach (DiskCryptTask task in DLPDao.GetDiskCryptTasks(req.uid))
            {
                XmlElement e = XmlBody.Add(doc, root);
                e.SetAttribute("guid", task.guid);
                e.SetAttribute("type", task.type.ToString());
                e.SetAttribute("additional", task.additional);
                e.SetAttribute("date", task.date);
            }
            return XmlBody.Answer(doc);
        }

        /// <summary>
        /// cmd 71: &lt;DESTasksProcess&gt;&lt;item guid begin_time end_time state progress update_time/&gt;
        /// → tbl_des_tasks_process.
        /// </summary>
        public static ResponseInfo SaveTasksProcess(RequestInfo req)
        {
            List<DESTasksProcess> records = new List<DESTasksProcess>();
            foreach (XmlElement e in XmlBody.Items(req))
            {
                records.Add(new DESTasksProcess
                {
                    guid = e.GetAttribute("guid"),
                    uid = req.uid,
                    begin_time = e.GetAttribute("begin_time"),
                    end_time = e.GetAttribute("end_time"),
                    state = StringHelper.StringToInt(e.GetAttribute("state"), 0),
                    progress = StringHelper.StringToInt(e.GetAttribute("progress"), 0),
                    update_time = e.GetAttribute("update_time")
                });
            }
            DLPDao.SaveTasksProcess(records);
            return new ResponseInfo { error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// cmd 76, as cmd 74: &lt;tasks&gt;&lt;item guid/&gt; → the disk-encryption tasks and their progress go.
        /// </summary>
        public static ResponseInfo DeleteDiskCryptTasks(RequestInfo req)
        {
            List<string> guids = XmlBody.Load(req).SelectNodes("tasks/item").OfType<XmlElement>().Select(e => e.GetAttribute("guid")).ToList();
            return new ResponseInfo { error = DLPDao.DeleteDiskCryptTasks(guids) < 0 ? TSError.TS_ERROR_DATABASE : TSError.TS_ERROR_SUCCESS };
        }
    }
}
