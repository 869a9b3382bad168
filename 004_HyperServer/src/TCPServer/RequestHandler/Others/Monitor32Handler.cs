/*
 * Handles a licence exchange and refuses licence release. Handle decodes a Base64Ex XML body
 * carrying a version, a public key and a licence, and runs the Monitor2 or Monitor3 probe for that
 * version. When the last activation check passed, it stores the licence in global config, and for
 * version 3 also the register element. It replies with the Monitor1 machine key, RSA-encrypted
 * with the public key from the request.
 */
using HyperServer.Service.Monitor32;
using ServerCore.PO;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.Others
{
    class Monitor32Handler
    {
        public static ResponseInfo Handle(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            try
            {
                // An empty body returns a response without a stream or success code.
                if (req.body.Length > 0)
                {
                    Stream reqStream = req.body;
                    byte[] xmlBuf = new byte[req.body.Length];
                    reqStream.Read(xmlBuf, 0, xmlBuf.Length);
                    string demXml = Encoding.UTF8.GetString(xmlBuf);
                    demXml = NSEC.Util.Base64Ex.Base64DecodeExUTF8(demXml);
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(demXml);

                    XmlElement rootNode = doc.DocumentElement;
                    // Versions other than 2 or 3 run no probe. They still reach the config update
                    // and the key reply, with LastCheckResult as an earlier check left it.
                    int iVer = int.Parse(rootNode.GetAttribute("version"));
                    string strPublicKey = NSEC.Util.Base64Ex.Base64DecodeExUTF8(((XmlElement)rootNode.SelectSingleNode("pk")).InnerText);
                    string strLicFile = ((XmlElement)rootNode.SelectSingleNode("lic")).InnerText;

                    if(iVer == 2)
                    {
                        Monitor2.GetInstance().ProbeMonitor2(strLicFile);
                    }
                    else if (iVer == 3)
                    {
                        string strRegisterInfo = ((XmlElement)rootNode.SelectSingleNode("register")).OuterXml;
                        Monitor3.GetInstance().ProbeMonitor3(strLicFile, strRegisterInfo);
                        // This check follows ProbeMonitor3, so the register data is saved only
                        // when this probe's result passed.
                        if (HyperServerProfile.ActivationState.LastCheckResult)
                            global::Common.Service.Config.UpdateConfigData("global", "backup_db_data", NSEC.Util.Base64Ex.Base64EncodeExUTF8(strRegisterInfo));
                    }

                    // Under the config key backup_db_path, the raw licence text is stored as
                    // received, not re-encoded.
                    if(HyperServerProfile.ActivationState.LastCheckResult)
                      global::Common.Service.Config.UpdateConfigData("global", "backup_db_path", strLicFile);

                    string m_strMachineKey = Monitor1.ProbeMonitor1();
                    // The reply is the machine key encrypted with the caller's own public key, so
                    // only the holder of the matching private key can read it.
                    string demXml2 = NSEC.Util.RSAHelper.RSAEncryptEx(strPublicKey, m_strMachineKey);
                    resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(demXml2));
                    resp.error = TSError.TS_ERROR_SUCCESS;
                }
            }
            catch (Exception)
            {
            }
            return resp;
        }

        /// <summary>
        /// cmd 109 (008 Views/Trial/Core/Relieve.cs): the console asks the server to release its
        /// licence (Base64Ex of &lt;req version/&gt;) before it tells the cloud. The licence stays in
        /// force: the request is refused and nothing is released.
        /// </summary>
        public static ResponseInfo Release(RequestInfo req)
        {
            // The request body is never read; every call gets this same access-denied response.
            return new ResponseInfo { error = TSError.TS_ERROR_ACCESSDENIED };
        }
    }
}
