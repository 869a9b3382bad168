/*
 * Holds per-computer license data for the license tree and sends license changes to the server.
 * LicensesDept.SendAuth turns a list of LicenseInfo nodes into an auth XML document with one item
 * per node, then sends it as a CMD_SET_AUTH NSTP request with encoding on. LicensesUser only holds
 * properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using NSEC.Util;

namespace NSEC.Core.Models.Organization
{
    /// <summary>
    /// 用户授权信息类
    /// </summary>
    public class LicensesUser
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName { get; set; }
        /// <summary>
        /// 主机ID
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 区域名
        /// </summary>
        public string deptName { get; set; }
        /// <summary>
        /// 区域ID
        /// </summary>
        public string deptID { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 授予NIS
        /// </summary>
        public string nis { get; set; }
        /// <summary>
        /// 授予DES
        /// </summary>
        public string des { get; set; }
        /// <summary>
        /// 许可
        /// </summary>
        public ComputerLicenses license { get; set; }
        /// <summary>
        /// 授权管理状态
        /// </summary>
        public short licenseDes { get; set; }
        /// <summary>
        /// image index
        /// </summary>
        public int ImageIndex { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public string ItemId { get; set; }
        /// <summary>
        /// 父ID
        /// </summary>
        public string ParentId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
    }

    /// <summary>
    /// 每个树上的节点信息
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// SendAuth writes this as the uid attribute of each item; value and uids are not sent.
        /// </summary>
        public string key;
        public string value;
        /// <summary>
        /// This and desAlready are sent as their integer text, for example 1 or 0.
        /// </summary>
        public int nisAlready;
        public int desAlready;
        public List<string> uids = new List<string>();
    }

    /// <summary>
    /// 授权管理处理类
    /// </summary>
    public class LicensesDept
    {
        /// <summary>
        /// Produces auth with one item child per entry, in list order, carrying uid from key and
        /// nis and des from the two counters. An empty list still sends an empty auth element.
        /// </summary>
        public static void SendAuth(List<LicenseInfo> auth)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement root = xd.CreateElement("auth");
            xd.AppendChild(root);

            foreach (LicenseInfo item in auth)
            {
                XmlElement subItem = xd.CreateElement("item");
                subItem.SetAttribute("uid", item.key);
                subItem.SetAttribute("nis", item.nisAlready.ToString());
                subItem.SetAttribute("des", item.desAlready.ToString());

                root.AppendChild(subItem);
            }

            NSTPRequest req = new NSTPRequest
            {
                cmd = NSTPCommand.CMD_SET_AUTH,
                para =
                {
                    encode = true
                },
                stream = new MemoryStream(Encoding.UTF8.GetBytes(xd.InnerXml))
            };

            try
            {
                // The reply is not inspected; only a thrown exception is logged, and the method
                // returns nothing in either case.
                NSTP.TSSendRequest(req);
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "AUTH_UPDATE_ERROR!", ex.Message);
            }
        }
    }
}
