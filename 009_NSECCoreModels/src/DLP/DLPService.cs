/*
 * Serializes the backup settings in a DLPBackUp to a Base64 string of UTF-8 XML, and parses such a
 * string back. CreateXml writes a backup root element. Under it goes a normal element with the
 * size, time span, flow and time-window attributes, followed by contain and except lists of item
 * elements whose type attributes come from the two string lists. GetControlAttributes reads that
 * same layout into a fresh DLPBackUp, so any value it cannot read keeps its field default.
 */
using Common.DB;
using MySql.Data.MySqlClient;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

using NSEC.Common.Auth;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.DLP
{
    using NSEC.Core.Models.Auth;

    /// <summary>
    /// The field initializers are the values GetControlAttributes returns when the XML has no
    /// normal element. For example, SizeEnd is 2 * 1024 * 1024 = 2097152 and Flow is 1024.
    /// </summary>
    public class DLPBackUp
    {
        public int SizeStart = 0;

        public int SizeEnd = 2 * 1024 * 1024;

        public int TimeSpan = 60;

        public int Flow = 1 * 1024;

        public string TimeStart = "00:00";

        public string TimeEnd = "23:59";

        /// <summary>
        /// Each entry becomes one item element under contain, with the string as its type
        /// attribute, and list order is kept in both directions.
        /// </summary>
        public List<string> Contain = new List<string>();

        public List<string> Except = new List<string>();
    }

    public class DLPBackConfig
    {
        public static string CreateXml(DLPBackUp item)
        {
            var xmlDoc = new XmlDocument();

            var root = xmlDoc.CreateElement("backup");
            xmlDoc.AppendChild(root);

            var xnlNormal = xmlDoc.CreateElement("normal");
            xnlNormal.SetAttribute("size_start", item.SizeStart.ToString());
            xnlNormal.SetAttribute("size_end", item.SizeEnd.ToString());
            xnlNormal.SetAttribute("time_span", item.TimeSpan.ToString());
            xnlNormal.SetAttribute("flow", item.Flow.ToString());
            xnlNormal.SetAttribute("time_start", item.TimeStart);
            xnlNormal.SetAttribute("time_end", item.TimeEnd);
            root.AppendChild(xnlNormal);

            xnlNormal = xmlDoc.CreateElement("contain");
            root.AppendChild(xnlNormal);
            foreach (var str in item.Contain)
            {
                var xnl = xmlDoc.CreateElement("item");
                xnl.SetAttribute("type", str);
                xnlNormal.AppendChild(xnl);
            }

            xnlNormal = xmlDoc.CreateElement("except");
            root.AppendChild(xnlNormal);
            foreach (var str in item.Except)
            {
                var xnl = xmlDoc.CreateElement("item");
                xnl.SetAttribute("type", str);
                xnlNormal.AppendChild(xnl);
            }

            // The document text is UTF-8 encoded and then Base64 encoded, so the stored value
            // holds no markup characters; GetControlAttributes undoes the two steps in reverse
            // order.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        public static DLPBackUp GetControlAttributes(string xml)
        {
            var result = new DLPBackUp();

            // Decoding runs before the try block, so a value that is not valid Base64 throws to
            // the caller instead of yielding the defaults.
            xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));

            // A failure below is swallowed and leaves result partly filled. For example, when
            // time_start is missing, reading Value on null throws after the four numbers are set,
            // so TimeStart, TimeEnd and both lists keep their defaults.
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                var part = xmlDoc.SelectSingleNode("backup");

                if (part != null)
                {
                    var xnlPart = part.SelectSingleNode("normal");
                    if (xnlPart != null && xnlPart.Attributes != null)
                    {
                        result.SizeStart = CommonUtil.AttributesZero(xnlPart.Attributes["size_start"]);
                        result.SizeEnd = CommonUtil.AttributesZero(xnlPart.Attributes["size_end"]);
                        result.TimeSpan = CommonUtil.AttributesZero(xnlPart.Attributes["time_span"]);
                        result.Flow = CommonUtil.AttributesZero(xnlPart.Attributes["flow"]);
                        result.TimeStart = xnlPart.Attributes["time_start"].Value;
                        result.TimeEnd = xnlPart.Attributes["time_end"].Value;
                    }

                    xnlPart = part.SelectSingleNode("contain");
                    if (xnlPart != null)
                    {
                        foreach (XmlNode node in xnlPart.ChildNodes)
                        {
                            // Text and comment children have null Attributes and are skipped. An
                            // element without a type attribute throws, and parsing ends with the
                            // items gathered so far.
                            if (node.Attributes != null)
                            {
                                result.Contain.Add(node.Attributes["type"].Value);
                            }
                        }
                    }

                    xnlPart = part.SelectSingleNode("except");
                    if (xnlPart != null)
                    {
                        foreach (XmlNode node in xnlPart.ChildNodes)
                        {
                            if (node.Attributes != null)
                            {
                                result.Except.Add(node.Attributes["type"].Value);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
