/*
 * Reads the installed-software and operating-system asset tables on a pooled main-database
 * connection and turns each row into a view object. Apart from GetSoftsByUser, each row's uid is
 * looked up in TerminalPool, which supplies user name, department and IP. Rows whose terminal is
 * unknown are dropped. For a token that is not super admin and has a non-empty org list, rows
 * whose terminal department is outside that list are dropped too. Every query closes its reader
 * and returns the connection to the pool in finally, and the list built up to any exception is
 * what the caller gets.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.Operations
{
    public class AssetData
    {
        /// <summary>
        /// Returns the software rows stored for one terminal uid, with no terminal lookup and no
        /// department filter. The install column fills both install and Installpath, so the two
        /// always hold the same value.
        /// </summary>
        public static List<OmSoftDao> GetSoftsByUser(string uid)
        {
            List<OmSoftDao> omSofts = new List<OmSoftDao>();
            using (MySqlConnection mysqlConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MAIN))
            {
                using (MySqlCommand mysqlCmd = new MySqlCommand("SELECT uid,name,version,publisher,install,checksum FROM tbl_om_installed_software WHERE uid=@uid", mysqlConn))
                {
                    try
                    {
                        // The uid is bound as a parameter rather than placed in the SQL text.
                        mysqlCmd.Parameters.AddWithValue("@uid", uid);
                        // With CommandBehavior.CloseConnection, closing the reader also closes the
                        // connection; the finally block then hands the connection back to the
                        // pool.
                        using (MySqlDataReader msyqlDReader = mysqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (msyqlDReader.Read())
                            {
                                omSofts.Add(new OmSoftDao()
                                {
                                    Uid = msyqlDReader["uid"].ToString(),
                                    name = msyqlDReader["name"].ToString(),
                                    version = CommonUtil.GetNullDbValue(msyqlDReader["version"]),
                                    publisher = CommonUtil.GetNullDbValue(msyqlDReader["publisher"]),
                                    install = CommonUtil.GetNullDbValue(msyqlDReader["install"]),
                                    Checksum = CommonUtil.GetNullDbValue(msyqlDReader["checksum"]),
                                    Installpath = CommonUtil.GetNullDbValue(msyqlDReader["install"]),
                                });
                            }
                            msyqlDReader.Close();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        mysqlCmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(mysqlConn);
                    }
                }
            }
            // If the query throws, the rows read before the failure are returned, which may be an
            // empty list.
            return omSofts;
        }

        /// <summary>
        /// 获取资产软件
        /// </summary>
        /// <returns></returns>
        public static List<OmSoftDao> GetAssetSoft()
        {
            // Reads software rows of all terminals. Only uid, name and publisher are selected, so
            // version, install, Checksum and Installpath stay unset on these objects.
            List<OmSoftDao> omSofts = new List<OmSoftDao>();
            using (MySqlConnection mysqlConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MAIN))
            {
                using (MySqlCommand mysqlCmd = new MySqlCommand("SELECT uid,name,publisher FROM tbl_om_installed_software;", mysqlConn))
                {
                    try
                    {
                        using (MySqlDataReader msyqlDReader = mysqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (msyqlDReader.Read())
                            {
                                // The per-row try lets one bad row be skipped while reading goes
                                // on with the next.
                                try
                                {
                                    // A uid missing from TerminalPool gives null, and the row is
                                    // skipped because the display fields come from the terminal.
                                    Terminal pc = TerminalPool.GetInstance().GetComputer(msyqlDReader["uid"].ToString());
                                    if (pc != null)
                                    {
                                        //超级管理员不添加此判断，避免未批准的终端的部门创建新部门
                                        if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0)
                                        {
                                            if (!AppProfile.Token.Orgs.Contains(pc.deptID))
                                            {
                                                // continue goes to the next reader row without
                                                // adding this one.
                                                continue;
                                            }
                                        }
                                        // Here publisher maps DB NULL to an empty string directly
                                        // instead of going through CommonUtil.GetNullDbValue.
                                        omSofts.Add(new OmSoftDao()
                                        {
                                            Uid = msyqlDReader["uid"].ToString(),
                                            Uname = pc.userName,
                                            Dept = pc.deptName,
                                            Ip = pc.ip,
                                            name = msyqlDReader["name"].ToString(),
                                            publisher = msyqlDReader["publisher"] == DBNull.Value ? string.Empty : msyqlDReader["publisher"].ToString()
                                        });
                                    }
                                }
                                catch
                                {
                                }
                            }
                            msyqlDReader.Close();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        mysqlCmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(mysqlConn);
                    }
                }
            }
            return omSofts;
        }

        /// <summary>
        /// 获取资产操作系统
        /// </summary>
        /// <param name="type">2为服务器，1为客户端</param>
        /// <returns></returns>
        public static List<OmAssets> GetAssetOs(int type)
        {
            // type is compared to the type column of tbl_om_assets; only matching rows are read.
            List<OmAssets> omAssets = new List<OmAssets>();
            StringBuilder str = new StringBuilder();
            // The CASE turns the mark code into a display name inside the query and aliases it OS.
            // Server codes carry a -Server suffix, so '6.1' and '6.1-Server' map to different
            // names, and any unlisted mark gives an empty string.
            str.Append(" SELECT uid,mark,(CASE mark WHEN '5.1' THEN 'Windows XP' WHEN '6.0' THEN 'Windows Vista' WHEN '6.1' THEN 'Windows 7' ");
            str.Append(" WHEN '6.2' THEN 'Windows 8' WHEN '6.3' THEN 'Windows 8.1' WHEN '10.0' THEN 'Windows 10'");
            str.Append(" WHEN '5.2-Server' THEN 'Windows Server 2003' WHEN '6.0-Server' THEN 'Windows Server 2008' ");
            str.Append(" WHEN '6.1-Server' THEN 'Windows Server 2008 R2' WHEN '6.2-Server' THEN 'Windows Server 2012'");
            str.Append(" WHEN '6.3-Server' THEN 'Windows Server 2012 R2' WHEN '10.0-Server' THEN 'Windows Server 2016' ELSE '' END)OS,additional");
            str.Append(" FROM tbl_om_assets WHERE type=@type;");
            using (MySqlConnection mysqlConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MAIN))
            {
                using (MySqlCommand mysqlCmd = new MySqlCommand(str.ToString(), mysqlConn))
                {
                    try
                    {
                        mysqlCmd.Parameters.AddWithValue("@type", type);
                        using (MySqlDataReader msyqlDReader = mysqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (msyqlDReader.Read())
                            {
                                try
                                {
                                    Terminal pc = TerminalPool.GetInstance().GetComputer(msyqlDReader["uid"].ToString());
                                    if (pc != null)
                                    {
                                        //超级管理员不添加此判断，避免未批准的终端的部门创建新部门
                                        if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0)
                                        {
                                            if (!AppProfile.Token.Orgs.Contains(pc.deptID))
                                            {
                                                continue;
                                            }
                                        }
                                        // bit is parsed from the additional column by GetBit. XML
                                        // that fails to parse throws inside the per-row try, so
                                        // that asset is left out of the list.
                                        omAssets.Add(new OmAssets()
                                        {
                                            Uid = msyqlDReader["uid"].ToString(),
                                            Mark = msyqlDReader["mark"].ToString(),
                                            Os = msyqlDReader["OS"].ToString(),
                                            Uname = pc.userName,
                                            Dept = pc.deptName,
                                            Ip = pc.ip,
                                            bit = GetBit(CommonUtil.GetNullDbValue(msyqlDReader["additional"]))
                                        });
                                    }
                                }
                                catch
                                {
                                }
                            }
                            msyqlDReader.Close();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        mysqlCmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(mysqlConn);
                    }
                }
            }
            return omAssets;
        }

        /// <summary>
        /// Returns the os_bit attribute of a root &lt;os&gt; element, e.g. "&lt;os
        /// os_bit=\"64\"/&gt;" gives "64". Null or empty input, or a root with another name, gives
        /// "-". A missing attribute is passed to IsNullAttributes with "-" as its fallback.
        /// </summary>
        private static string GetBit(string xml)
        {
            string bit = "-";
            if (!string.IsNullOrEmpty(xml))
            {
                var doc = new XmlDocument();
                // LoadXml throws on malformed text; nothing here catches it, so the caller's try
                // decides what happens.
                doc.LoadXml(xml);
                // SelectSingleNode("os") on the document matches only a root element named os, not
                // a nested one.
                XmlNode node = doc.SelectSingleNode("os");
                if (node != null)
                {
                    if (node.Attributes != null)
                    {
                        bit = CommonUtil.IsNullAttributes(node.Attributes["os_bit"], "-");
                    }
                }
            }
            return bit;
        }
    }
    /// <summary>
    /// One operating-system asset row joined with terminal details. Clone returns a shallow
    /// MemberwiseClone copy; with only string and int properties, changing a property on the copy
    /// leaves the source unchanged. GetAssetOs never sets UserCount.
    /// </summary>
    public class OmAssets : ICloneable
    {
        public string Uid { get; set; }
        public string Mark { get; set; }
        public string Os { get; set; }
        public string Uname { get; set; }
        public string Dept { get; set; }
        public string Ip { get; set; }
        public int UserCount { get; set; }

        public string bit { get; set; }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
