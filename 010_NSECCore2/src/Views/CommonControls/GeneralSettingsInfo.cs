using System;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.CommonControls
{
    /// <summary>
    /// The common settings of a policy (tbl_policy2.common_para): its type and its validity,
    /// date = "hhmmsshhmmss;" ranges ("000000240000;" = always).
    /// </summary>
    public class GeneralSettingsData
    {
        public int type;
        public string date = "000000240000;";
    }

    /// <summary>
    /// Reads and writes common_para: Base64 of UTF-8 &lt;general type date/&gt;.
    /// </summary>
    public static class GeneralSettingsInfo
    {
        public static GeneralSettingsData ReadGeneralSettingsData(string commonpara)
        {
            var data = new GeneralSettingsData();
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(commonpara)));
                var node = doc.SelectSingleNode("general") as XmlElement;
                if (node != null)
                {
                    data.type = NSEC.Core.Util.CommonUtil.AttributesZero(node.Attributes["type"]);
                    data.date = node.GetAttribute("date");
                }
            }
            catch (Exception)
            {
            }
            return data;
        }

        public static string GetGeneralSettingsData(GeneralSettingsData data)
        {
            var doc = new XmlDocument();
            var root = doc.CreateElement("general");
            root.SetAttribute("type", data.type.ToString());
            root.SetAttribute("date", data.date ?? "");
            doc.AppendChild(root);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }
    }
}
