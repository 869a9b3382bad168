/*
 * Stores a list of process names as a Base64 string of UTF-8 XML, a single exp element whose
 * process attribute joins the names with semicolons, and parses that string back. CreateXml and
 * GetExps are inverses apart from empty names, which both drop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Setting
{
    public class ExceptionProcess
    {
        public  static string CreateXml(string[] items)
        {
            var result = string.Empty;
            items = items.Where(s => !string.IsNullOrEmpty(s)).ToArray();
            // With no non-empty names the result is an empty string rather than an empty element;
            // ["a","","b"] gives process="a;b;".
            if (items.Count()>0)
            {
                var exps = string.Empty;
                foreach (var item in items)
                {
                    exps += string.Format("{0};",item);
                }
                var xmlDocument = new XmlDocument();
                var config = xmlDocument.CreateElement("exp");
                config.SetAttribute("process", exps);
                xmlDocument.AppendChild(config);
                result = Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
            }
            return result;
        }

        public static List<string> GetExps(string xml)
        {
            var result=new List<string>();
            if (!string.IsNullOrEmpty(xml))
            {
                // Base64 decoding sits outside the try, so invalid input throws to the caller,
                // while XML errors return an empty list.
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                var xmlDocument = new XmlDocument();
                try
                {
                    xmlDocument.LoadXml(xml);
                    var nodeConfig = xmlDocument.SelectSingleNode("exp");
                    if (nodeConfig != null && nodeConfig.Attributes!= null)
                    {
                        result = nodeConfig.Attributes["process"].Value.Split(';').Where(s=>!string.IsNullOrEmpty(s)).ToList();
                    }
                }
                catch
                {
                }
            }
            return result;
        }
    }
}
