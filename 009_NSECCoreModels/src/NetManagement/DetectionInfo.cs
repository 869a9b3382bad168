using System;
using System.Collections;
using System.Text;
using System.Xml;
using NSEC.MP.Common;

namespace NSEC.Core.Models.NetManagement
{
    public class DetectionInfo
    {
        /// <summary>
        /// 规定 提示信息
        /// </summary>
        public static Hashtable GetDetectionRule()
        {
            return new Hashtable()
            {
                { TextResources.NetTrusted011, new DetectionRule() { des = TextResources.NetTrusted001, note = TextResources.NetTrusted002 }  },
                { TextResources.NetTrusted012, new DetectionRule() { des = TextResources.NetTrusted003, note = TextResources.NetTrusted004 }  },
                { TextResources.NetTrusted013, new DetectionRule() { des = TextResources.NetTrusted005, note = TextResources.NetTrusted006 }  },
                { TextResources.NetTrusted014, new DetectionRule() { des = TextResources.NetTrusted007, note = TextResources.NetTrusted008 }  },
                { TextResources.NetTrusted015, new DetectionRule() { des = TextResources.NetTrusted009, note = TextResources.NetTrusted010 }  }
            };
        }

        public static TrustedNetData GeTTrustedNetData(string additional)
        {
            TrustedNetData tData = new TrustedNetData();
            Hashtable rules = GetDetectionRule();
            try
            {
                string strXML = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(additional));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strXML);

                XmlNode rootNode = doc.SelectSingleNode("TrustedNetwork");
                if (rootNode != null)
                {
                    XmlNode chooseNode = rootNode.SelectSingleNode("choose");
                    tData.count = Convert.ToInt32(GetCunt(chooseNode.Attributes["count"], ""));

                    XmlNode checkNode = rootNode.SelectSingleNode("check");
                    tData.warning = GetCunt(checkNode.Attributes["warning"], "");
                    tData.broken = GetCunt(checkNode.Attributes["broken"], "");

                    XmlNode networkNode = rootNode.SelectSingleNode("Network");
                    foreach (XmlNode node in networkNode.ChildNodes)
                    {
                        string name = GetCunt(node.Attributes["name"], "");
                        DetectionRule rule = rules[name] as DetectionRule;
                        if (rule != null)
                        {
                            Detection data = new Detection()
                            {
                                name = name,
                                value = GetCunt(node.Attributes["value"], ""),
                                des = rule.des
                            };
                            tData.detections.Add(data);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return tData;
        }

        private static string GetCunt(XmlAttribute obj, string str)
        {
            if (obj == null || string.IsNullOrEmpty(obj.Value))
            {
                return str;
            }
            return obj.Value;
        }

        public static string GetAdditional(TrustedNetData netdata)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("TrustedNetwork");
            doc.AppendChild(root);
            // 选择安全状态
            XmlElement choose = doc.CreateElement("choose");
            choose.SetAttribute("count", netdata.count.ToString());
            root.AppendChild(choose);
            // 可信网络检测项中存在风险 | 可信网络检测项存在严重风险需要立即排除
            XmlElement check = doc.CreateElement("check");
            check.SetAttribute("warning", netdata.warning);
            check.SetAttribute("broken", netdata.broken);
            root.AppendChild(check);
            // 网络详情
            XmlElement network = doc.CreateElement("Network");
            root.AppendChild(network);
            foreach (Detection model in netdata.detections)
            {
                XmlElement item = doc.CreateElement("item");
                item.SetAttribute("value", model.value);
                item.SetAttribute("name", model.name);
                network.AppendChild(item);
            }                      
            string xml = doc.InnerXml;
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml));
        }
    }
}
