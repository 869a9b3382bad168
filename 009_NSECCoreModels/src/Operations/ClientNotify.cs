/*
 * Builds an XML notice that lists terminal uids and passes it to the NSTP sender. PushClientNotify
 * writes a UTF-8 document whose root terminals element carries the mask, and adds one terminal
 * child per uid with the same mask. PushNotifyByTcp sends that text as request command 15 and logs
 * any failure instead of throwing.
 */
using System.Collections.Generic;
using System.Text;
using NSEC.Util;
using System.Xml;
using System.IO;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Operations
{
    public class ClientNotify
    {
        public static void PushClientNotify(int mask, List<string> uids)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(dec);
            XmlElement node = doc.CreateElement("terminals");
            node.SetAttribute("mask", mask.ToString());
            doc.AppendChild(node);
            // An empty list still sends a root element with no children; a null list throws here,
            // outside the logging catch.
            foreach(var i in uids){
                XmlElement uidNode = doc.CreateElement("terminal");
                uidNode.SetAttribute("mask", mask.ToString());
                uidNode.SetAttribute("uid", i);
                node.AppendChild(uidNode);
            }
            PushNotifyByTcp(doc.InnerXml);
        }

        private static void PushNotifyByTcp(string data) {
            try
            {
                NSTPRequest request = new NSTPRequest()
                {
                    cmd = 15
                };
                request.stream = new MemoryStream(Encoding.UTF8.GetBytes(data));
                request.para.encode = true;
                NSTP.TSSendRequest(request);
            }
            catch
            {
                Logger.Log(LOG_LEVEL.ERROR, "PUSHNOTIFY_ERROR!!");
            }
        }
    }
}
