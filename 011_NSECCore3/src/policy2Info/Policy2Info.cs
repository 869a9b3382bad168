/*
 * Defines the JSON shape of a file-protection policy as model classes for Json.NET. FileInfo is
 * the root with three sections: Doc, Screen and Print. Doc further splits into Operation,
 * Distribution, Control and Prevent, each pairing a MonitorInfo with integer flags and string
 * lists. Every object- and list-valued field starts with a new instance, so a new FileInfo
 * serializes as a full tree with empty lists and zero flags rather than nulls. Several JSON keys
 * differ from their C# names, so the JsonProperty attributes, not the property names, define the
 * wire format.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.View.Collection3.Views.Other;
using System.Collections.Generic;

namespace NSEC.Core3.policy2Info
{
    public class Policy2Info
    {
        public static void GetAdditional()
        {
            FileInfo info = new FileInfo();
        }
    }

    /// <summary>
    /// This FileInfo is the policy root in NSEC.Core3.policy2Info, not System.IO.FileInfo;
    /// System.IO is not among this file's usings, so the name resolves to this class.
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// The property is named DocumentInfo, the same as its type, but it is written under the
        /// key "Doc".
        /// </summary>
        private DocumentInfo _doc = new DocumentInfo();
        [JsonProperty(PropertyName ="Doc")]
        public DocumentInfo DocumentInfo
        {
            get { return _doc; }
            set { _doc = value; }
        }

        private ScreenCtrlInfo _screen = new ScreenCtrlInfo();
        [JsonProperty(PropertyName="Screen")]
        public ScreenCtrlInfo Screen
        {
            get { return _screen; }
            set { _screen = value; }
        }

        private PrintCtrlInfo _print = new PrintCtrlInfo();
        [JsonProperty(PropertyName ="Print")]
        public PrintCtrlInfo Print
        {
            get { return _print; }
            set { _print = value; }
        }
    }

    /// <summary>
    /// Document section with four sub-sections written as "Operation", "Distribution" (a
    /// LeakTrackMonitorInfo), "Control" (a LeakTrackCtrlInfo) and "Prevent" (a PreventCtrlInfo).
    /// </summary>
    public class DocumentInfo
    {
        private OperationCtrlInfo _ope = new OperationCtrlInfo();
        [JsonProperty(PropertyName="Operation")]
        public OperationCtrlInfo Operation
        {
            get { return _ope; }
            set { _ope = value; }
        }
        /// <summary>
        /// Distribution and Control use different classes, LeakTrackMonitorInfo for the first and
        /// LeakTrackCtrlInfo for the second, though both fields start as new instances.
        /// </summary>
        private LeakTrackMonitorInfo _dis = new LeakTrackMonitorInfo();
        [JsonProperty(PropertyName="Distribution")]
        public LeakTrackMonitorInfo Distribution
        {
            get { return _dis; }
            set { _dis = value; }
        }
        private LeakTrackCtrlInfo _man = new LeakTrackCtrlInfo();
        [JsonProperty(PropertyName="Control")]
        public LeakTrackCtrlInfo Control
        {
            get { return _man; }
            set { _man = value; }
        }
        /// <summary>
        /// The property is lowercase prevent, but the JSON key is "Prevent"; C# code must use the
        /// lowercase name.
        /// </summary>
        private PreventCtrlInfo _pre = new PreventCtrlInfo();
        [JsonProperty(PropertyName ="Prevent")]
        public PreventCtrlInfo prevent
        {
            get { return _pre; }
            set { _pre = value; }
        }
    }

    /// <summary>
    /// Screen section: a MonitorInfo, integer Ban and ScreenShot settings, and a WaterMark object.
    /// </summary>
    public class ScreenCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        private int _ban;
        [JsonProperty(PropertyName = "Ban")]
        public int Ban
        {
            get { return _ban; }
            set { _ban = value; }
        }
        private int _screenshot;
        [JsonProperty(PropertyName = "ScreenShot")]
        public int ScreenShot
        {
            get { return _screenshot; }
            set { _screenshot = value; }
        }
        /// <summary>
        /// Starts as a new WaterMarkCtrlInfo, so WaterMark is non-null on a fresh ScreenCtrlInfo
        /// and serializes as an object.
        /// </summary>
        private WaterMarkCtrlInfo _watermark = new WaterMarkCtrlInfo();
        [JsonProperty(PropertyName = "WaterMark")]
        public WaterMarkCtrlInfo WaterMark
        {
            get { return _watermark; }
            set { _watermark = value; }
        }
    }

    /// <summary>
    /// Print section: a MonitorInfo and one integer Ban setting.
    /// </summary>
    public class PrintCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        private int _ban;
        [JsonProperty(PropertyName = "Ban")]
        public int Ban
        {
            get { return _ban; }
            set { _ban = value; }
        }
    }

    /// <summary>
    /// Operation settings: a MonitorInfo, the integer On, and a Suffix list of strings that
    /// serializes as [] when nothing was added.
    /// </summary>
    public class OperationCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        /// <summary>
        /// An int rather than a bool, so the JSON carries a number under "On", 0 by default.
        /// </summary>
        private int _on;
        [JsonProperty(PropertyName = "On")]
        public int On
        {
            get { return _on; }
            set { _on = value; }
        }
        private List<string> _suffix = new List<string>();
        [JsonProperty(PropertyName = "Suffix")]
        public List<string> Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
    }

    /// <summary>
    /// Distribution settings: a MonitorInfo, eight integer values and a Content list of strings.
    /// </summary>
    public class LeakTrackMonitorInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        /// <summary>
        /// The backing field _backup is exposed as BackUp but written as "Backup", while the next
        /// value uses "BackUpSize", so the two keys differ in the case of "Up".
        /// </summary>
        private int _backup;
        [JsonProperty(PropertyName = "Backup")]
        public int BackUp
        {
            get { return _backup; }
            set { _backup = value; }
        }
        private int _backupsize;
        [JsonProperty(PropertyName = "BackUpSize")]
        public int BackUpSize
        {
            get { return _backupsize; }
            set { _backupsize = value; }
        }
        private int _alert;
        [JsonProperty(PropertyName = "Alert")]
        public int Alert
        {
            get { return _alert; }
            set { _alert = value; }
        }
        /// <summary>
        /// Underscored keys such as "Alert_Urgent", "Outgoing_Time" and "Outgoing_File_Count" match
        /// the property names exactly.
        /// </summary>
        private int _alert_urgent;
        [JsonProperty(PropertyName = "Alert_Urgent")]
        public int Alert_Urgent
        {
            get { return _alert_urgent; }
            set { _alert_urgent = value; }
        }
        private int _outgoing_time;
        [JsonProperty(PropertyName = "Outgoing_Time")]
        public int Outgoing_Time
        {
            get { return _outgoing_time; }
            set { _outgoing_time = value; }
        }
        private int _outgoing_file_count;
        [JsonProperty(PropertyName = "Outgoing_File_Count")]
        public int Outgoing_File_Count
        {
            get { return _outgoing_file_count; }
            set { _outgoing_file_count = value; }
        }
        private int _keywordOn;
        [JsonProperty(PropertyName="KeywordOn")]
        public int KeywordOn
        {
            get { return _keywordOn; }
            set { _keywordOn = value;}
        }
        private int _analysis;
        [JsonProperty(PropertyName = "Analysis")]
        public int Analysis
        {
            get { return _analysis; }
            set { _analysis = value; }
        }
        /// <summary>
        /// Starts empty; with Json.NET's default handling, deserialized strings are added to this
        /// existing list.
        /// </summary>
        private List<string> _content = new List<string>();
        [JsonProperty(PropertyName = "Content")]
        public List<string> Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }

    /// <summary>
    /// Control settings: a MonitorInfo, integers for Im, Browser, Mail and Other, an OtherList of
    /// strings, Size, Size_Start and Size_Stop integers, a File_type integer and a Types list of
    /// strings.
    /// </summary>
    public class LeakTrackCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        private int _Im;
        [JsonProperty(PropertyName = "Im")]
        public int Im
        {
            get { return _Im; }
            set { _Im = value; }
        }
        private int _Browser;
        [JsonProperty(PropertyName = "Browser")]
        public int Browser
        {
            get { return _Browser; }
            set { _Browser = value; }
        }
        private int _mail;
        [JsonProperty(PropertyName = "Mail")]
        public int Mail
        {
            get { return _mail; }
            set { _mail = value; }
        }
        private int _other;
        [JsonProperty(PropertyName = "Other")]
        public int Other
        {
            get { return _other; }
            set { _other = value; }
        }
        /// <summary>
        /// OtherList and Types start empty and serialize as [] until items are added.
        /// </summary>
        private List<string> _otherlist = new List<string>();
        [JsonProperty(PropertyName ="OtherList")]
        public List<string> OtherList
        {
            get { return _otherlist; }
            set { _otherlist = value; }
        }
        private int _size;
        [JsonProperty(PropertyName = "Size")]
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }
        private int _size_start;
        [JsonProperty(PropertyName = "Size_Start")]
        public int Size_Start
        {
            get { return _size_start; }
            set { _size_start = value; }
        }
        private int _size_stop;
        [JsonProperty(PropertyName = "Size_Stop")]
        public int Size_Stop
        {
            get { return _size_stop; }
            set { _size_stop = value; }
        }
        /// <summary>
        /// The key "File_type" has a lowercase t, matching the property name exactly.
        /// </summary>
        private int _file_type;
        [JsonProperty(PropertyName ="File_type")]
        public int File_type
        {
            get { return _file_type; }
            set { _file_type = value; }
        }
        private List<string> _types = new List<string>();
        [JsonProperty(PropertyName ="Types")]
        public List<string> Types
        {
            get { return _types; }
            set { _types = value; }
        }
    }

    /// <summary>
    /// Prevent settings: a MonitorInfo and a Send list of strings under "Send", empty by default.
    /// </summary>
    public class PreventCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName ="Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        private List<string> _send = new List<string>();
        [JsonProperty(PropertyName ="Send")]
        public List<string> Send
        {
            get { return _send; }
            set { _send = value; }
        }
    }
}
