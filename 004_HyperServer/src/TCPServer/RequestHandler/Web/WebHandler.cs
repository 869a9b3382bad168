/*
 * Reads and writes the web classification table held by WebClassService. WebClassHandler lists
 * every returned entry as an item with its domain, numeric type and related value.
 * SetWebClassHandler parses one WebClass element, stores it under its domain and replies with no
 * stream.
 */
using NSEC.Common;
using ServerCore.PO;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using HyperServer.PO;
using HyperServer.Service.Others;

namespace HyperServer.TCPServer.RequestHandler.Web
{
    static class WebHandler
    {
        public static ResponseInfo WebClassHandler(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            XmlDocument doc = new XmlDocument();
            XmlElement re = doc.CreateElement("WebClasses");
            doc.AppendChild(re);

            List<WebInfo> list = global::HyperServer.Service.Others.WebClassService.GetInstance().GetAllWebs();
            foreach (WebInfo wnc in list)
            {
                XmlElement e = doc.CreateElement("item");
                e.SetAttribute("domain", wnc.domain);
                // The WebType enum is sent as its integer value, the same form SetWebClassHandler
                // parses back.
                e.SetAttribute("type", ((int)wnc.type).ToString());
                e.SetAttribute("related", wnc.related.ToString());
                re.AppendChild(e);
            }

            response.error = TSError.TS_ERROR_SUCCESS;
            response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));

            return response;
        }

        public static ResponseInfo SetWebClassHandler(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();
            XmlDocument doc = new XmlDocument();
            // There is no try block here, so a malformed body or a non-numeric related or type
            // value throws out of this method to its caller.
            doc.Load(req.body);
            XmlElement ele = doc.SelectSingleNode("WebClass") as XmlElement;
            WebInfo wnc = new WebInfo();
            wnc.domain = ele.GetAttribute("domain");
            wnc.related = int.Parse(ele.GetAttribute("related"));
            wnc.type = (WebType)int.Parse(ele.GetAttribute("type"));
            // Entries are keyed by domain, so setting an existing domain writes to the same key.
            global::HyperServer.Service.Others.WebClassService.GetInstance().Set(wnc.domain, wnc);

            response.error = TSError.TS_ERROR_SUCCESS;
            return response;
        }
    }
}
