using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using NSEC.Util;
using RequestHandler1.RequestHandler.DES.Model;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler.DLP
{
    /// <summary>
    /// Decryption approval from the console (009 DLP/DlpApproval.cs): cmd 64 lists the applications
    /// in a state that the session's admin may see, cmd 67 records one processor's decision.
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
                XmlElement e = doc.CreateElement("DeApp");
                e.SetAttribute("guid", app.guid);
                e.SetAttribute("uid", app.uid);
                e.SetAttribute("reason", app.reason);
                e.SetAttribute("time", app.time);
                e.SetAttribute("count", app.count.ToString());
                e.SetAttribute("state", app.state.ToString());
                e.AppendChild(doc.ImportNode(ProcessApprovalModel.ConvertObjToXml(app.lstLinks).DocumentElement, true));
                root.AppendChild(e);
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
    }
}
