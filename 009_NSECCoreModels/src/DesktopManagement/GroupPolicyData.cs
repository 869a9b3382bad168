using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.DesktopManagement
{
    /// <summary>
    /// The group-policy restrictions (policy 5): Base64 of UTF-8 &lt;gpolicy&gt;&lt;item name value/&gt;...,
    /// one item per switch ("1" on, "0" off).
    /// </summary>
    public static class GroupPolicyData
    {
        public static Hashtable GetGPolicyInfos(string additional)
        {
            var ht = new Hashtable();
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
                foreach (XmlElement e in doc.SelectNodes("gpolicy/item"))
                {
                    ht[e.GetAttribute("name")] = e.GetAttribute("value");
                }
            }
            catch (Exception)
            {
            }
            return ht;
        }

        public static string CreateXml(Hashtable ht)
        {
            var doc = new XmlDocument();
            var root = doc.CreateElement("gpolicy");
            doc.AppendChild(root);
            foreach (DictionaryEntry de in ht)
            {
                var e = doc.CreateElement("item");
                e.SetAttribute("name", de.Key.ToString());
                e.SetAttribute("value", Convert.ToString(de.Value));
                root.AppendChild(e);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }
    }
}
