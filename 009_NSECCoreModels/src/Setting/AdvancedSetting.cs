/*
 * Converts debug switches between a DebugConfigData object and a Base64 string of UTF-8 XML
 * holding a single DebugConfig element. It also works out an RTS speed value from two global
 * config keys. GetDebugConfig and CreateXml are inverses for the ssl, netfilter and dtcore
 * attributes; nfsflt is not written to or read from the XML.
 */
using System;
using System.Text;
using System.Xml;
using NSEC.Core.Services;

namespace NSEC.Core.Models.Setting
{
    public class AdvancedSetting
    {
        public static DebugConfigData GetDebugConfig(string xml)
        {

            DebugConfigData data= new DebugConfigData();
            // Decoding happens before the try, so a null or malformed Base64 string throws to the
            // caller. A missing attribute or bad number is swallowed, leaving the remaining
            // switches at 0.
            xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
            try
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);
                var nodeConfig = xmlDocument.SelectSingleNode("DebugConfig");
                if (nodeConfig != null && nodeConfig.Attributes !=null)
                {
                    data.ssl = Convert.ToInt16(nodeConfig.Attributes["ssl"].Value);
                    data.netfilter = Convert.ToInt16(nodeConfig.Attributes["netfilter"].Value);
                    data.dtcore =Convert.ToInt16(nodeConfig.Attributes["dtcore"].Value);
                }
            }
            catch
            {
            }
            return data;
        }

        public static string CreateXml(DebugConfigData data)
        {
            var xmlDocument = new XmlDocument();
            
            XmlElement config = xmlDocument.CreateElement("DebugConfig");
            config.SetAttribute("ssl", data.ssl.ToString());
            config.SetAttribute("netfilter", data.netfilter.ToString());
            config.SetAttribute("dtcore", data.dtcore.ToString());
            xmlDocument.AppendChild(config);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }

        /// <summary>
        /// Image turbo set to 1 forces 100; otherwise client_rts_speed may overwrite the 500
        /// default. A result of 0 is replaced by 500, so with turbo off and client_rts_speed 0 the
        /// method returns 500.
        /// </summary>
        public static int GetRtsspeed()
        {
            var speed=500;
            var imageTurbo= 0;

            GlobalConfig.GetInstance().GetConfigData("global_rts_imageTurbo", ref imageTurbo);
            if (imageTurbo == 1)
            {
                speed = 100;
            }
            else
            {
                
                GlobalConfig.GetInstance().GetConfigData("client_rts_speed", ref speed);
            }
            if (speed == 0)
            {
                speed = 500;
            }
            return speed;
        }
    }

    public class DebugConfigData
    {
        public DebugConfigData()
        {
            ssl = 0;
            netfilter = 0;
            dtcore = 0;
            nfsflt = 0;
        }

        public short ssl { get; set; }
        public short netfilter { get; set; }
        public short dtcore { get; set; }
        public short nfsflt { get; set; }
    }

}
