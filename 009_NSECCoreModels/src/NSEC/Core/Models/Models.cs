using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Enum;
using NSEC.Util;

// Namespaces the files import without taking a type from them.
namespace NSEC.Common.Security { }
namespace NSEC.Common.Model { }
namespace NSEC.Common.Auth { }
namespace NSEC.Common.Shaders { }
namespace NSEC.Common.Protocol.Media { }
namespace NSEC.Core.Objects { }
namespace NSEC.Core.Models.Printlog { }
namespace NSEC.Core.Models.Auth { }
namespace NSEC.Core.Models.Security { }
namespace Common.Config { }

namespace NSEC.Core
{
    /// <summary>
    /// The period picked in the navigation bar; MinDate and MaxDate bound a custom range.
    /// </summary>
    public class CNaviDate
    {
        public NSEC.Core.Models.Common.SelectItemType Date;
        public DateTime MinDate;
        public DateTime MaxDate;
    }
}

namespace NSEC.Core.ReportForm
{
    /// <summary>
    /// Audit-log group of an administrator's operation; the value is the group code of the
    /// operation log (file management for collected data).
    /// </summary>
    public enum AdminOperateModule
    {
        USER_OPERATE_MODULE_DATA_COLLECT = 7
    }

    /// <summary>
    /// Audit-log type of an administrator's operation (the file-backup type code).
    /// </summary>
    public enum AdminOperateAction
    {
        USER_OPERATE_DOWNLOAD_BACK_FILE = 128
    }
}

namespace NSEC.Core.Util
{
    public static class DataCon
    {
        /// <summary>
        /// A connection to the product database, not opened: the caller opens and closes it.
        /// </summary>
        public static MySql.Data.MySqlClient.MySqlConnection GetConnection()
        {
            // Closed again rather than copied: an opened connection's ConnectionString no longer
            // holds the password.
            var conn = global::Common.DB.DBCPool.GetInstance().CreateConnection();
            conn.Close();
            return conn;
        }
    }
}

namespace NSEC.Common.Extend
{
    /// <summary>
    /// The display text of an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DescriptionAttribute : Attribute
    {
        public string Text { get; private set; }

        public DescriptionAttribute(string text)
        {
            Text = text;
        }
    }
}

namespace NSEC.Core.Models.Monitor
{
    /// <summary>
    /// The period a report or log view asks for: a period code, and for a custom range its start and end.
    /// </summary>
    public class OperBackgroundPara
    {
        public int Date;
        public List<string> Uids = new List<string>();
        public string Timestart;
        public string Timeend;
    }

    public class ImReportInfo
    {
        public string Uid;
        public string ProcessNm;
        public string Des;
        public double WebTimes;
        public string Run;
        public double Rate;
    }

    /// <summary>
    /// Downloads the server's file-suffix library (\static\config\suffix.db) into the config directory.
    /// </summary>
    public static class LeakTrackData
    {
        public static bool DownloadSuffixDB()
        {
            return NSTP.TSDownloadFileToFile("\\static\\config\\suffix.db", Path.Combine(AppProfile.ConfigDir, "suffix.db"), null);
        }
    }
}

namespace NSEC.Core.Models.Monitor.Dao
{
    public class EventCountDao
    {
        public string Key;
        public string Date;
        public int Value;
    }

    public class MonitorTranArg
    {
        public string caption;
        public int value;
        public string trendvalue;
        public MonitorTrend trend;
        public int tag;
    }
}

namespace NSEC.Core.Models.Setting
{
    public class AccountInfo
    {
        public string id;
        public string name;
        public string password;
        public int super;
        public string type;
        public string management = "0";
        public string system = "0";
        public string agentadmin = "0";
        public List<string> orgs = new List<string>();
        public List<string> parents = new List<string>();
        public List<string> modules = new List<string>();
    }
}

namespace NSEC.Core.Models.Common
{
    public class CommonDetailData
    {
        public string account { get; set; }
        public string mark { get; set; }
        public string accountType { get; set; }
    }
}

namespace NSEC.Core.Models.Operations
{
    public class NetStatusInfo
    {
        public string image;
        public int pid;
        public string protocol;
        public string local;
        public string remote;
        public string state;
        public string path;
    }

    /// <summary>
    /// Power commands sent to a terminal's system service (SUP, no reply read).
    /// </summary>
    public static class Power
    {
        public static bool Sleep(string uid) { return Send(uid, NSEC.Common.Command.CMD_SLEEP); }
        public static bool Shutdown(string uid) { return Send(uid, NSEC.Common.Command.CMD_SHUTDOWN); }
        public static bool Restart(string uid) { return Send(uid, NSEC.Common.Command.CMD_RESTART); }

        private static bool Send(string uid, short cmd)
        {
            try
            {
                using (var client = NSEC.Core.Util.ConnectEx.Connect(uid, NSEC.Core.Util.PortType.ServerPort))
                {
                    byte[] packet = NSEC.Core.Util.SocketHelper.BuildPacketHeader(cmd, 0);
                    client.GetStream().Write(packet, 0, packet.Length);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "Power", e.Message);
                return false;
            }
        }
    }

    public static class RemoteFile
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        public static Bitmap FromByteToBitmap(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                return new Bitmap(ms);
            }
        }

        /// <summary>
        /// The shell's icon for a file type (large or small); a blank icon where there is no shell.
        /// </summary>
        public static Icon icon_of_path_large(string ext, bool small)
        {
            try
            {
                SHFILEINFO info = new SHFILEINFO();
                // SHGFI_ICON | SHGFI_USEFILEATTRIBUTES, plus SHGFI_SMALLICON when small
                uint flags = 0x100 | 0x10 | (small ? 1u : 0u);
                SHGetFileInfo(ext, 0x80, ref info, (uint)Marshal.SizeOf(info), flags);
                if (info.hIcon != IntPtr.Zero)
                {
                    return (Icon)Icon.FromHandle(info.hIcon).Clone();
                }
            }
            catch (Exception)
            {
            }
            using (Bitmap blank = new Bitmap(small ? 16 : 32, small ? 16 : 32))
            {
                return Icon.FromHandle(blank.GetHicon());
            }
        }
    }
}

namespace NSEC.Core.Models.NetManagement
{
    /// <summary>
    /// A time range row of the policy grids: time as shown, timetmp as stored.
    /// </summary>
    public class TimeSelected
    {
        public string time { get; set; }
        public string timetmp { get; set; }
    }

    public class WebInfoItem
    {
        public string ID;
        public string Name;
        public string KeyWords;
    }

    public class WebInfoCat
    {
        public string Name;
        public List<WebInfoItem> Items = new List<WebInfoItem>();
    }

    /// <summary>
    /// The website library: categories of sites with their keywords. INTERNAL is the library
    /// downloaded from the server (Config\weblib.xml, &lt;weblib&gt;&lt;cat name&gt;&lt;item id name keywords/&gt;).
    /// </summary>
    public class WebInfo
    {
        public enum XML_TYPE
        {
            INTERNAL
        }

        public List<WebInfoCat> Cats = new List<WebInfoCat>();

        public WebInfo()
        {
        }

        public WebInfo(XML_TYPE type)
        {
            string file = Path.Combine(AppProfile.ConfigDir, "weblib.xml");
            if (!File.Exists(file))
            {
                Cats = null;
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement c in doc.SelectNodes("weblib/cat"))
            {
                WebInfoCat cat = new WebInfoCat { Name = c.GetAttribute("name") };
                foreach (XmlElement i in c.SelectNodes("item"))
                {
                    cat.Items.Add(new WebInfoItem { ID = i.GetAttribute("id"), Name = i.GetAttribute("name"), KeyWords = i.GetAttribute("keywords") });
                }
                Cats.Add(cat);
            }
        }

        public void Add(WebInfoCat cat)
        {
            Cats.Add(cat);
        }
    }

    public partial class WebsiteLibData
    {
        public static bool GetWebLib()
        {
            return NSTP.TSDownloadFileToFile("\\static\\config\\weblib.xml", Path.Combine(AppProfile.ConfigDir, "weblib.xml"), null);
        }
    }
}

namespace NSEC.Core.Models.DesktopManagement
{
    /// <summary>
    /// The software library downloaded from the server (Config\applib.xml,
    /// &lt;applib&gt;&lt;cat name&gt;&lt;item id name softtype sig keyword/&gt;); Cats is null while it is absent.
    /// </summary>
    public class AppBanTree
    {
        public List<SoftInfoCat> Cats;

        public AppBanTree()
        {
            string file = Path.Combine(AppProfile.ConfigDir, "applib.xml");
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Cats = new List<SoftInfoCat>();
            foreach (XmlElement c in doc.SelectNodes("applib/cat"))
            {
                SoftInfoCat cat = new SoftInfoCat(c.GetAttribute("name"));
                foreach (XmlElement i in c.SelectNodes("item"))
                {
                    cat.Add(new SoftInfoItem { ID = i.GetAttribute("id"), Cat = cat.Name, Name = i.GetAttribute("name"), Softtype = i.GetAttribute("softtype"), Sig = i.GetAttribute("sig"), Keyword = i.GetAttribute("keyword") });
                }
                Cats.Add(cat);
            }
        }
    }

    public static class AppBanData
    {
        private const string Uri = "\\static\\config\\applib.xml";

        public static bool GetAppLib()
        {
            return NSTP.TSDownloadFileToFile(Uri, Path.Combine(AppProfile.ConfigDir, "applib.xml"), null);
        }

        /// <summary>
        /// Every item of the local software library.
        /// </summary>
        public static List<SoftInfoItem> DrawAppList()
        {
            List<SoftInfoItem> items = new List<SoftInfoItem>();
            List<SoftInfoCat> cats = new AppBanTree().Cats;
            if (cats != null)
            {
                cats.ForEach(c => items.AddRange(c.Items));
            }
            return items;
        }

        /// <summary>
        /// Writes the library from these items, grouped by category, and stores it on the server.
        /// </summary>
        public static bool CreateXmlFile(List<SoftInfoItem> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("applib");
            doc.AppendChild(root);
            foreach (var group in items.GroupBy(i => i.Cat))
            {
                XmlElement cat = doc.CreateElement("cat");
                cat.SetAttribute("name", group.Key);
                root.AppendChild(cat);
                foreach (SoftInfoItem i in group)
                {
                    XmlElement e = doc.CreateElement("item");
                    e.SetAttribute("id", i.ID);
                    e.SetAttribute("name", i.Name);
                    e.SetAttribute("softtype", i.Softtype);
                    e.SetAttribute("sig", i.Sig);
                    e.SetAttribute("keyword", i.Keyword ?? "");
                    cat.AppendChild(e);
                }
            }
            return NSTP.TSUploadFileFromBuffer(Encoding.UTF8.GetBytes(doc.OuterXml), Uri, null);
        }
    }

    /// <summary>
    /// The product's native volume functions (TinyCore).
    /// </summary>
    internal static class NativeMethod
    {
        [DllImport("TinyCore.dll")]
        public static extern bool NSInit();

        [DllImport("TinyCore.dll")]
        public static extern IntPtr GetVolumeDevices(string filter);

        [DllImport("TinyCore.dll", CharSet = CharSet.Unicode)]
        public static extern int IsUSBDrive(string root);
    }
}
