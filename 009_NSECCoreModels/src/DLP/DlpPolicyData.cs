/*
 * Reads and writes DLP policy and decryption-zone rows in tbl_policy2 and tbl_des_zone. It also
 * converts a DlpPolicyInfo to and from Base64-encoded XML. CreateXml and GetPolicyXml mirror each
 * other on one layout: a dlp root with normal (decrypt, outfile, option), backup (size), outfile
 * (normal, senior) and apps (one item per rule). GetProcessGuid expects that same layout in each
 * zone's parameter column when it collects the decrypt element's process attribute. The query
 * methods swallow database errors and return empty results, while Policy_Update runs its two
 * updates in one transaction.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Xml;
using NSEC.Core.Util;
using NSEC.Common.Auth;
using Common.DB;
using NSEC.Core.Services;
using System.Collections.Generic;
using NSEC.Util;

namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// Holds only static members; each database method borrows a pooled connection and returns it
    /// in a finally block.
    /// </summary>
    public class DlpPolicyData
    {
        #region 策略获取
        /// <summary>
        /// 获取策略信息
        /// </summary>
        public static DataTable GetDlpPolicy(int policyId)
        {
            var dt = new DataTable();
            // Joins the policy to its zone on additional = zone id, so name and des come from the
            // zone row. A policy without a matching zone yields no rows.
            var strSql = "SELECT policy_id,state,T02.name,T02.des,T01.uids,additional,update_date,parameter,normal,rule,external_file";
            strSql += " FROM tbl_policy2 T01,tbl_des_zone T02 WHERE T01.additional = T02.id AND T01.id=@id ";
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand(strSql, conn))
                {
                    cmd.Parameters.AddWithValue("@id", policyId);
                    try
                    {
                        using (var ds = new DataSet())
                        {
                            using (var da = new MySqlDataAdapter(cmd))
                            {
                                da.Fill(ds);
                            }
                            // When the query fails, the DataTable returned has no columns at all;
                            // an unknown id returns a table with columns but no rows.
                            dt = ds.Tables[0];
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取解密区信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDesZone(string id)
        {
            var dt = new DataTable();
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                // Selects every column, so the caller gets the zone row as stored, including the
                // encoded parameter.
                using (var cmd = new MySqlCommand(" SELECT * FROM tbl_des_zone WHERE id = @id;", conn))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    try
                    {
                        using (var ds = new DataSet())
                        {
                            using (var da = new MySqlDataAdapter(cmd))
                            {
                                da.Fill(ds);
                            }
                            dt = ds.Tables[0];
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取解密区审批账号
        /// </summary>
        /// <returns></returns>
        public static List<string> GetProcessGuid()
        {
            var result = new List<string>();
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                const string sql = " SELECT parameter FROM tbl_des_zone; ";
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        // CloseConnection closes the connection when the reader is disposed, and
                        // the pool release in finally still runs afterwards.
                        using (var reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            // One XmlDocument is reused for all rows, since each LoadXml replaces
                            // the previous content.
                            var xmlDoc = new XmlDocument();
                            while (reader.Read())
                            {
                                // Rows whose parameter is NULL or empty are skipped. A value that
                                // is not Base64 throws outside the inner try, which ends the whole
                                // scan and returns the accounts found so far.
                                if (reader["parameter"] != DBNull.Value && reader["parameter"] != null && !string.IsNullOrEmpty(reader["parameter"].ToString()))
                                {
                                    var xml = reader["parameter"].ToString();
                                    xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));

                                    try
                                    {
                                        // If dlp or normal is missing, the chained
                                        // SelectSingleNode below throws on null, the inner catch
                                        // skips that zone, and the loop moves on. For example,
                                        // three zones with the second lacking normal give two
                                        // entries.
                                        xmlDoc.LoadXml(xml);

                                        //读取normal
                                        var xnlNormal = xmlDoc.SelectSingleNode("dlp").SelectSingleNode("normal").SelectSingleNode("decrypt");
                                        if(xnlNormal != null && xnlNormal.Attributes != null)
                                        {
                                            // Adds one entry per zone that has a decrypt element,
                                            // so the same account appearing in several zones is
                                            // listed more than once.
                                            result.Add(CommonUtil.IsNullAttributes(xnlNormal.Attributes["process"]));
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return result;
        }
        #endregion

        #region 更新策略

        /// <summary>
        /// 修改策略文件信息
        /// </summary>
        /// <returns></returns>
        public static int Policy_Update(ZoneData item)
        {
            // Both statements run in one command. The policy and its zone get the same name and
            // des, and only the zone gets the new parameter.
            var strSql = "UPDATE tbl_policy2 SET update_date = NOW(),name = @name,des=@des WHERE id = @id;";
            strSql += " UPDATE tbl_des_zone SET init_time = NOW(),name = @name,des=@des,parameter=@parameter WHERE id = @zoneid;";
            var rows = -1;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                // The transaction makes the policy update and the zone update succeed or fail
                // together.
                var transaction = conn.BeginTransaction();
                try
                {
                    using (var cmd = new MySqlCommand(strSql, conn, transaction))
                    {
                        cmd.Parameters.AddWithValue("@id", item.PolicyId);
                        cmd.Parameters.AddWithValue("@zoneid", item.Guid);
                        cmd.Parameters.AddWithValue("@name", item.Name);
                        cmd.Parameters.AddWithValue("@des", item.Des);
                        cmd.Parameters.AddWithValue("@parameter", item.Parameter);
                        // rows takes the affected-row count that ExecuteNonQuery reports for the
                        // two-statement batch, and stays -1 if execution throws first.
                        rows = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // Rollback undoes whichever update was already applied. The stack trace is
                    // logged and the method returns rows as it stood, which is -1 when execution
                    // itself failed.
                    transaction.Rollback();
                    Logger.Log(LOG_LEVEL.Error, "DESZONE_COMMIT_FALIED", ex.StackTrace);
                }
                finally
                {
                    transaction.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }

            return rows;
        }
        #endregion

        #region 策略配置解析
        /// <summary>
        /// Builds the policy XML from a DlpPolicyInfo and returns it as Base64 of its UTF-8 text.
        /// String properties are written as they are, and decimals use the invariant culture, so
        /// 1.5 is written with a dot in every locale and GetPolicyXml parses it back the same way.
        /// </summary>
        public static string CreateXml(DlpPolicyInfo item)
        {
            var xmlDoc = new XmlDocument();

            var root = xmlDoc.CreateElement("dlp");
            xmlDoc.AppendChild(root);

            var normal = xmlDoc.CreateElement("normal");
            root.AppendChild(normal);

            // GetProcessGuid reads the process attribute from this exact dlp/normal/decrypt path,
            // so renaming any of these three elements breaks that lookup.
            var port = xmlDoc.CreateElement("decrypt");
            port.SetAttribute("apply", item.ApplyDecrypt);
            port.SetAttribute("direct", item.DirectDecrypt);
            port.SetAttribute("backup", item.BackupDecrypt);
            port.SetAttribute("process", item.ProcessDecrypt);//特殊信任账号
            port.SetAttribute("agent", item.AgentAdmin);//代理管理员

            normal.AppendChild(port);


            port = xmlDoc.CreateElement("outfile");
            port.SetAttribute("apply", item.ApplyOutfile);
            port.SetAttribute("direct", item.DirectOutfile);
            port.SetAttribute("backup", item.BackupOutfile);
            normal.AppendChild(port);

            port = xmlDoc.CreateElement("option");
            port.SetAttribute("delete", item.Delete);
            port.SetAttribute("fromnetwork", item.FromNetwork);
            port.SetAttribute("network", item.Network);
            port.SetAttribute("rar", item.Rar);
            port.SetAttribute("closeapp", item.Closeapp);
            normal.AppendChild(port);

            // backup is a sibling of normal under dlp, and its size child nests inside backup
            // rather than under the root.
            var xnlBackUp = xmlDoc.CreateElement("backup");
            xnlBackUp.SetAttribute("on", item.IsBackUp);
            root.AppendChild(xnlBackUp);

            port = xmlDoc.CreateElement("size");
            port.SetAttribute("on", item.IsSpecifiedSize);
            port.SetAttribute("size", item.BackupSize.ToString(CultureInfo.InvariantCulture));
            xnlBackUp.AppendChild(port);

            var outfile = xmlDoc.CreateElement("outfile");
            root.AppendChild(outfile);

            // From here on, the variable normal is reused for unrelated elements: first
            // outfile/normal, then outfile/senior, then each apps/item.
            normal = xmlDoc.CreateElement("normal");
            normal.SetAttribute("count", item.OutFile.MaxCount.ToString(CultureInfo.InvariantCulture));
            normal.SetAttribute("day", item.OutFile.MaxDay.ToString(CultureInfo.InvariantCulture));
            normal.SetAttribute("type", item.OutFile.Type);
            outfile.AppendChild(normal);

            normal = xmlDoc.CreateElement("senior");
            normal.SetAttribute("modifiable", item.OutFile.Modifiable);
            normal.SetAttribute("print", item.OutFile.Printable);
            normal.SetAttribute("shot", item.OutFile.Shots);
            normal.SetAttribute("delete", item.OutFile.AutoDelete);
            outfile.AppendChild(normal);

            var xnlApps = xmlDoc.CreateElement("apps");
            xnlApps.SetAttribute("print", item.Print);
            xnlApps.SetAttribute("shot", item.Shot);
            xnlApps.SetAttribute("clipboard", item.Clipboard);
            xnlApps.SetAttribute("net", item.Net);
            root.AppendChild(xnlApps);

            // Writes one item per rule in item.Apps, in list order, and GetPolicyXml rebuilds the
            // list in that same order.
            foreach (var app in item.Apps)
            {
                normal = xmlDoc.CreateElement("item");
                normal.SetAttribute("guid", app.ItemId);
                normal.SetAttribute("mode", app.Mode);
                normal.SetAttribute("print", app.Print);
                normal.SetAttribute("shot", app.Shot);
                normal.SetAttribute("clipboard", app.ClipBoard);
                normal.SetAttribute("net", app.Net);
                xnlApps.AppendChild(normal);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xmlDoc.InnerXml));
        }

        public static DlpPolicyInfo GetPolicyXml(string xml)
        {
            var result = new DlpPolicyInfo();

            // A null or empty string returns a default DlpPolicyInfo. A non-empty string that is
            // not valid Base64 throws to the caller, because decoding happens before the try.
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));

                // A missing attribute read through .Value, or a size or count that is not a
                // decimal, jumps to the empty catch and leaves result partly filled. For example,
                // if apps lacks net, then Print, Shot and Clipboard are already set while Net
                // keeps its default and no rules are read.
                try
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xml);

                    var part = xmlDoc.SelectSingleNode("dlp");

                    if (part != null)
                    {
                        var xnlPart = part.SelectSingleNode("normal");
                        if (xnlPart != null)
                        {
                            var child = xnlPart.SelectSingleNode("decrypt");
                            if (child != null && child.Attributes != null)
                            {
                                result.ApplyDecrypt = CommonUtil.IsNullAttributes(child.Attributes["apply"]);
                                result.DirectDecrypt = CommonUtil.IsNullAttributes(child.Attributes["direct"]);
                                result.BackupDecrypt = CommonUtil.IsNullAttributes(child.Attributes["backup"]);
                                result.ProcessDecrypt = CommonUtil.IsNullAttributes(child.Attributes["process"]);
                                // Unlike the other decrypt attributes, agent goes through the
                                // numeric reader and is then turned back into text.
                                result.AgentAdmin = CommonUtil.AttributesZero(child.Attributes["agent"]).ToString();
                            }

                            child = xnlPart.SelectSingleNode("outfile");
                            if (child != null && child.Attributes != null)
                            {
                                result.ApplyOutfile = CommonUtil.IsNullAttributes(child.Attributes["apply"]);
                                result.DirectOutfile = CommonUtil.IsNullAttributes(child.Attributes["direct"]);
                                result.BackupOutfile = CommonUtil.IsNullAttributes(child.Attributes["backup"]);
                            }

                            child = xnlPart.SelectSingleNode("option");
                            if (child != null && child.Attributes != null)
                            {
                                result.Delete = CommonUtil.IsNullAttributes(child.Attributes["delete"]);
                                result.FromNetwork = CommonUtil.IsNullAttributes(child.Attributes["fromnetwork"]);
                                result.Network = CommonUtil.IsNullAttributes(child.Attributes["network"]);
                                result.Rar = CommonUtil.IsNullAttributes(child.Attributes["rar"]);
                                result.Closeapp = CommonUtil.IsNullAttributes(child.Attributes["closeapp"]);
                            }
                        }

                        //读取备份
                        var xnlBack = part.SelectSingleNode("backup");
                        if (xnlBack != null)
                        {
                            // The on attribute and the size child are read independently, so a
                            // size element is still parsed when on is absent.
                            if(xnlBack.Attributes != null)
                            {
                                result.IsBackUp = CommonUtil.IsNullAttributes(xnlBack.Attributes["on"]);
                            }

                            //读取大小
                            var xnlSize = xnlBack.SelectSingleNode("size");
                            if (xnlSize != null && xnlSize.Attributes != null)
                            {
                                // These two attributes are read directly through .Value, so a
                                // missing on or size attribute throws and stops parsing of the
                                // outfile and apps sections that follow.
                                result.IsSpecifiedSize = xnlSize.Attributes["on"].Value;
                                // Read with the invariant culture CreateXml writes it in.
                                result.BackupSize = Convert.ToDecimal(xnlSize.Attributes["size"].Value, CultureInfo.InvariantCulture);
                            }
                        }

                        //读取外发文件
                        var xnlOut = part.SelectSingleNode("outfile");
                        if (xnlOut != null)
                        {
                            //读取普通设置
                            var xnlNormal = xnlOut.SelectSingleNode("normal");
                            if (xnlNormal != null && xnlNormal.Attributes != null)
                            {
                                // Both limits are parsed with the invariant culture, matching the
                                // way CreateXml writes MaxCount and MaxDay.
                                result.OutFile.MaxCount = Convert.ToDecimal(xnlNormal.Attributes["count"].Value, CultureInfo.InvariantCulture);
                                result.OutFile.MaxDay = Convert.ToDecimal(xnlNormal.Attributes["day"].Value, CultureInfo.InvariantCulture);
                                result.OutFile.Type = xnlNormal.Attributes["type"].Value;
                            }

                            //读取高级设置
                            xnlNormal = xnlOut.SelectSingleNode("senior");
                            if (xnlNormal != null && xnlNormal.Attributes != null)
                            {
                                result.OutFile.Modifiable = xnlNormal.Attributes["modifiable"].Value;
                                result.OutFile.Printable = xnlNormal.Attributes["print"].Value;
                                result.OutFile.Shots = xnlNormal.Attributes["shot"].Value;
                                result.OutFile.AutoDelete = xnlNormal.Attributes["delete"].Value;
                            }
                        }

                        //读取应用
                        var xnlApps = part.SelectSingleNode("apps");
                        if (xnlApps != null)
                        {
                            if (xnlApps.Attributes != null)
                            {
                                result.Print = xnlApps.Attributes["print"].Value;
                                result.Shot = xnlApps.Attributes["shot"].Value;
                                result.Clipboard = xnlApps.Attributes["clipboard"].Value;
                                result.Net = xnlApps.Attributes["net"].Value;
                            }

                            // Non-element children are filtered out. Each element child must carry
                            // all six attributes, or the query throws at the first element missing
                            // one and parsing ends there.
                            result.Apps.AddRange(from XmlNode node in xnlApps.ChildNodes
                                                 where node.Attributes != null
                                                 select new DlpRuleTreeData
                                                 {
                                                     ItemId = node.Attributes["guid"].Value,
                                                     Mode = node.Attributes["mode"].Value,
                                                     Print = node.Attributes["print"].Value,
                                                     Shot = node.Attributes["shot"].Value,
                                                     ClipBoard = node.Attributes["clipboard"].Value,
                                                     Net = node.Attributes["net"].Value
                                                 });
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }
        #endregion
    }
    /// <summary>
    /// Holds the outbound-file limits, with property names matching what CreateXml writes under
    /// outfile/normal and outfile/senior. A new instance starts with zero count and days, type "*",
    /// and every switch set to "0".
    /// </summary>
    public class OutFileData : EventArgs
    {
        public OutFileData()
        {
            MaxCount = 0;
            MaxDay = 0;
            Type = "*";
            Modifiable = "0";
            Printable = "0";
            Shots = "0";
            AutoDelete = "0";
        }

        public decimal MaxCount { get; set; }
        public decimal MaxDay { get; set; }
        public string Type { get; set; }
        public string Modifiable { get; set; }
        public string Printable { get; set; }
        public string Shots { get; set; }
        public string AutoDelete { get; set; }
    }
}
