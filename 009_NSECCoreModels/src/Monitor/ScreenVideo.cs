using System;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Monitor
{
    /// <summary>
    /// The screen-recording settings of policy 8.
    /// </summary>
    public class ScSettingData
    {
        public int Speed { get; set; }
        public int Keep { get; set; }
        public int CutOff { get; set; }
        public string Backup { get; set; }
        public int Quality { get; set; }
        public short shutdownupload { get; set; }

        public ScSettingData(int speed, int keep, int cutOff, string backup, int quality)
        {
            Speed = speed;
            Keep = keep;
            CutOff = cutOff;
            Backup = backup;
            Quality = quality;
        }
    }

    /// <summary>
    /// Reads and writes the screen-recording policy: Base64 of UTF-8
    /// &lt;screenvideo speed keep cutoff backup quality shutdownupload/&gt;.
    /// </summary>
    public static class ScreenVideo
    {
        public static ScSettingData GetScSettingData(string additional)
        {
            var data = new ScSettingData(2, 30, 1, "0", 2);
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(additional)));
                var e = doc.SelectSingleNode("screenvideo") as XmlElement;
                if (e != null)
                {
                    data.Speed = CommonUtil.AtrributeToInt(e.Attributes["speed"], data.Speed);
                    data.Keep = CommonUtil.AtrributeToInt(e.Attributes["keep"], data.Keep);
                    data.CutOff = CommonUtil.AtrributeToInt(e.Attributes["cutoff"], data.CutOff);
                    data.Backup = CommonUtil.IsNullAttributes(e.Attributes["backup"], data.Backup);
                    data.Quality = CommonUtil.AtrributeToInt(e.Attributes["quality"], data.Quality);
                    data.shutdownupload = (short)CommonUtil.AttributesZero(e.Attributes["shutdownupload"]);
                }
            }
            catch (Exception)
            {
            }
            return data;
        }

        public static string CreateXml(ScSettingData data)
        {
            var doc = new XmlDocument();
            var e = doc.CreateElement("screenvideo");
            e.SetAttribute("speed", data.Speed.ToString());
            e.SetAttribute("keep", data.Keep.ToString());
            e.SetAttribute("cutoff", data.CutOff.ToString());
            e.SetAttribute("backup", data.Backup);
            e.SetAttribute("quality", data.Quality.ToString());
            e.SetAttribute("shutdownupload", data.shutdownupload.ToString());
            doc.AppendChild(e);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }
    }
}
