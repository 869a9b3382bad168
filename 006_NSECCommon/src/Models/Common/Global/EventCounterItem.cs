using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace NSEC.Common.Models.Common.Global
{
    /// <summary>
    /// The whole counting report in one JSON object; the constructor fills every collection so a
    /// fresh instance serializes to empty lists and objects instead of nulls.
    /// </summary>
    public class ModuleEventCountInfo
    {
        /// <summary>
        /// Times are plain strings, so their format is whatever the producer writes; nothing here
        /// parses or checks them.
        /// </summary>
        [JsonProperty("CurrentTime")]
        public string CurrentTime { get; set; }

        /// <summary>
        /// One EventCounterItem per entry in Current, against a single combined Last.
        /// </summary>
        [JsonProperty("Current")]
        public List<EventCounterItem> Current { get; set; }

        /// <summary>
        /// 上一次的事件计数汇总，按分组分类
        /// </summary>
        [JsonProperty("Last")]
        public EventCounterItem Last { get; set; }

        /// <summary>
        /// 事件数量排名汇总
        /// </summary>
        [JsonProperty("Rank")]
        public RankCounterItem Rank { get; set; }

        /// <summary>
        /// 报警统计
        /// </summary>
        [JsonProperty("Alert")]
        public AlertItem Alert { get; set; }

        /// <summary>
        /// Json.NET reuses these prebuilt objects and fills them in, so a payload that omits a
        /// member leaves an empty object rather than null.
        /// </summary>
        public ModuleEventCountInfo()
        {
            this.Current = new List<EventCounterItem>();
            this.Last = new EventCounterItem();
            this.Rank = new RankCounterItem();
            this.Alert = new AlertItem();
        }
    }

    /// <summary>
    /// Event counts for one period, one int per monitored category; a key missing from the JSON
    /// leaves that count at 0.
    /// </summary>
    public class EventCounterItem
    {
        [JsonProperty("Time")]
        public string Time { get; set; }

        /// <summary>
        /// DefaultValue(0) matters only if DefaultValueHandling is changed; under the default
        /// settings a 0 is still written.
        /// </summary>
        [JsonProperty("Web")]
        [DefaultValue(0)]
        public int Web { get; set; }

        [JsonProperty("IM")]
        [DefaultValue(0)]
        public int IM { get; set; }

        [JsonProperty("Mail")]
        public int Mail { get; set; }

        [JsonProperty("File")]
        public int File { get; set; }

        [JsonProperty("Print")]
        public int Print { get; set; }

        [JsonProperty("Capture")]
        public int Capture { get; set; }

        [JsonProperty("LeakTrack")]
        public int LeakTrack { get; set; }

        [JsonProperty("PowerEvent")]
        public int PowerEvent { get; set; }

        [JsonProperty("Clipboard")]
        public int Clipboard { get; set; }

        [JsonProperty("AppLog")]
        public int AppLog { get; set; }

        [JsonProperty("ScreenVideo")]
        public int ScreenVideo { get; set; }

        /// <summary>
        /// The JSON key is "DiskCrpt" as spelled, and the property name must keep matching it for
        /// existing data to bind.
        /// </summary>
        [JsonProperty("DiskCrpt")]
        public int DiskCrpt { get; set; }

        [JsonProperty("UnAuthedConnection")]
        public int UnAuthedConnection { get; set; }

        [JsonProperty("IPSec")]
        public int IPSec { get; set; }

        [JsonProperty("MonitorPosts")]
        public int MonitorPosts { get; set; }

        [JsonProperty("IVEvent")]
        public int IVEvent { get; set; }

        [JsonProperty("AssetsChanged")]
        public int AssetsChanged { get; set; }

        [JsonProperty("Keyboard")]
        public int Keyboard { get; set; }

        [JsonProperty("Patch")]
        public int Patch { get; set; }

        [JsonProperty("Efficiency")]
        public int Efficiency { get; set; }

        [JsonProperty("WebOperate")]
        public int WebOperate { get; set; }

        [JsonProperty("USB")]
        public int USB { get; set; }

        [JsonProperty("USBCrypt")]
        public int USBCrypt { get; set; }

        [JsonProperty("USBAuthorized")]
        public int USBAuthorized { get; set; }

        [JsonProperty("USBNormal")]
        public int USBNormal { get; set; }

        [JsonProperty("USBTrans")]
        public int USBTrans { get; set; }

        [JsonProperty("LeakInternet")]
        public int LeakInternet { get; set; }

        [JsonProperty("LeakUSB")]
        public int LeakUSB { get; set; }

        [JsonProperty("LeakOther")]
        public int LeakOther { get; set; }

        [JsonProperty("LeakDocument")]
        public int LeakDocument { get; set; }

        [JsonProperty("LeakPicture")]
        public int LeakPicture { get; set; }

        [JsonProperty("LeakDraw")]
        public int LeakDraw { get; set; }

        [JsonProperty("LeakMedia")]
        public int LeakMedia { get; set; }

        [JsonProperty("LeakCode")]
        public int LeakCode { get; set; }

        [JsonProperty("LeakFileOther")]
        public int LeakFileOther { get; set; }

        [JsonProperty("LeakWebSen")]
        public int LeakWebSen { get; set; }

        [JsonProperty("LeakWeb")]
        public int LeakWeb { get; set; }

        [JsonProperty("LeakIMSen")]
        public int LeakIMSen { get; set; }

        [JsonProperty("LeakIM")]
        public int LeakIM { get; set; }

        [JsonProperty("LeakNetdiskSen")]
        public int LeakNetdiskSen { get; set; }

        [JsonProperty("LeakNetdisk")]
        public int LeakNetdisk { get; set; }

        [JsonProperty("LeakMailSen")]
        public int LeakMailSen { get; set; }

        [JsonProperty("LeakMail")]
        public int LeakMail { get; set; }

        [JsonProperty("LeakUdiskSen")]
        public int LeakUdiskSen { get; set; }

        [JsonProperty("LeakUdisk")]
        public int LeakUdisk { get; set; }

        [JsonProperty("LeakInternetOtherSen")]
        public int LeakInternetOtherSen { get; set; }

        [JsonProperty("LeakInternetOther")]
        public int LeakInternetOther { get; set; }

        [JsonProperty("HardwareChanged")]
        public int HardwareChanged { get; set; }
        [JsonProperty("SoftwareChanged")]
        public int SoftwareChanged { get; set; }
    }

    /// <summary>
    /// Per-category user rankings; the list order is kept as received, and nothing here sorts or
    /// limits it.
    /// </summary>
    public class RankCounterItem
    {
        [JsonProperty("NetAll")]
        public List<RankUserCounterItem> NetAll { get; set; }

        [JsonProperty("NetWeb")]
        public List<RankUserCounterItem> NetWeb { get; set; }

        [JsonProperty("NetMail")]
        public List<RankUserCounterItem> NetMail { get; set; }

        [JsonProperty("NetIm")]
        public List<RankUserCounterItem> NetIm { get; set; }

        [JsonProperty("NetLeakWeb")]
        public List<RankUserCounterItem> NetLeakWeb { get; set; }

        [JsonProperty("EquipmentLeakUSB")]
        public List<RankUserCounterItem> EquipmentLeakUSB { get; set; }

        [JsonProperty("DocLeak")]
        public List<RankUserCounterItem> DocLeak { get; set; }

        [JsonProperty("DocAll")]
        public List<RankUserCounterItem> DocAll { get; set; }

        [JsonProperty("DocFileOper")]
        public List<RankUserCounterItem> DocFileOper { get; set; }


        [JsonProperty("DocScreenShot")]
        public List<RankUserCounterItem> DocScreenShot { get; set; }

        [JsonProperty("DocPrint")]
        public List<RankUserCounterItem> DocPrint { get; set; }

        /// <summary>
        /// Every list starts empty so that callers can Add without checking for null.
        /// </summary>
        public RankCounterItem()
        {
            NetAll = new List<RankUserCounterItem>();
            NetWeb = new List<RankUserCounterItem>();
            NetIm = new List<RankUserCounterItem>();
            NetMail = new List<RankUserCounterItem>();
            NetLeakWeb = new List<RankUserCounterItem>();
            EquipmentLeakUSB = new List<RankUserCounterItem>();
            DocAll = new List<RankUserCounterItem>();
            DocLeak = new List<RankUserCounterItem>();
            DocFileOper = new List<RankUserCounterItem>();
            DocScreenShot = new List<RankUserCounterItem>();
            DocPrint = new List<RankUserCounterItem>();
        }
    }

    /// <summary>
    /// The count is kept in a backing field that starts at 0, so an entry without "Count" in the
    /// JSON ranks with zero.
    /// </summary>
    public class RankUserCounterItem
    {
        private int icount = 0;
        /// <summary>
        /// The JSON keys are "Uid" and "Count", not the lower-case property names, so renaming the
        /// properties does not change the wire format.
        /// </summary>
        [JsonProperty("Uid")]
        public string uid { get; set; }

        [JsonProperty("Count")]
        public int count
        {
            get
            {
                return icount;
            }
            set
            {
                icount = value;
            }
        }
    }

    /// <summary>
    /// Alerts are split into network and document lists, and both start empty; a JSON null for
    /// either key can still set it to null.
    /// </summary>
    public class AlertItem
    {
        [JsonProperty(PropertyName = "NetWork")]
        public List<AlertInfo> NetWork { get { return _network; } set { _network = value; } }

        [JsonProperty(PropertyName = "Doc")]
        public List<AlertInfo> Doc { get { return _doc; } set { _doc = value; } }

        List<AlertInfo> _network = new List<AlertInfo>();
        List<AlertInfo> _doc = new List<AlertInfo>();
    }

    public class AlertInfo
    {
        [JsonProperty(PropertyName = "Uid")]
        public string Uid { get; set; }
        [JsonProperty(PropertyName = "Time")]
        public string Time { get; set; }
        [JsonProperty(PropertyName = "Message")]
        public string Message { get; set; }
        /// <summary>
        /// DefaultValue(-1) only marks intent; a missing "Type" still deserializes as 0 unless the
        /// serializer settings populate defaults.
        /// </summary>
        [JsonProperty(PropertyName = "Type")]
        [DefaultValue(-1)]
        public int Type { get; set; }
    }
}
