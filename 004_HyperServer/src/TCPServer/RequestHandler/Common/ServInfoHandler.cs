/*
 * Answers the server's informational requests: server time, machine code, a terminal's auth mark,
 * a key file, the version and a global status snapshot. Each handler builds a new ResponseInfo,
 * writes its answer as UTF-8 text or a small XML document into a MemoryStream, and sets
 * TS_ERROR_SUCCESS. On the paths that find nothing, the response comes back with no stream and its
 * error left at whatever ResponseInfo starts with. Only GetAuthInfo reads the request (its uid)
 * and only GetKey rewrites it; the other handlers ignore req.
 */
using HyperServer.PO;
using ServerCore.PO;
using System;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.Common
{
    static class ServInfoHandler
    {
        /// <summary>
        /// 获取服务器系统时间
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetServerTime(RequestInfo req)
        {
            var objResInfo = new ResponseInfo();
            DateTime datTime = DateTime.Now;
            // Local server time on a 24-hour clock, with no time zone or milliseconds, so the text
            // is always 19 characters long.
            objResInfo.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(datTime.ToString("yyyy-MM-dd HH:mm:ss")));
            objResInfo.error = TSError.TS_ERROR_SUCCESS;
            return objResInfo;
        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetMachineCode(RequestInfo req)
        {
            ResponseInfo objResInfo = new ResponseInfo();
            string code;
            bool key;
            // Both values come back through out parameters; when code is null or empty, nothing is
            // written and success is not set.
            Service.Monitor32.Monitor2.GetInstance().GetEncodeMachineCode(out code, out key);
            if (!string.IsNullOrEmpty(code))
            {
                XmlDocument doc = new XmlDocument();
                XmlElement objXEle = doc.CreateElement("root");
                objXEle.SetAttribute("code", code);
                // The boolean becomes "1" or "0", so the document is a single element such as
                // <root code="..." ukey="1" />.
                objXEle.SetAttribute("ukey", key ? "1" : "0");
                doc.AppendChild(objXEle);
                objResInfo.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
                objResInfo.error = TSError.TS_ERROR_SUCCESS;
            }
            return objResInfo;
        }

        public static ResponseInfo GetAuthInfo(RequestInfo req)
        {
            ResponseInfo objResInfo = new ResponseInfo();

            // A uid with no terminal record gets the default response with no stream.
            Terminal t = Dao.TerminalDao.GetTerminal(req.uid);
            if (t == null)
                return objResInfo;

            XmlDocument doc = new XmlDocument();
            XmlElement objXEle = doc.CreateElement("AuthInfo");
            doc.AppendChild(objXEle);
            objXEle.SetAttribute("mark", t.mark.ToString());
            objResInfo.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
            objResInfo.error = TSError.TS_ERROR_SUCCESS;

            return objResInfo;
        }

        public static ResponseInfo GetKey(RequestInfo req)
        {
            ResponseInfo objResInfo = new ResponseInfo();
            // The client's own uri is overwritten, so whatever was asked for, the download handler
            // serves this fixed config file and its response is passed back unchanged.
            req.uri = "\\static\\config\\NSec.nKey";
            return File.FileHandler.DownloadFileHandle(req);
        }

        /// <summary>
        /// 获取HyperServer的版本号
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static ResponseInfo GetServerVersion(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();
            response.error = TSError.TS_ERROR_SUCCESS;
            // Version of the assembly running this code, in its four-part dotted form.
            response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
            return response;
        }

        public static ResponseInfo GetGlobalState(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            XmlDocument doc = new XmlDocument();
            XmlElement e = doc.CreateElement("servstate");
            // up and down are the sent and received packet sizes over the traffic service's
            // five-second window, read through two separate calls.
            e.SetAttribute("up", Service.Net.NetTraffic.GetInstance().GetSendPacketSizeIn5Sec().ToString());
            e.SetAttribute("down", Service.Net.NetTraffic.GetInstance().GetRecvPacketSizeIn5Sec().ToString());
            e.SetAttribute("unreadalert", Service.Alert.AlertService.GetInstance().GetUnreadAlertCount().ToString());
            e.SetAttribute("servversion", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            doc.AppendChild(e);
            response.stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
            response.error = TSError.TS_ERROR_SUCCESS;
            return response;
        }
    }
}
