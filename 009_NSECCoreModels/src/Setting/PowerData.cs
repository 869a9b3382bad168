/*
 * Converts power-saving settings between a PowerSavingInfo object and a Base64 string of UTF-8
 * XML. CreateXml writes a power element with monitor, sleep and screenlock attributes plus one
 * child per task, named by the task's name. GetPower reads that layout back, turning each child
 * into a PowerTask. The -1 defaults on PowerSavingInfo are also what GetPower returns when the
 * input is empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Setting
{
    public class PowerData
    {
        public static string CreateXml(PowerSavingInfo item)
        {
            var xmlDocument = new XmlDocument();
            var config = xmlDocument.CreateElement("power");
            config.SetAttribute("monitor", item.monitor.ToString());
            config.SetAttribute("sleep", item.sleep.ToString());
            config.SetAttribute("screenlock", item.screenlock.ToString());
            xmlDocument.AppendChild(config);
            foreach (var powerTask in item.tasks)
            {
                // The task name becomes the element name, so it must be a valid XML name; GetPower
                // restores it from LocalName.
                var task = xmlDocument.CreateElement(powerTask.name);
                task.SetAttribute("on", powerTask.on);
                task.SetAttribute("time", powerTask.time);
                task.SetAttribute("power", powerTask.power.ToString());
                task.SetAttribute("operation", powerTask.operation);
                config.AppendChild(task);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }

        /// <summary>
        /// Empty input returns the defaults. Base64 decoding is outside the try, so malformed input
        /// throws, while XML errors leave only the fields filled so far.
        /// </summary>
        public static PowerSavingInfo GetPower(string xml)
        {
            var powerConfig=new PowerSavingInfo();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                var xmlDocument = new XmlDocument();
                try
                {
                    xmlDocument.LoadXml(xml);
                    var nodeConfig = (XmlElement)xmlDocument.SelectSingleNode("power");
                    if (nodeConfig != null)
                    {
                        // -1 is the fallback passed for these three numeric attributes, the same
                        // value the fields start with.
                        powerConfig.monitor = CommonUtil.StringToInt(nodeConfig.GetAttribute("monitor"), -1);
                        powerConfig.sleep = CommonUtil.StringToInt(nodeConfig.GetAttribute("sleep"), -1);
                        powerConfig.screenlock = CommonUtil.StringToInt(nodeConfig.GetAttribute("screenlock"), -1);
                        if (nodeConfig.HasChildNodes)
                        {
                            foreach (XmlNode child in nodeConfig.ChildNodes)
                            {
                                var task=new PowerTask();
                                task.name = child.LocalName;
                                task.on = CommonUtil.IsNullAttributes(child.Attributes["on"]);
                                task.time = CommonUtil.IsNullAttributes(child.Attributes["time"]);
                                // A task's power falls back to 1 rather than -1.
                                task.power = CommonUtil.StringToInt(CommonUtil.IsNullAttributes(child.Attributes["power"]), 1);
                                task.operation = CommonUtil.IsNullAttributes(child.Attributes["operation"]);
                                powerConfig.tasks.Add(task);
                            }
                        }
                    }
                } 
                catch 
                { 
                }
            }
            return powerConfig;
        }


    }

    public class PowerSavingInfo
    {
        public int monitor = -1;
        public int sleep = -1;
        public int screenlock = -1;
        public List<PowerTask> tasks = new List<PowerTask>();
    }

    /// <summary>
    /// One scheduled power task; on, time and operation are kept as the strings read from their
    /// attributes.
    /// </summary>
    public class PowerTask
    {
        public string name;
        public string on;
        public string time;
        public int power;
        public string operation;
    }
}
