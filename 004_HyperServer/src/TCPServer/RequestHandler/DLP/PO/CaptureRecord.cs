/*
 * Plain holder of three public string fields, uid, date and file, with no behaviour.
 */
using System.Xml.Serialization;

namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    /// <summary>
    /// dlp监控日志
    /// </summary>
    public class CaptureRecord
    {
        public string uid;
        public string date;
        public string file;
    }
}
