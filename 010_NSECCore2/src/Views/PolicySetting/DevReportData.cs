/*
 * Loads the device list for the peripheral-control policy and converts that policy between a
 * DevReport object and a Base64 string of UTF-8 XML. infos reads device rows from the database,
 * joins each one to a live terminal and applies the admin's department filter. GetXML parses a
 * Devs document into three lists: port switches from Dev/item, USB class switches from USB/class,
 * and specific USB devices from USB/description. The device entries are matched against the list
 * that infos returns. CreateXML writes the same layout back, so the attribute names in the two
 * methods must stay paired, such as blueTooth under Dev and whiteblueTooth under USB.
 */
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Core.Views.Log;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;


namespace NSEC.Core2.Views.PolicySetting
{
    public class DevReportData
    {
   


          /// <summary>
          /// Rows come from tbl_system_device with class 0 to 7 inclusive. A row whose uid has no
          /// terminal in TerminalPool is skipped, so the result holds only devices of known
          /// terminals, with department and user name taken from the terminal.
          /// </summary>
          public static List<DevReportInfo> infos()
        {
            List<DevReportInfo> data = new List<DevReportInfo>();

            #region 数据库操作
            // The pooled connection is handed back in the finally block, whether the read succeeds
            // or throws.
            MySql.Data.MySqlClient.MySqlConnection conn = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.CL_Edition);

            MySql.Data.MySqlClient.MySqlCommand cmmd = new MySql.Data.MySqlClient.MySqlCommand();
            try
            {
                string sql; //语句

                cmmd.Connection = conn;




                sql = "SELECT * FROM tbl_system_device WHERE class BETWEEN 0 AND 7;";


                cmmd.CommandText = sql;

                MySql.Data.MySqlClient.MySqlDataReader dr = cmmd.ExecuteReader();

                while (dr.Read())
                {

                    // uid links the device row to its terminal; GetXML later matches the same uid
                    // against description entries.
                    Terminal terminal = TerminalPool.GetInstance().GetComputer(dr["uid"].ToString());

                    if (terminal != null)
                    {
                        // An admin that is not super, with a non-empty Orgs list, sees only
                        // terminals in those departments; otherwise every terminal is shown.
                        if (!NSEC.Core.AppProfile.Token.SuperAdmin && NSEC.Core.AppProfile.Token.Orgs != null && NSEC.Core.AppProfile.Token.Orgs.Count > 0)
                        {
                            if (NSEC.Core.AppProfile.Token.Orgs.Contains(terminal.deptID) == false)
                            {
                                continue;
                            }
                        }

                        DevReportInfo info = new DevReportInfo();

                        info.id = dr["id"].ToString();
                        info.uid = dr["uid"].ToString();
                        info.dept = terminal.deptName;
                        info.username = terminal.userName;
                        info.type = CommonUtil.GetDbZero(dr["class"].ToString());
                        info.description = CommonUtil.GetNullDbValue(dr["description"]);
                        // hwID and uid together identify a device when GetXML matches the devID
                        // and uid attributes of description entries.
                        info.hwID = CommonUtil.GetNullDbValue(dr["hwID"]);
                        data.Add(info);
                    }

                }
                dr.Close();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // The command is disposed before the connection goes back to the pool.
                cmmd.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
            }
            #endregion
            return data;
        }

        /// <summary>
        /// devs and classinfo each get at most one entry, because SelectSingleNode takes only the
        /// first matching element; Messageinfo may get many. A null or empty addtional returns an
        /// empty DevReport.
        /// </summary>
        public static DevReport GetXML(string addtional,List<DevReportInfo> data)
        {
            DevReport result = new DevReport();
          
            try
            {
                
                if (!string.IsNullOrEmpty(addtional))
                {
                    addtional = Encoding.UTF8.GetString(Convert.FromBase64String(addtional));
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(addtional);
                    XmlElement node = (XmlElement)doc.SelectSingleNode("Devs");


                    if (node != null)
                    {
                        #region  外设操作
                        // Dev and USB are looked up separately, so either one may be missing
                        // without affecting the other.
                        XmlElement outDevRoot = (XmlElement)node.SelectSingleNode("Dev");
                        if (outDevRoot != null)
                        {
                            XmlElement dataInfo = (XmlElement)outDevRoot.SelectSingleNode("item");
                            if (dataInfo != null)
                            {
                                DevReportInfo info = new DevReportInfo();
                                info.cd = CommonUtil.AttributesZero(dataInfo.Attributes["cd"]);
                                info.serialPort = CommonUtil.AttributesZero(dataInfo.Attributes["serialPort"]);
                                info.blueTooth = CommonUtil.AttributesZero(dataInfo.Attributes["blueTooth"]);
                                info.parallelPort = CommonUtil.AttributesZero(dataInfo.Attributes["parallelPort"]);
                                info.print = CommonUtil.AttributesZero(dataInfo.Attributes["print"]);
                                info.external = CommonUtil.AttributesZero(dataInfo.Attributes["external"]);
                                info.wifi = CommonUtil.AttributesZero(dataInfo.Attributes["wifi"]);
                                info.dev1394 = CommonUtil.AttributesZero(dataInfo.Attributes["dev1394"]);
                                info.wirelessNetCard = CommonUtil.AttributesZero(dataInfo.Attributes["wirelessNetCard"]);
                                info.PCMCIA = CommonUtil.AttributesZero(dataInfo.Attributes["PCMCIA"]);
                                info.USBPort = CommonUtil.AttributesZero(dataInfo.Attributes["USBPort"]);
                               info.NetCard = CommonUtil.AttributesZero(dataInfo.Attributes["netcard"]);
                                result.devs.Add(info);
                            }
                        }
                        #endregion
                        #region  USB操作
                        XmlElement usbRoot = (XmlElement)node.SelectSingleNode("USB");
                        if (usbRoot != null)
                        {
                            XmlElement classInfo = (XmlElement)usbRoot.SelectSingleNode("class");
                            if (null != classInfo)
                            {
                                DevReportInfo info = new DevReportInfo();
                                // The USB class flags reuse DevReportInfo fields. Their XML names
                                // carry a white prefix (for example, whitecd fills cd), except
                                // massstoragedevice, which keeps its name.
                                info.blueTooth = CommonUtil.AttributesZero(classInfo.Attributes["whiteblueTooth"]);
                                info.media = CommonUtil.AttributesZero(classInfo.Attributes["whitemedia"]);
                                info.net = CommonUtil.AttributesZero(classInfo.Attributes["whitenet"]);
                                info.sound = CommonUtil.AttributesZero(classInfo.Attributes["whitesound"]);
                                info.cd = CommonUtil.AttributesZero(classInfo.Attributes["whitecd"]);
                                info.print = CommonUtil.AttributesZero(classInfo.Attributes["whiteprint"]);
                                info.external = CommonUtil.AttributesZero(classInfo.Attributes["whiteexternal"]);
                                info.massstoragedevice = CommonUtil.AttributesZero(classInfo.Attributes["massstoragedevice"]);
                                result.classinfo.Add(info);
                            }

                            // Description entries are read only when data has rows, because each
                            // entry must match a device from infos on both hwID (the devID
                            // attribute) and uid. Entries that match nothing are dropped.
                            if (data.Count >0)
                            {
                                XmlElement descRoot = (XmlElement)usbRoot.SelectSingleNode("description");
                                if (descRoot != null)
                                {
                                    foreach (XmlNode item in descRoot.ChildNodes)
                                    {
                                        if (item != null && item.Attributes != null)
                                        {
                                            string hwid = NSEC.Core.Util.CommonUtil.IsNullAttributes(item.Attributes["devID"]);
                                            string uid = NSEC.Core.Util.CommonUtil.IsNullAttributes(item.Attributes["uid"]);
                                            if (data.Exists(x => (x.hwID.Equals(hwid) && x.uid.Equals(uid))))
                                            {
                                                // Find returns the first row with that pair, and
                                                // that same object from data is added, so a later
                                                // change to it shows in both lists.
                                                DevReportInfo info = data.Find(x => (x.hwID.Equals(hwid) && x.uid.Equals(uid)));
                                                result.Messageinfo.Add(info);
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// The Dev/item, USB/class and USB/description elements are written even when their lists
        /// are empty, so an empty DevReport still yields a Devs document with those elements and no
        /// attributes.
        /// </summary>
        public static string CreateXML(DevReport Createxml)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Devs");
            doc.AppendChild(root);

            XmlElement Dev = doc.CreateElement("Dev");
            root.AppendChild(Dev);

            XmlElement item = doc.CreateElement("item");
            Dev.AppendChild(item);
            // Every entry in devs writes onto the single item element, so when there are several
            // entries the last one's values stand.
            foreach (DevReportInfo info in Createxml.devs)
            {

                item.SetAttribute("cd", info.cd.ToString());
                item.SetAttribute("serialPort", info.serialPort.ToString());
                item.SetAttribute("blueTooth", info.blueTooth.ToString());
                item.SetAttribute("parallelPort", info.parallelPort.ToString());
                item.SetAttribute("print", info.print.ToString());
                item.SetAttribute("external", info.external.ToString());
                item.SetAttribute("wifi", info.wifi.ToString());
                item.SetAttribute("dev1394", info.dev1394.ToString());
                item.SetAttribute("wirelessNetCard", info.wirelessNetCard.ToString());
                item.SetAttribute("PCMCIA", info.PCMCIA.ToString());
                item.SetAttribute("netcard", info.NetCard.ToString());
                item.SetAttribute("USBPort", info.USBPort.ToString());

            }

            XmlElement USB = doc.CreateElement("USB");
            root.AppendChild(USB);

            XmlElement classAttribute = doc.CreateElement("class");
            USB.AppendChild(classAttribute);
            // As with devs, each classinfo entry overwrites the same attributes of the one class
            // element.
            foreach (DevReportInfo info in Createxml.classinfo)
            {
                classAttribute.SetAttribute("whiteblueTooth", info.blueTooth.ToString());
                classAttribute.SetAttribute("whitemedia", info.media.ToString());
                classAttribute.SetAttribute("whitenet", info.net.ToString());
                classAttribute.SetAttribute("whitesound", info.sound.ToString());
                classAttribute.SetAttribute("whitecd", info.cd.ToString());
                classAttribute.SetAttribute("whiteprint", info.print.ToString());
                classAttribute.SetAttribute("whiteexternal", info.external.ToString());
                classAttribute.SetAttribute("massstoragedevice", info.massstoragedevice.ToString());
            }

            XmlElement description = doc.CreateElement("description");
            USB.AppendChild(description);
            // Each device gets its own item, with devID taken from hwID plus its uid, the pair
            // GetXML matches on.
            foreach (DevReportInfo info in Createxml.Messageinfo)
            {
                XmlElement item2 = doc.CreateElement("item");
                description.AppendChild(item2);
                item2.SetAttribute("devID", info.hwID.ToString());
                item2.SetAttribute("uid", info.uid);

            }
           return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
        }


    }

    /// <summary>
    /// devs holds the port switches, classinfo the USB class switches and Messageinfo the
    /// individual USB devices.
    /// </summary>
    public class DevReport
    {
        public List<DevReportInfo> devs = new List<DevReportInfo>();
            public List<DevReportInfo> classinfo = new List<DevReportInfo>();
            public List<DevReportInfo> Messageinfo = new List<DevReportInfo>();
    }


    /// <summary>
    /// One record type used in three roles: a database device row from infos, a set of port
    /// switches, or a set of USB class switches. Each role fills only its own fields.
    /// </summary>
    public class DevReportInfo
    {
        public string id { get; set; }
        public string uid { get; set; }
        public string dept { get; set; }
        public string username { get; set; }
        public int wifi { get; set; }
        public int PCMCIA { get; set; }
        public int dev1394 { get; set; }
        public int serialPort { get; set; }
        public int parallelPort { get; set; }
        public int USBPort { get; set; }
        public int NetCard { get; set; }
        public int wirelessNetCard { get; set; }
        public int print { get; set; }
        public int blueTooth { get; set; }
        public int cd { get; set; }
        public int external { get; set; }
        public int media { get; set; }
        public int net { get; set; }
        public int sound { get; set; }
        public int massstoragedevice { get; set; }
        public string hwID { get; set; }
        public int type { get; set; }
        public string description { get; set; }
    }
}
