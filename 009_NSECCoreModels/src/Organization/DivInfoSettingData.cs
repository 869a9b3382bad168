/*
 * Reads and updates department rows in tbl_dept, and converts a department's extra settings
 * between a DeptAdditional object and the Base64-encoded UTF-8 XML kept in its additional column.
 * Each database method takes a connection from DBCPool and hands it back to the pool in its
 * finally block, so every path through it returns the connection. CreateAdditional and
 * GetAdditional are inverses: the string one produces is what the other parses, and Dept_Update
 * can store that string. UsersChangeB does not touch the database; it sends a department
 * membership change as an NSTP request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Util;

namespace NSEC.Core.Models.Organization
{
    public class DivInfoSettingData
    {
        /// <summary>
        /// 取得所有区域信息 for header in tree
        /// </summary>
        public static DataTable GetDepts()
        {
            DataTable retData = new DataTable();
            using (var connDb = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                string strSql = "SELECT id,dept_name FROM tbl_dept";
                using (MySqlCommand cmd = new MySqlCommand(strSql, connDb))
                {
                    try
                    {
                        using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                        {
                            using (DataSet ds = new DataSet())
                            {
                                da.Fill(ds);
                                if (ds.Tables.Count > 0)
                                {
                                    retData = ds.Tables[0];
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
                        DBCPool.GetInstance().ReleaseConnection(connDb);
                    }
                }
            }
            return retData;
        }

        /// <summary>
        /// Looks up one department by id. If several rows match, the last one read wins; if none
        /// match or the query fails, the returned OrgInfo keeps its default values and its ID is
        /// not assigned.
        /// </summary>
        public static OrgInfo GetDeptInfo(string id)
        {
            OrgInfo finalret = new OrgInfo();
            string strSql = "SELECT parent,id,dept_name,additional FROM tbl_dept WHERE id = @id";
            var g4Db = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand(strSql, g4Db))
            {
                cmd.Parameters.AddWithValue("@id", id);
                try
                {
                    // CloseConnection makes closing the reader also close the connection before it
                    // is released to the pool.
                    using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            finalret.ID = id;
                            // DBNull.ToString returns an empty string, so a NULL parent ends up
                            // empty, just like the two fields below.
                            finalret.Parent = reader["parent"].ToString();
                            finalret.Name = (reader["dept_name"] == null || reader["dept_name"] == DBNull.Value) ? string.Empty : reader["dept_name"].ToString();
                            finalret.Additional = (reader["additional"] == null || reader["additional"] == DBNull.Value) ? string.Empty : reader["additional"].ToString();
                        }
                        reader.Close();
                    }
                }
                catch
                {
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(g4Db);
                }
            }

            return finalret;
        }

        public static int Dept_Update(OrgInfo item, int flg)
        {
            int ret = -1;
            MySqlCommand tmpCmd = new MySqlCommand();
            string strSql = "UPDATE tbl_dept SET dept_name=@deptName, update_date=NOW() ";
            if (flg == 0)
            {
                tmpCmd.Parameters.AddWithValue("@parent", item.Parent);
                strSql += " ,parent=@parent ";
            }

            if (!string.IsNullOrEmpty(item.Additional))
            {
                tmpCmd.Parameters.AddWithValue("@additional", item.Additional);
                strSql += " ,additional=@additional ";
            }

            strSql += " WHERE id=@id";
            tmpCmd.Parameters.AddWithValue("@deptName", item.Name);
            tmpCmd.Parameters.AddWithValue("@id", item.ID);
            var g4Db = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                tmpCmd.CommandText = strSql;
                tmpCmd.Connection = g4Db;
                ret = tmpCmd.ExecuteNonQuery();
            }
            catch
            {
                Logger.Log(LOG_LEVEL.ERROR, "ORG_CHANGE_ERROR!!");
            }
            finally
            {
                tmpCmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(g4Db);
            }
            return ret;
        }

        public static string CreateAdditional(DeptAdditional item)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement rootNode = xd.CreateElement("div");
            rootNode.SetAttribute("rank", item.rank.ToString());
            xd.AppendChild(rootNode);

            XmlElement groupNode = xd.CreateElement("group");
            groupNode.SetAttribute("on", item.groupon);
            groupNode.SetAttribute("ip", item.ips.Where(s => !string.IsNullOrEmpty(s)).Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
            rootNode.AppendChild(groupNode);

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xd.InnerXml));
        }

        /// <summary>
        /// Null or empty input, a missing div root or missing attributes leave the constructor
        /// defaults: rank 1, group on 0 and no IPs.
        /// </summary>
        public static DeptAdditional GetAdditional(string xml)
        {
            DeptAdditional temp = new DeptAdditional();
            if (!string.IsNullOrEmpty(xml))
            {
                // Base64 decoding runs before the try, so input that is not valid Base64 reaches
                // the caller as an exception, whereas malformed XML is caught and yields the
                // defaults.
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument xd = new XmlDocument();
                try
                {
                    xd.LoadXml(xml);
                    XmlNode rootNode = xd.SelectSingleNode("div");
                    if (rootNode != null)
                    {
                        if (rootNode.Attributes["rank"] != null)
                        {
                            temp.rank = Convert.ToDecimal(rootNode.Attributes["rank"].Value);
                        }

                        XmlElement groupNode = (XmlElement)rootNode.SelectSingleNode("group");
                        if (groupNode != null && groupNode.HasAttributes)
                        {
                            temp.groupon = groupNode.GetAttribute("on");
                            string strips = groupNode.GetAttribute("ip");
                            if (!string.IsNullOrEmpty(strips))
                            {
                                temp.ips = strips.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return temp;
        }


        /// <summary>
        /// Sends one NSTP request naming the computers to place under a department, as a Dept
        /// element with deptId and one user child per uid. Returns true only when the reply reports
        /// TS_ERROR_SUCCESS; a thrown exception is logged and gives false. An empty list still
        /// sends a Dept element with no children.
        /// </summary>
        public static bool UsersChangeB(string deptid, List<string> uids)
        {
            bool brtn = false;
            XmlDocument xd = new XmlDocument();
            XmlElement root = xd.CreateElement("Dept");
            xd.AppendChild(root);
            root.SetAttribute("deptId", deptid);
            foreach (var item in uids)
            {
                XmlElement subItem = xd.CreateElement("user");
                root.AppendChild(subItem);
                subItem.SetAttribute("uid", item);
            }

            NSTPRequest req = new NSTPRequest
            {
                cmd = NSTPCommand.CMD_CHANGE_COMPUTER_ATTRIBUTE,
                para =
                {
                    encode = true
                },
                stream = new MemoryStream(Encoding.UTF8.GetBytes(xd.InnerXml))
            };

            try
            {
                brtn = NSTP.TSSendRequest(req).error == NSTPError.TS_ERROR_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "DEPT_ERROR!", ex.Message);
            }

            return brtn;
        }
    }

    /// <summary>
    /// The constructor defaults match what GetAdditional returns when nothing can be parsed.
    /// </summary>
    public class DeptAdditional
    {
        public decimal rank;
        public string groupon;
        public List<string> ips = new List<string>();

        public DeptAdditional()
        {
            this.groupon = "0";
            this.rank = 1;
        }
    }
}
