/*
 * Answers a disk-space request with a single XML element. The element carries the drive name,
 * total space and free space, read from the shared ServerPerfMonitor instance, and is returned as
 * UTF-8 bytes in a memory stream.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using ServerCore.PO;
using ServerCore;

namespace HyperServer
{
    public class SeverDiskSpace
    {

        public static ResponseInfo GetServerSpaceHandle(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement node = xmlDocument.CreateElement("serverspace");

                node.SetAttribute("driver", ServerPerfMonitor.GetInstance().GetDriverName());
                node.SetAttribute("totalspace", ServerPerfMonitor.GetInstance().GetDiskSpace().ToString());
                node.SetAttribute("freespace", ServerPerfMonitor.GetInstance().GetDiskFreeSpace2().ToString());

                xmlDocument.AppendChild(node);

                resp.stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
                resp.error = TSError.TS_ERROR_SUCCESS;
            }
            catch (Exception)
            {
                resp.error = TSError.TS_ERROR_EXCEPTION;
            }

            return resp;
        }
    }
}
