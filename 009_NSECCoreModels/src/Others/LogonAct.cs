/*
 * Builds and sends an activation request and reads saved registration details. GetActTokenRaw
 * wraps the version, request type, a fresh RSA public key, optional registration fields and the
 * license key in a req element. It sends that over NSTP and decrypts the reply with the matching
 * private key. GetR reads registration attributes from a Base64Ex-encoded config entry.
 */
using NSEC.Core.Services;
using NSEC.Util;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Others
{
    public class LogonAct
    {
        public static string GetActTokenRaw(RegisterDao register, string version, ActDao info)
        {
            string result = null;

            // A new key pair is made on every call, and its private half never leaves this method,
            // so only this call can decrypt its own reply.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            // Only the public half (ToXmlString(false)) goes into the request.
            string key = Base64Ex.Base64EncodeExUTF8(rsa.ToXmlString(false));

            XmlDocument document = new XmlDocument();
            XmlElement req = document.CreateElement("req");
            req.SetAttribute("version", version);
            // state carries ActType as its integer value.
            req.SetAttribute("state", ((int)info.type).ToString());

            document.AppendChild(req);

            XmlElement pk = document.CreateElement("pk");
            pk.InnerText = key;
            req.AppendChild(pk);

            if (register != null)
            {
                XmlElement reg = document.CreateElement("register");
                reg.SetAttribute("name", register.name);
                reg.SetAttribute("user", register.user);
                reg.SetAttribute("tel", register.tel);
                reg.SetAttribute("mail", register.mail);
                reg.SetAttribute("key", register.key);
                req.AppendChild(reg);
            }

            XmlElement lic = document.CreateElement("lic");
            lic.InnerText = info.key;
            req.AppendChild(lic);

            try
            {
                // The whole request XML is Base64Ex-encoded, then sent as UTF-8 bytes with the
                // encode flag set.
                string raw = Base64Ex.Base64EncodeExUTF8(document.InnerXml);
                NSTPRequest nstp = new NSTPRequest();
                nstp.cmd = 108;
                nstp.para.encode = true;

                nstp.stream = new MemoryStream(Encoding.UTF8.GetBytes(raw));
                NSTPResponse resp = NSTP.TSSendRequest(nstp);
                // Returns null unless the server reports success with a non-null buffer. Any
                // exception, including a failed decryption, also yields null.
                if (resp.error == NSTPError.TS_ERROR_SUCCESS && resp.buffer != null)
                {
                    result = Encoding.UTF8.GetString(resp.buffer);
                    result = RSAHelper.RSADecryptEx(rsa.ToXmlString(true), result);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns a RegisterDao from the register element of the global_backup_db_data entry. If
        /// the entry is absent, all fields stay null; a missing attribute or bad XML stops filling
        /// at that point without error.
        /// </summary>
        public static RegisterDao GetR()
        {
            RegisterDao dao = new RegisterDao();
            string raw = string.Empty;
            if (GlobalConfig.GetInstance().GetConfigData("global_backup_db_data", ref raw))
            {
                try
                {
                    raw = Base64Ex.Base64DecodeExUTF8(raw);
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.LoadXml(raw);
                    XmlNode reg = document.SelectSingleNode("register");
                    dao.key = reg.Attributes["key"].Value;
                    dao.name = reg.Attributes["name"].Value;
                    dao.user = reg.Attributes["user"].Value;
                    dao.tel = reg.Attributes["tel"].Value;
                    dao.mail = reg.Attributes["mail"].Value;
                }
                catch
                {
                }
            }
            return dao;
        }
    }
}
