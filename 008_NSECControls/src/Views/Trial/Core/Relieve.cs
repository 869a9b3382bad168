/*
 * Releases a license in two stages and returns the outcome as an ActType. It first sends a version
 * "3" request through NSTP command 109, and only if that succeeds does it contact the cloud
 * endpoint. For that second stage it creates a fresh RSA key pair and builds a request XML. The
 * XML carries the registration key, company name, machine code and the new public key, and it is
 * encrypted with the cloud public key and POSTed. The reply is decrypted with the matching private
 * key and parsed for its state and description.
 */
using DevExpress.XtraBars.Alerter;
using NSEC.Core.Models.Others;
using NSEC.Util;
using System;
using System.IO;
using System.Xml;
using DevExpress.XtraEditors;
using NSEC.Common;
using System.Text;
using System.Security.Cryptography;
using System.Net;

namespace NSEC.Controls.Views.Trial.Core
{
    public class Relieve
    {
        public static ActType RelieveLic()
        {
            ActType type = ActType.unknown;
            try
            {
                // Each failure stage maps to its own value: no when NSTP fails, mc when there is
                // no machine code, exception for a bad HTTP reply, err when the HTTP step throws,
                // and unknown when anything else throws.
                type = SendActTokenRaw("3") ? ActType.ok : ActType.no;
                if (type == ActType.ok)
                {
                    // The same instance must serve both directions: its public half goes into the
                    // request and its private half decrypts the reply.
                    RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();
                    string xml = GetXML(Base64Ex.Base64EncodeExUTF8(rSACryptoServiceProvider.ToXmlString(false)));
                    if (string.IsNullOrEmpty(xml))
                    {
                        // GetXML returns empty only when no machine code is available, so nothing
                        // is sent.
                        type = ActType.mc;
                    }
                    else
                    {
                        string data = RSAHelper.RSAEncryptEx(CommonProfile.CloudPublicKey, xml);
                        string uRL = CommonProfile.CloudV1_SSL + "/ux/re";
                        try
                        {
                            RequestItem req = new RequestItem
                            {
                                URL = uRL,
                                ContentType = "application/x-www-form-urlencoded",
                                Encoding = Encoding.UTF8,
                                Method = "POST",
                                Postdata = data
                            };
                            ResponseItem resp = new HttpHelper().Request(req);
                            // A non-OK status or a null body counts as ActType.exception rather
                            // than err.
                            if (resp.StatusCode == HttpStatusCode.OK && resp.Html != null)
                            {
                                ActDao dao = GetDao(RSAHelper.RSADecryptEx(rSACryptoServiceProvider.ToXmlString(true), resp.Html));
                                if (!string.IsNullOrEmpty(dao.des))
                                {
                                    Logger.Log(LOG_LEVEL.INFOS, "NSEC-RET:" + dao.des);
                                }

                                // If the reply could not be parsed, this is whatever type ActDao
                                // is constructed with.
                                type = dao.type;
                            }
                            else
                            {
                                type = ActType.exception;
                            }
                        }
                        catch
                        {
                            type = ActType.err;
                        }
                    }
                }
            }
            catch
            {
            }
            return type;
        }

        /// <summary>
        /// Expects a root "res" element. For example, &lt;res state="2"&gt;text&lt;/res&gt; yields
        /// (ActType)2 and des "text". A missing attribute, a non-numeric or out-of-range state, or
        /// malformed XML is swallowed, and the object is returned as constructed.
        /// </summary>
        private static ActDao GetDao(string xml)
        {
            ActDao actDao = new ActDao();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
                XmlElement element = (XmlElement)doc.SelectSingleNode("res");
                if (element != null)
                {
                    actDao.type = (ActType)Convert.ToInt16(element.Attributes["state"].Value);
                    actDao.des = element.InnerText;
                }
            }
            catch
            {
            }
            return actDao;
        }

        private static string GetXML(string pkvalue)
        {
            string mC = RegisterInfo.GetMC();
            // The empty return is what the caller turns into ActType.mc.
            if (string.IsNullOrEmpty(mC))
            {
                return string.Empty;
            }

            RegisterDao r = LogonAct.GetR();
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement xmlElement = xmlDocument.CreateElement("req");
            xmlDocument.AppendChild(xmlElement);
            XmlElement xmlElement2 = xmlDocument.CreateElement("key");
            xmlElement2.InnerText = r.key;
            xmlElement.AppendChild(xmlElement2);
            XmlElement xmlElement3 = xmlDocument.CreateElement("company");
            xmlElement3.SetAttribute("name", r.name);
            xmlElement.AppendChild(xmlElement3);
            XmlElement xmlElement4 = xmlDocument.CreateElement("mc");
            xmlElement4.InnerText = mC;
            xmlElement.AppendChild(xmlElement4);
            XmlElement xmlElement5 = xmlDocument.CreateElement("pk");
            xmlElement5.InnerText = pkvalue;
            xmlElement.AppendChild(xmlElement5);
            // pkvalue is already Base64Ex-encoded, and the whole document is then base64-encoded
            // again before RSA encryption.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }



        /// <summary>
        /// Returns true only when the NSTP reply reports TS_ERROR_SUCCESS. Any exception yields
        /// false.
        /// </summary>
        private static bool SendActTokenRaw(string version)
        {
            bool successed = false;
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("req");
            element.SetAttribute("version", version);
            doc.AppendChild(element);
            try
            {
                // The request is Base64Ex-encoded, then sent as UTF-8 bytes with the encode flag
                // set.
                string xml = Base64Ex.Base64EncodeExUTF8(doc.InnerXml);
                if (NSTP.TSSendRequest(new NSTPRequest
                {
                    cmd = 109,
                    para = {
                        encode = true
                    },
                    stream = new MemoryStream(Encoding.UTF8.GetBytes(xml))
                }).error == NSTPError.TS_ERROR_SUCCESS)
                {
                    successed = true;
                }
            }
            catch (Exception)
            {

            }
            return successed;
        }
    }
}
