using System.Xml;
using Common.Handler;
using HyperServer.PO.Record;
using HyperServer.Service.Record.PO;
using HyperServer.TCPServer.RequestHandler.DLP.PO;
using NSEC.Util;

namespace HyperServer.Service.Record
{
    /// <summary>
    /// Reads one record element an agent sends (alone to a TCP handler, or inside a record file)
    /// into its PO. Attributes carry the PO's field names; a leak record carries the agent's MK_*
    /// names that LeakRecord's fields note. cid is the client id the record belongs to.
    /// </summary>
    public static class RecordParser
    {
        private static XmlElement Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        public static SystemDevice SystemDeviceParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            return new SystemDevice
            {
                uid = uid,
                class_type = e.GetAttribute("class"),
                description = e.GetAttribute("description"),
                hwID = e.GetAttribute("hwID"),
                devconProvider = e.GetAttribute("devconProvider"),
                devconService = e.GetAttribute("devconService")
            };
        }

        public static PowerEvent PowerEventParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            return new PowerEvent
            {
                uid = uid,
                id = int.Parse(e.GetAttribute("id")),
                time = e.GetAttribute("time")
            };
        }

        public static APPLog APPLogParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            return new APPLog
            {
                uid = uid,
                time = e.GetAttribute("time"),
                pid = StringHelper.StringToInt(e.GetAttribute("pid"), 0),
                sha256 = e.GetAttribute("sha256"),
                file = e.GetAttribute("file"),
                start_time = e.GetAttribute("start_time"),
                exit_time = e.GetAttribute("exit_time")
            };
        }

        internal static IdentityVerify IdentityVerifyParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            return new IdentityVerify
            {
                uid = uid,
                time = e.GetAttribute("time"),
                name = e.GetAttribute("name"),
                result = StringHelper.StringToInt(e.GetAttribute("result"), 0)
            };
        }

        internal static AssetsChanged AssetsChangedParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            return new AssetsChanged
            {
                uid = uid,
                type = StringHelper.StringToInt(e.GetAttribute("type"), 0),
                current = e.GetAttribute("current"),
                pre = e.GetAttribute("pre"),
                time = e.GetAttribute("time"),
                eventflg = StringHelper.StringToInt(e.GetAttribute("eventflg"), 0)
            };
        }

        public static CaptureRecord CaptureRecordParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            return new CaptureRecord { uid = uid, date = e.GetAttribute("date"), file = e.GetAttribute("file") };
        }

        public static IMRecord IMRecordParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            IMRecord r = new IMRecord
            {
                uid = uid,
                ownaccount = e.GetAttribute("ownaccount"),
                ownnick = e.GetAttribute("ownnick"),
                otheraccount = e.GetAttribute("otheraccount"),
                othernick = e.GetAttribute("othernick"),
                message = e.GetAttribute("message"),
                time = e.GetAttribute("time"),
                checksum = e.GetAttribute("checksum"),
                type = StringHelper.StringToInt(e.GetAttribute("type"), 0),
                recv = StringHelper.StringToInt(e.GetAttribute("recv"), 0),
                groupname = e.GetAttribute("groupname")
            };
            if (!string.IsNullOrEmpty(cid))
            {
                r.cid = cid;
            }
            if (e.HasAttribute("grouptype"))
            {
                r.grouptype = e.GetAttribute("grouptype");
            }
            return r;
        }

        internal static LeakRecord LeakRecordParser(string cid, string uid, string xml)
        {
            XmlElement e = Load(xml);
            LeakRecord r = new LeakRecord
            {
                uid = uid,
                sid = e.GetAttribute("sid"),
                guid = e.GetAttribute("guid"),
                date = e.GetAttribute("MK_Time_Stamp"),
                file = e.GetAttribute("MK_Up_File"),
                size = StringHelper.StringToInt64(e.GetAttribute("MK_Up_Size"), 0),
                process = e.GetAttribute("MK_Up_Process"),
                des = e.GetAttribute("MK_Other"),
                rank = StringHelper.StringToInt(e.GetAttribute("MK_Up_Class"), 0),
                type = StringHelper.StringToInt(e.GetAttribute("MK_Up_Type"), 0),
                keyword = e.GetAttribute("MK_Up_KeyWord"),
                Usb = StringHelper.StringToInt(e.GetAttribute("usb"), 0),
                UsbId = e.GetAttribute("usb_insert_id")
            };
            if (!string.IsNullOrEmpty(cid))
            {
                r.cid = cid;
            }
            System.DateTime date;
            if (System.DateTime.TryParse(r.date, out date))
            {
                r.Date = date;
            }
            if (!string.IsNullOrEmpty(r.file))
            {
                r.FileExtension = "*" + System.IO.Path.GetExtension(r.file.Replace('\\', '/')).ToLowerInvariant();
                r.FileType = SuffixHandler.GetInstance().GetSuffixType(r.FileExtension);
            }
            return r;
        }
    }
}
