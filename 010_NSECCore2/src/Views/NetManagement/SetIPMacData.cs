using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using NSEC.Core.Models.Organization;
using NSEC.Core.Util;

namespace NSEC.Core2.Views.NetManagement
{
    /// <summary>
    /// The IP-MAC binding policy (48): Base64 of UTF-8 &lt;ipmac&gt;&lt;item uid ip mac comment
    /// state/&gt;..., state 1 bound, 0 unbound.
    /// </summary>
    public static class SetIPMacData
    {
        public static List<TerminalInfoData> GetIPMacBindData(string additional)
        {
            var list = new List<TerminalInfoData>();
            if (string.IsNullOrEmpty(additional))
            {
                return list;
            }
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
                foreach (XmlElement e in doc.SelectNodes("ipmac/item"))
                {
                    list.Add(new TerminalInfoData
                    {
                        Uid = e.GetAttribute("uid"),
                        Ip = e.GetAttribute("ip"),
                        Mac = e.GetAttribute("mac"),
                        Comment = e.GetAttribute("comment"),
                        State = (short)CommonUtil.AttributesZero(e.Attributes["state"])
                    });
                }
            }
            catch (Exception)
            {
            }
            return list;
        }

        /// <summary>
        /// Merges the rows into the stored bindings: they take the rows' IP, MAC and comment and
        /// the state op (1 bind, 0 unbind). "" when there is no row.
        /// </summary>
        public static string CreateXml(string oldAdditional, List<TerminalInfoData> rows, short op)
        {
            if (rows == null || rows.Count == 0)
            {
                return "";
            }
            var items = GetIPMacBindData(oldAdditional);
            foreach (var row in rows)
            {
                var item = items.FirstOrDefault(x => x.Uid == row.Uid);
                if (item == null)
                {
                    item = new TerminalInfoData { Uid = row.Uid };
                    items.Add(item);
                }
                item.Ip = row.Ip;
                item.Mac = row.Mac;
                item.Comment = row.Comment;
                item.State = op;
            }
            var doc = new XmlDocument();
            var root = doc.CreateElement("ipmac");
            doc.AppendChild(root);
            foreach (var item in items)
            {
                var e = doc.CreateElement("item");
                e.SetAttribute("uid", item.Uid);
                e.SetAttribute("ip", item.Ip ?? "");
                e.SetAttribute("mac", item.Mac ?? "");
                e.SetAttribute("comment", item.Comment ?? "");
                e.SetAttribute("state", item.State.ToString());
                root.AppendChild(e);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }
    }
}
