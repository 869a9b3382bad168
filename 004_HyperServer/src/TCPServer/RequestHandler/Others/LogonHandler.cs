using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Common;
using HyperServer.Service.Monitor32;
using RequestHandler1.Dao;
using RequestHandler1.PO;
using ServerCore;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler.Others
{
    /// <summary>
    /// Administrator logon (cmd 1, 009 Others/Logon.cs): &lt;adminTokenDto&gt;&lt;adminName/&gt;&lt;password/&gt;
    /// is checked against tbl_admin (lower-hex MD5 of the UTF-8 password). The reply is the
    /// &lt;adminTokenDto&gt; the console parses: superAdmin, ID, AdminName, SessionID (the session
    /// later requests carry), DB (the database account), token (the rights the console uploaded to
    /// TSData\static\data\token\&lt;name&gt;.token) and Lic (the licence that passed the check, if any).
    /// A wrong name or password is answered ACCESSDENIED.
    /// </summary>
    internal static class LogonHandler
    {
        public static ResponseInfo Logon(RequestInfo req)
        {
            ResponseInfo res = new ResponseInfo();
            XmlDocument body = new XmlDocument();
            body.XmlResolver = null;
            body.Load(req.body);
            string name = body.SelectSingleNode("adminTokenDto/adminName").InnerText;
            string password;
            using (MD5 md5 = MD5.Create())
            {
                password = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(body.SelectSingleNode("adminTokenDto/password").InnerText)).Select(b => b.ToString("x2")));
            }
            AdminProfile admin = AdminDao.GetAdminProfile(name, password);
            if (admin == null)
            {
                res.error = TSError.TS_ERROR_ACCESSDENIED;
                return res;
            }

            XmlDocument doc = new XmlDocument();
            XmlElement dto = doc.CreateElement("adminTokenDto");
            doc.AppendChild(dto);
            Append(dto, "superAdmin", admin.SuperAdmin ? "1" : "0");
            Append(dto, "ID", admin.ID);
            Append(dto, "AdminName", admin.AdminName);
            Append(dto, "SessionID", SessionManager.GetInstance().CreateSession(admin.ID));
            XmlElement db = Append(dto, "DB", null);
            db.SetAttribute("user", ServerProfile.DBUser);
            db.SetAttribute("password", ServerProfile.DBPassword);
            db.SetAttribute("port", ServerProfile.DBPort.ToString());
            string tokenFile = Path.Combine(Path.Combine(Path.Combine(Path.Combine(ServerConfig.TSData, "static"), "data"), "token"), admin.AdminName + ".token");
            if (System.IO.File.Exists(tokenFile))
            {
                XmlDocument token = new XmlDocument();
                token.XmlResolver = null;
                token.Load(tokenFile);
                dto.AppendChild(doc.ImportNode(token.DocumentElement, true));
            }
            Append(dto, "Lic", Monitor1.ProbeMonitor1());

            res.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            res.error = TSError.TS_ERROR_SUCCESS;
            return res;
        }

        private static XmlElement Append(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            if (text != null)
            {
                e.InnerText = text;
            }
            parent.AppendChild(e);
            return e;
        }
    }
}
