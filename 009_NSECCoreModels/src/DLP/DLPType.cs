/*
 * Keeps software rule records in the MySQL table tbl_des_softs and their per-process app records
 * in tbl_des_apps, and reads, upserts and deletes them through pooled connections from DBCPool. A
 * software rule names its apps by guid in ';'-separated lists (sub_apps and r3_sub_apps), and
 * GetDesSofts joins app rows to rules in memory by looking each guid up in those lists. CreateXml
 * can write the same rule tree to an encrypted XML file, and GetSofts reads it back from a parsed
 * document. A second CreateXml/GetControlAttributes pair turns one app's control attributes into
 * base64-encoded XML and back. Every method is static, and each database method opens and releases
 * its own connection, so calls need no set order. Most methods swallow database or parse errors
 * and return an empty result, 0, -1 or false instead of throwing.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.Core.Services;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using NSEC.Core.PO;
using System.Text;
using NSEC.Core.Util;

namespace NSEC.Core.Models.DLP
{
    public class DLPType
    {
         /// <summary>
         /// Sends a fixed Policy2Datas record (policy 1004, state 1, uid "*", empty Additional)
         /// through CommonMonitorPolicyData.Policy2_Update, then pushes client notification 1.
         /// Nothing here is caught, so an exception from the update skips the push and reaches the
         /// caller.
         /// </summary>
         public static void AppNotify()
        {
            Policy2Datas p = new Policy2Datas();
            p.PolicyId = 1004;
            p.State = 1;
            p.Uid = "*";
            p.Additional = "";

            CommonMonitorPolicyData.Policy2_Update(p);

            
            // The uid list is taken at call time, so only computers that TerminalPool lists as
            // normal at this moment are notified.
            List<string> uids = TerminalPool.GetInstance().GetNormalComputers().Select(computer => computer.uid).ToList();
            ClientNotify.PushClientNotify(1, uids);
        }

        /// <summary>
        /// Returns the distinct values of the type column of tbl_des_softs as a one-column table.
        /// On a database error the catch leaves the empty table created here, so callers cannot
        /// tell a failure from an empty result.
        /// </summary>
        public static DataTable GetTypes()
        {
            var table = new DataTable();
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                const string sql = "SELECT DISTINCT type FROM tbl_des_softs";
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (var adapter = new MySqlDataAdapter(cmd))
                        {
                            using (var ds = new DataSet())
                            {
                                adapter.Fill(ds);
                                if (ds.Tables.Count > 0)
                                {
                                    table = ds.Tables[0];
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
            return table;
        }

        /// <summary>
        /// Loads all software rules together with their app records. The two SELECTs run as one
        /// batch: rows of the first become SoftRuleData objects, and rows of the second are
        /// attached to them as AppRuleData by guid lookup. A row that fails to convert is skipped
        /// silently, and a database error yields an empty list.
        /// </summary>
        public static List<SoftRuleData> GetDesSofts()
        {
            // official is cast to char in SQL and converted back with Convert.ToInt16 below. ORDER
            // BY type fixes the rule order, and that order decides which rule gets an app when two
            // rules list the same guid.
            var sql = "SELECT guid,sub_apps,name,des,type,icon16,CAST(official AS char(12))official,version,crypt_suffix,r3_sub_apps FROM tbl_des_softs ORDER BY type;";
            sql += " SELECT guid,des,process,sha256_official,sha256,validation_type,control_attributes,l1_ctrl,l2_ctrl,custom_excpath,ruletype FROM tbl_des_apps;";

            var tableSoft = new DataTable();
            var tableApp = new DataTable();

            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (var adapter = new MySqlDataAdapter(cmd))
                        {
                            using (var ds = new DataSet())
                            {
                                // Fill loads each result set of the batch into its own table in
                                // statement order, so Tables[0] holds the software rows and
                                // Tables[1] the app rows.
                                adapter.Fill(ds);
                                if (ds.Tables.Count > 0)
                                {
                                    tableSoft = ds.Tables[0];
                                    tableApp = ds.Tables[1];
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

            var rules = new List<SoftRuleData>();
            foreach (DataRow row in tableSoft.Rows)
            {
                try
                {
                    // The initializer runs as one expression, so a value that Convert cannot
                    // handle throws here and the catch below drops the whole row. Examples are a
                    // non-numeric official or an icon16 that is not base64. Icon holds the decoded
                    // bytes of the same icon16 text kept in Icon16. Lists are split on ';' with
                    // empty pieces dropped, so "a;b;" becomes ["a","b"] and an empty column gives
                    // an empty list.
                    var rule = new SoftRuleData
                    {
                        Guid = row["guid"].ToString(),
                        Name = row["name"].ToString(),
                        Des =  row["des"].ToString(),
                        Type = row["type"].ToString(),
                        Icon16 = row["icon16"].ToString(),
                        Official = Convert.ToInt16(row["official"]),
                        Version = row["version"].ToString(),
                        Icon = Convert.FromBase64String(row["icon16"].ToString()),
                        SubApps = row["sub_apps"].ToString().Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList()
                    };

                    // OfficialImg is "0" only when Official is 5; every other value, 0 included,
                    // gives "1".
                    rule.OfficialImg = rule.Official == 5 ? "0" : "1";

                    //后缀
                    if (row["crypt_suffix"] != null && row["crypt_suffix"] != DBNull.Value)
                    {
                        rule.CryptSuffix = row["crypt_suffix"].ToString().Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }

                    //r3
                    if (row["r3_sub_apps"] != null && row["r3_sub_apps"] != DBNull.Value)
                    {
                        rule.R3SubApps = row["r3_sub_apps"].ToString().Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }

                    rules.Add(rule);
                }
                catch
                {
                }
            }

            // Each app row is attached to rules by guid. A row that fails to convert, or whose
            // guid no rule lists, does not appear in the result.
            foreach (DataRow row in tableApp.Rows)
            {
                var guid = row["guid"].ToString();

                try
                {
                    var app = new AppRuleData
                    {
                        Guid = guid,
                        Des = row["des"].ToString(),
                        Process = row["process"].ToString(),
                        Sha256Official = row["sha256_official"].ToString(),
                        Sha256 = row["sha256"].ToString(),
                        ValidationType = Convert.ToInt16(row["validation_type"]),
                        ControlAttributes = row["control_attributes"].ToString(),
                        L1Ctrl = row["l1_ctrl"].ToString(),
                        L2Ctrl = row["l2_ctrl"].ToString()
                    };


                    if (row["custom_excpath"] != null && row["custom_excpath"] != DBNull.Value)
                    {
                        app.CustomExcpath = row["custom_excpath"].ToString().Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }

                    if (row["ruletype"] != null && row["ruletype"] != DBNull.Value)
                    {
                        app.Ruletype = Convert.ToInt32(row["ruletype"]);
                    }
                    // Find returns only the first matching rule. When several rules list the same
                    // guid in sub_apps, only the earliest in type order gets this app.
                    var rule = rules.Find(s => s.SubApps.Contains(guid));
                    if (rule != null)
                    {
                        rule.Apps.Add(app);
                    }

                    // This lookup is independent of the sub_apps one, so the same app object can
                    // also land in the r3Apps of the same or a different rule.
                    rule = rules.Find(s => s.R3SubApps.Contains(guid));
                    if (rule != null)
                    {
                        rule.r3Apps.Add(app);
                    }
                   
                }
                catch
                {
                }
            }

            return rules;
        }

        /// <summary>
        /// Upserts each rule into tbl_des_softs and each entry of its Apps list into tbl_des_apps,
        /// reusing one command and one connection. Only Apps is written; this method does not store
        /// r3Apps entries. The result adds up the row counts reported by each statement, so it is
        /// not a count of rules. A result of -1 means a software-row statement failed, which also
        /// ends the loop. No transaction is used, so rows written before the failure stay written.
        /// </summary>
        public static int InsertSoftsRule(List<SoftRuleData> rules)
        {
            var result = 0;
            var sqlSoft = "INSERT INTO tbl_des_softs (guid,sub_apps,name,des,type,icon16,official,version,crypt_suffix,r3_sub_apps) VALUES ";
            // The update list omits official, so an existing row keeps its stored official value;
            // only a newly inserted row takes rule.Official.
            sqlSoft += " (@guid,@apps,@name,@des,@type,@icon16,@official,@version,@suffix,@r3subapps) ON DUPLICATE KEY UPDATE ";
            sqlSoft += " sub_apps=@apps,name=@name,des=@des,type=@type,version=@version,icon16=@icon16,crypt_suffix=@suffix,r3_sub_apps=@r3subapps;";

            // An existing guid is updated through the ON DUPLICATE KEY UPDATE part. custom_excpath
            // is overwritten here too, although ModifyAppRule does not touch it.
            var sqlApp = "INSERT IGNORE INTO tbl_des_apps(guid,des,process,sha256_official,sha256,validation_type,control_attributes,l1_ctrl,l2_ctrl,custom_excpath,ruletype) ";
            sqlApp += " VALUES (@guid,@des,@process,@sha256Official,@sha256,@validationType,@controlAttributes,@l1,@l2,@customExcpath,@ruletype)";
            sqlApp += " ON DUPLICATE KEY UPDATE des=@des,process=@process,sha256_official=@sha256Official,sha256=@sha256 ";
            sqlApp += " ,validation_type=@validationType,control_attributes=@controlAttributes,l1_ctrl=@l1,l2_ctrl=@l2,custom_excpath=@customExcpath,ruletype=@ruletype";

            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (var cmd = new MySqlCommand())
            {
                cmd.Connection = conn;

                try
                {
                    foreach (var rule in rules)
                    {

                        cmd.Parameters.AddWithValue("@guid", rule.Guid);
                        // Lists are stored with a ';' after every item, so ["a","b"] becomes
                        // "a;b;". The split-and-drop-empty code in GetDesSofts reads that back as
                        // ["a","b"], and an empty list stores "".
                        cmd.Parameters.AddWithValue("@apps", rule.SubApps.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                        cmd.Parameters.AddWithValue("@name", rule.Name);
                        cmd.Parameters.AddWithValue("@des", rule.Des);
                        cmd.Parameters.AddWithValue("@type", rule.Type);
                        cmd.Parameters.AddWithValue("@icon16", rule.Icon16);
                        cmd.Parameters.AddWithValue("@official", rule.Official);
                        cmd.Parameters.AddWithValue("@version", rule.Version);
                        cmd.Parameters.AddWithValue("@suffix", rule.CryptSuffix.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                        cmd.Parameters.AddWithValue("@r3subapps", rule.R3SubApps.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));

                        cmd.CommandText = sqlSoft;
                        result += cmd.ExecuteNonQuery();
                        // Clearing before the app statements is needed because they reuse @guid
                        // and @des. If the old parameters stayed, AddWithValue would meet
                        // parameter names that are already defined.
                        cmd.Parameters.Clear();
                        cmd.CommandText = sqlApp;

                        foreach (var app in rule.Apps)
                        {
                            cmd.Parameters.AddWithValue("@guid", app.Guid);
                            cmd.Parameters.AddWithValue("@des", app.Des);
                            cmd.Parameters.AddWithValue("@process", app.Process);
                            cmd.Parameters.AddWithValue("@sha256Official", app.Sha256Official);
                            cmd.Parameters.AddWithValue("@sha256", app.Sha256);
                            cmd.Parameters.AddWithValue("@validationType", app.ValidationType);
                            cmd.Parameters.AddWithValue("@controlAttributes", app.ControlAttributes);
                            cmd.Parameters.AddWithValue("@l1", app.L1Ctrl);
                            cmd.Parameters.AddWithValue("@l2", app.L2Ctrl);
                            cmd.Parameters.AddWithValue("@customExcpath", app.CustomExcpath.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                            cmd.Parameters.AddWithValue("@ruletype", app.Ruletype);


                            cmd.CommandText = sqlApp;
                            // A failing app row is skipped without changing the result. The
                            // finally clears its parameters so the next app starts with an empty
                            // set.
                            try
                            {
                                result += cmd.ExecuteNonQuery();
                            }
                            catch
                            {
                            }
                            finally
                            {
                                cmd.Parameters.Clear();
                            }
                        }

                    }
                }
                catch
                {
                    // Reached when a software-row statement or the connection fails. result
                    // becomes -1 even if some rows were already written, and the remaining rules
                    // are not processed.
                    result = -1;
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes one software rule and the app rows named in its sub_apps column, as a
        /// two-statement batch. Returns ExecuteNonQuery's count for the batch, or -1 on error.
        /// </summary>
        public static int DeleteSoftsRule(string guid)
        {
            int result;

            // FIND_IN_SET needs a comma-separated list, so REPLACE turns the stored "a;b;" into
            // "a,b,". The app delete must run first because its subquery reads sub_apps from the
            // software row that the second statement removes. Apps listed only in r3_sub_apps stay
            // in place. If no software row has the guid, the subquery yields NULL and no app is
            // deleted.
            var sql = "DELETE FROM tbl_des_apps WHERE FIND_IN_SET(guid,REPLACE((SELECT sub_apps FROM tbl_des_softs WHERE guid=@guid),';',','))";
            sql += "; DELETE FROM tbl_des_softs WHERE guid = @guid";

            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@guid", guid);
                    try
                    {
                        result = cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        result = -1;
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

        /// <summary>
        /// Returns the number of rows in tbl_des_apps, or 0 when the query fails.
        /// </summary>
        public static int GetDesCount()
        {
            var count = 0;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                const string sql = "SELECT COUNT(*)count FROM tbl_des_apps;";
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (var adapter = new MySqlDataAdapter(cmd))
                        {
                            var set = new DataSet();
                            adapter.Fill(set);
                            if (set.Tables.Count > 0)
                            {
                                // COUNT(*) always returns one row, aliased as count, so Rows[0]
                                // exists whenever the query ran.
                                count = Convert.ToInt32(set.Tables[0].Rows[0]["count"]);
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
            return count;
        }

        /// <summary>
        /// Returns sha256, file_name and file_path for every row of tbl_app_db; a database error
        /// leaves the empty table.
        /// </summary>
        public static DataTable GetAppDbs()
        {
            var table = new DataTable();
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                const string sql = "SELECT sha256,file_name,file_path FROM tbl_app_db";
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    try
                    {
                        using (var adapter = new MySqlDataAdapter(cmd))
                        {
                            using (var ds = new DataSet())
                            {
                                adapter.Fill(ds);
                                if (ds.Tables.Count > 0)
                                {
                                    table = ds.Tables[0];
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
            return table;
        }

        /// <summary>
        /// Updates one app row by guid and returns ExecuteNonQuery's count: 0 when no row has that
        /// guid, -1 on error. custom_excpath is not in the SET list, so it keeps its stored value.
        /// </summary>
        public static int ModifyAppRule(AppRuleData rule)
        {
            var result = 0;
            var sql = "UPDATE tbl_des_apps SET des=@des,process=@process,sha256_official=@sha256Official,sha256=@sha256 ";
            sql += " ,validation_type=@validationType,control_attributes=@controlAttributes,l1_ctrl=@l1,l2_ctrl=@l2,ruletype=@ruletype WHERE guid=@guid";
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (var cmd = new MySqlCommand())
            {
                cmd.Parameters.AddWithValue("@guid", rule.Guid);
                cmd.Parameters.AddWithValue("@des", rule.Des);
                cmd.Parameters.AddWithValue("@process", rule.Process);
                cmd.Parameters.AddWithValue("@sha256Official", rule.Sha256Official);
                cmd.Parameters.AddWithValue("@sha256", rule.Sha256);
                cmd.Parameters.AddWithValue("@validationType", rule.ValidationType);
                cmd.Parameters.AddWithValue("@controlAttributes", rule.ControlAttributes);
                cmd.Parameters.AddWithValue("@l1", rule.L1Ctrl);
                cmd.Parameters.AddWithValue("@l2", rule.L2Ctrl);
                cmd.Parameters.AddWithValue("@ruletype", rule.Ruletype);


                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    result = cmd.ExecuteNonQuery();
                }
                catch
                {
                    result = -1;
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes the app rows whose guid is in keys, binding one parameter per key, and returns
        /// ExecuteNonQuery's count or -1 on error. keys must hold at least one entry. For an empty
        /// list the placeholder string is empty, and Substring(0, -1) throws
        /// ArgumentOutOfRangeException before the try, so the exception reaches the caller.
        /// </summary>
        public static int DeleteAppRule(List<string> keys)
        {
            var result = 0;
            string sql = string.Empty;

            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var cmd = new MySqlCommand())
                {
                    for(int i = 0; i < keys.Count; i++)
                    {
                        // For keys ["x","y"] this builds "@guid0,@guid1," and binds @guid0="x" and
                        // @guid1="y". The Substring below drops the trailing comma, giving "DELETE
                        // FROM tbl_des_apps WHERE guid IN ( @guid0,@guid1 )".
                        sql += string.Format("@guid{0},", i);
                        cmd.Parameters.AddWithValue("@guid" + i, keys[i]);
                    }

                    sql = sql.Substring(0, sql.Length - 1);

                    cmd.CommandText  = string.Format("DELETE FROM tbl_des_apps WHERE guid IN ( {0} )", sql );
                    cmd.Connection = conn;
                    try
                    {
                        result = cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        result = -1;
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

        /// <summary>
        /// Serializes a ControlAttributes object into a &lt;control&gt; element with four child
        /// elements and returns base64 of the UTF-8 XML text. GetControlAttributes reverses this,
        /// so element and attribute names here must stay in step with it.
        /// </summary>
        public static string CreateXml(ControlAttributes item)
        {
            var doc = new XmlDocument();
            var head = doc.CreateElement("control");
            doc.AppendChild(head);

            var node = doc.CreateElement("Normal");
            node.SetAttribute("DirQuery", item.DirQuery);
            node.SetAttribute("Os", item.Os);
            head.AppendChild(node);

            node = doc.CreateElement("Permission");
            node.SetAttribute("ChildInherit", item.ChildInherit);
            // Attribute names do not always match property names. ChildClose is written as
            // ChildTerminate; further down, ParentVerify and Trigger are both written as On in
            // their elements, Global becomes GlobalPath and ProcessDir becomes ProcessPath.
            node.SetAttribute("ChildTerminate", item.ChildClose);
            node.SetAttribute("ParentInherit", item.ParentInherit);
            node.SetAttribute("ChildRemove", item.ChildRemove);
            head.AppendChild(node);

            node = doc.CreateElement("ParentVerify");
            node.SetAttribute("On", item.ParentVerify);
            node.SetAttribute("Explorer", item.Explorer);
            node.SetAttribute("Svchost", item.Svchost);
            head.AppendChild(node);

            node = doc.CreateElement("Trigger");
            node.SetAttribute("On", item.Trigger);
            node.SetAttribute("GlobalPath", item.Global);
            node.SetAttribute("ProcessPath", item.ProcessDir);
            node.SetAttribute("OpenFile", item.OpenFile);
            head.AppendChild(node);

            // No XML declaration was added, so InnerXml and the base64 cover only the element
            // markup.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// Decodes base64 text written by CreateXml(ControlAttributes) back into a
        /// ControlAttributes object.
        /// </summary>
        public static ControlAttributes GetControlAttributes(string xml)
        {
            var result = new ControlAttributes();

            // Decoding runs before the try, so text that is not valid base64 throws to the caller
            // instead of returning defaults.
            xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));

            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);
                var head = doc.SelectSingleNode("control");
                if (head != null)
                {
                    var node = head.SelectSingleNode("Normal");
                    if (node != null && node.Attributes != null)
                    {
                        result.DirQuery = node.Attributes["DirQuery"].Value;
                        // Os goes through CommonUtil.IsNullAttributes, while every other attribute
                        // is read with .Value directly. If one of those is missing, the exception
                        // is swallowed by the catch, and any fields not yet set keep their
                        // defaults.
                        result.Os = CommonUtil.IsNullAttributes(node.Attributes["Os"]);
                    }

                    node = head.SelectSingleNode("Permission");
                    if (node != null && node.Attributes != null)
                    {
                        result.ChildInherit = node.Attributes["ChildInherit"].Value;
                        result.ChildClose = node.Attributes["ChildTerminate"].Value;
                        result.ParentInherit = node.Attributes["ParentInherit"].Value;
                        result.ChildRemove = node.Attributes["ChildRemove"].Value;
                    }

                    node = head.SelectSingleNode("ParentVerify");
                    if (node != null && node.Attributes != null)
                    {
                        result.ParentVerify = node.Attributes["On"].Value;
                        result.Explorer = node.Attributes["Explorer"].Value;
                        result.Svchost = node.Attributes["Svchost"].Value;
                    }

                    node = head.SelectSingleNode("Trigger");
                    if (node != null && node.Attributes != null)
                    {
                        result.Trigger = node.Attributes["On"].Value;
                        result.Global = node.Attributes["GlobalPath"].Value;
                        result.ProcessDir = node.Attributes["ProcessPath"].Value;
                        result.OpenFile = node.Attributes["OpenFile"].Value;
                    }
                }
                
            }
            catch
            {
                
            }
            
            // The object is returned even when parsing stopped partway, so it may be only partly
            // filled.
            return result;
        }

        /// <summary>
        /// Writes the rules and both of their app lists as XML, encrypts the XML text with
        /// DesMethod.Encrypt and writes the result to filename, replacing any existing file.
        /// Returns true once written; an encryption or file error is logged and gives false.
        /// Building the document happens outside the try, so an exception there reaches the caller.
        /// GetSofts reads the same element and attribute names.
        /// </summary>
        public static bool CreateXml(string filename, List<SoftRuleData> softs)
        {
            var doc = new XmlDocument();
            var head = doc.CreateElement("des_sofs");
            doc.AppendChild(head);

            //插入新数据
            foreach (var v in softs)
            {
                var node = doc.CreateElement("item");
                node.SetAttribute("guid", v.Guid);
                // Lists use the same ';'-terminated form as the database columns, so ["a","b"]
                // becomes "a;b;".
                node.SetAttribute("sub_apps", v.SubApps.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                node.SetAttribute("name", v.Name);
                node.SetAttribute("des", v.Des);
                node.SetAttribute("type", v.Type);
                node.SetAttribute("icon16", v.Icon16);
                node.SetAttribute("official", v.Official.ToString());
                node.SetAttribute("version", v.Version);
                node.SetAttribute("crypt_suffix", v.CryptSuffix.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                node.SetAttribute("r3_sub_apps", v.R3SubApps.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));

                head.AppendChild(node);

                // An app that sits in both Apps and r3Apps is written twice, once under each
                // element name.
                foreach (var app in v.Apps)
                {
                    var n = doc.CreateElement("app");
                    n.SetAttribute("guid", app.Guid);
                    n.SetAttribute("des", app.Des);
                    n.SetAttribute("process", app.Process);
                    n.SetAttribute("sha256_official", app.Sha256Official);
                    n.SetAttribute("sha256", app.Sha256);
                    n.SetAttribute("validation_type", app.ValidationType.ToString());
                    n.SetAttribute("control_attributes", app.ControlAttributes);
                    n.SetAttribute("l1_ctrl", app.L1Ctrl);
                    n.SetAttribute("l2_ctrl", app.L2Ctrl);
                    n.SetAttribute("custom_excpath", app.CustomExcpath.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                    n.SetAttribute("ruletype", app.Ruletype.ToString());
                    
                    node.AppendChild(n);
                }

                foreach (var r3app in v.r3Apps)
                {
                    var n = doc.CreateElement("r3app");
                    n.SetAttribute("guid", r3app.Guid);
                    n.SetAttribute("des", r3app.Des);
                    n.SetAttribute("process", r3app.Process);
                    n.SetAttribute("sha256_official", r3app.Sha256Official);
                    n.SetAttribute("sha256", r3app.Sha256);
                    n.SetAttribute("validation_type", r3app.ValidationType.ToString());
                    n.SetAttribute("control_attributes", r3app.ControlAttributes);
                    n.SetAttribute("l1_ctrl", r3app.L1Ctrl);
                    n.SetAttribute("l2_ctrl", r3app.L2Ctrl);
                    n.SetAttribute("custom_excpath", r3app.CustomExcpath.Aggregate(string.Empty, (current, s) => current + string.Format("{0};", s)));
                    n.SetAttribute("ruletype", r3app.Ruletype.ToString());

                    node.AppendChild(n);
                }
            }

            var result = false;

            try
            {
                var value = DesMethod.Encrypt(doc.InnerXml);

                using (var sw = new StreamWriter(filename))
                {
                    sw.Write(value);
                    sw.Flush();
                    sw.Close();
                }

                result = true;
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, with a fixed message; the exception message
                // itself is not.
                Logger.Log(LOG_LEVEL.ERROR, "DLP_RULE_DOWN_ERROR!!", ex.StackTrace);
            }

            return result;

        }

        /// <summary>
        /// Rebuilds the rule list from a document laid out the way CreateXml(string, List) writes
        /// it, expecting the root element des_sofs. An item with missing or malformed required
        /// attributes is dropped by the inner catch without logging, and the remaining items are
        /// still read. A missing root gives an empty list.
        /// </summary>
        public static List<SoftRuleData> GetSofts(XmlDocument doc)
        {
            var result = new List<SoftRuleData>();

            try
            {
                var root = doc.SelectSingleNode("des_sofs");
                if (root != null)
                {
                    //插入新数据
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Child nodes without an attribute collection, such as text or comment
                        // nodes, are skipped here.
                        if (node.Attributes != null)
                        {
                            try
                            {
                                // guid, sub_apps, name, des, type, icon16 and official are read
                                // with .Value, so each must be present. official must parse as an
                                // integer and icon16 as base64, or the item is dropped. version
                                // goes through CommonUtil.IsNullAttributes instead.
                                var v = new SoftRuleData
                                {
                                    Guid = node.Attributes["guid"].Value,
                                    SubApps = node.Attributes["sub_apps"].Value.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList(),
                                    Name = node.Attributes["name"].Value,
                                    Des = node.Attributes["des"].Value,
                                    Type = node.Attributes["type"].Value,
                                    Icon16 = node.Attributes["icon16"].Value,
                                    Official = Convert.ToInt32(node.Attributes["official"].Value),
                                    Version = CommonUtil.IsNullAttributes(node.Attributes["version"]),
                                    Icon = Convert.FromBase64String(node.Attributes["icon16"].Value)
                                };

                                // crypt_suffix and r3_sub_apps are optional here; when absent, the
                                // properties keep their SoftRuleData defaults.
                                if (node.Attributes["crypt_suffix"] != null)
                                {
                                    v.CryptSuffix = node.Attributes["crypt_suffix"].Value.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                                }

                                if (node.Attributes["r3_sub_apps"] != null)
                                {
                                    v.R3SubApps = node.Attributes["r3_sub_apps"].Value.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                                }

                                // Same rule as in GetDesSofts: "0" only when Official is 5.
                                v.OfficialImg = v.Official == 5 ? "0" : "1";

                                // <app> children go to Apps and <r3app> children to r3Apps, as
                                // CreateXml writes them. A missing ruletype goes through
                                // AttributesZero.
                                foreach (XmlNode n1 in node.ChildNodes)
                                {
                                    // Every child node is read as an app record. A child missing
                                    // any attribute read with .Value, or with no attributes at
                                    // all, throws and drops the whole item, including apps already
                                    // read.
                                    if (n1 != null)
                                    {
                                        var app = new AppRuleData
                                        {
                                            Guid = n1.Attributes["guid"].Value,
                                            Des = n1.Attributes["des"].Value,
                                            Process = n1.Attributes["process"].Value,
                                            Sha256Official = n1.Attributes["sha256_official"].Value,
                                            Sha256 = n1.Attributes["sha256"].Value,
                                            ValidationType = Convert.ToInt32(n1.Attributes["validation_type"].Value),
                                            ControlAttributes = n1.Attributes["control_attributes"].Value,
                                            L1Ctrl = n1.Attributes["l1_ctrl"].Value,
                                            L2Ctrl = n1.Attributes["l2_ctrl"].Value,
                                            CustomExcpath = CommonUtil.IsNullAttributes(n1.Attributes["custom_excpath"]).Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList(),
                                            Ruletype = CommonUtil.AttributesZero(n1.Attributes["ruletype"])
                                        };

                                        (n1.Name == "r3app" ? v.r3Apps : v.Apps).Add(app);
                                    }
                                }

                                // The item is added only after all of its child apps have parsed.
                                result.Add(v);
                            }   
                            catch
                            {
                            }
                            
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Reached only for errors outside the per-item try, and the list built so far is
                // still returned.
                Logger.Log(LOG_LEVEL.ERROR, "DLP_INSERT_ERROR!!", ex.StackTrace);
            }
            
            return result;
        }

        /// <summary>
        /// Looks up guid and version for the given software guids; the returned objects carry only
        /// those two fields. Rows come back in database order, and a guid with no row is simply
        /// absent. As in DeleteAppRule, keys must not be empty, because Substring(0, -1) would
        /// throw before the try.
        /// </summary>
        public static List<SoftRuleData> GetSoftsVersions(List<string> keys)
        {
            string sql = string.Empty;

            var list = new List<SoftRuleData>();

            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (var cmd = new MySqlCommand())
            {
                for (int i = 0; i < keys.Count; i++)
                {
                    sql += string.Format("@guid{0},", i);
                    cmd.Parameters.AddWithValue("@guid" + i, keys[i]);
                }

                // Drops the trailing comma, so "@guid0,@guid1," becomes "@guid0,@guid1".
                sql = sql.Substring(0, sql.Length - 1);

                cmd.CommandText = string.Format("SELECT guid,version FROM tbl_des_softs WHERE guid IN ( {0} )", sql);
                cmd.Connection = conn;
                try
                {
                    var table = new DataTable();

                    using (var adapter = new MySqlDataAdapter(cmd))
                    {
                        using (var ds = new DataSet())
                        {
                            adapter.Fill(ds);
                            if (ds.Tables.Count > 0)
                            {
                                table = ds.Tables[0];
                            }
                        }
                    }

                    list.AddRange(from DataRow row in table.Rows
                        select new SoftRuleData
                        {
                            Guid = row["guid"].ToString(),
                            Version = row["version"].ToString()
                        });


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

            // After a query error the list is empty.
            return list;
        }
    }
}
