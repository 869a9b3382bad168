using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ServerCore.PO;

namespace HyperServer.TCPServer.RequestHandler
{
    /// <summary>
    /// A request's XML body and an XML answer, for the agents' DLP and operations handlers.
    /// </summary>
    internal static class XmlBody
    {
        public static XmlDocument Load(RequestInfo req)
        {
            XmlDocument body = new XmlDocument();
            body.XmlResolver = null;
            body.Load(req.body);
            return body;
        }

        /// <summary>
        /// The elements under the body's root.
        /// </summary>
        public static IEnumerable<XmlElement> Items(RequestInfo req)
        {
            return Load(req).DocumentElement.ChildNodes.OfType<XmlElement>();
        }

        public static ResponseInfo Answer(XmlDocument doc)
        {
            return new ResponseInfo { stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml)), error = TSError.TS_ERROR_SUCCESS };
        }

        /// <summary>
        /// A new element under parent, or the document's root when parent is null.
        /// </summary>
        public static XmlElement Add(XmlDocument doc, XmlNode parent, string name = "item")
        {
            XmlElement e = doc.CreateElement(name);
            (parent ?? doc).AppendChild(e);
            return e;
        }
    }
}
