/*
 * Asks the NSTP service for the basic report and hands back the UTF-8 text of the reply. The
 * request is an XML element basicreport whose uids and dates attributes hold the lists joined with
 * semicolons. GetBasicReport sends the caller's UIDs, and GetSoftReport sends the same command
 * with uids set to "*". Both return false with an empty string when the service reports an error
 * or the send throws, and they log only the thrown case.
 */
using NSEC.MP.Common;
using NSEC.Common.Model;
using NSEC.Core.Objects;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Core.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Reportform
{
    /// <summary>
    /// 基本信息统计
    /// </summary>
    public class BasicReport
    {

        /// <summary>
        /// 获取基本统计
        /// </summary>
        /// <param name="uids">UID列表</param>
        /// <param name="dates">日期列表</param>
        public static bool GetBasicReport(List<string> uids, List<string> dates, out string xml)
        {
            bool retval = false;

            // Each entry is followed by a semicolon, so a list of u1 and u2 gives "u1;u2;" and an
            // empty list gives an empty attribute.
            string uidStr = "";
            foreach (string uid in uids) {
                uidStr = uidStr + uid + ";";
            }

            string dateStr = "";
            foreach (string date in dates) {
                dateStr = dateStr + date + ";";
            }

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("basicreport");
            root.SetAttribute("uids", uidStr);
            root.SetAttribute("dates", dateStr);

            doc.AppendChild(root);
            NSTPRequest request = new NSTPRequest();
            request.cmd = NSTPCMD.TS_CMD_GET_BASIC_REPORT;
            request.para.encode = true;
            // The request body is the document's InnerXml encoded as UTF-8 bytes.
            request.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            try {
                NSTPResponse response = NSTP.TSSendRequest(request);
                if (response.error == NSTPError.TS_ERROR_SUCCESS) {
                    retval = true;
                    xml = Encoding.UTF8.GetString(response.buffer);
                } else {
                    xml = "";
                }
            } catch (Exception ex) {
                Logger.Log(LOG_LEVEL.ERROR, "GetBasicReport." + ex.Message);
                retval = false;
                xml = "";
            }

            return retval;
        }

        public static bool GetSoftReport(List<String> dates, out string xml) {
            bool retval = false;

            string dateStr = "";
            foreach (string date in dates) {
                dateStr = dateStr + date + ";";
            }

            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("basicreport");
			// The wildcard in uids takes the place of an explicit UID list; the rest of the
			// request matches GetBasicReport.
			root.SetAttribute("uids", "*");
            root.SetAttribute("dates", dateStr);

            doc.AppendChild(root);
            NSTPRequest request = new NSTPRequest();
            request.cmd = NSTPCMD.TS_CMD_GET_BASIC_REPORT;
            request.para.encode = true;
            request.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));
            try {
                NSTPResponse response = NSTP.TSSendRequest(request);
                if (response.error == NSTPError.TS_ERROR_SUCCESS) {
					// A success reply without a buffer counts as failure here, returning false and
					// an empty string.
					if (response.buffer != null) {
						retval = true;
						xml = Encoding.UTF8.GetString(response.buffer);
					} else {
						retval = false;
						xml = "";
					}
                } else {
                    xml = "";
                }
            } catch (Exception ex) {
                Logger.Log(LOG_LEVEL.ERROR, "GetSoftReport." + ex.Message);
                retval = false;
                xml = "";
            }

            return retval;
        }

    }
}
