/*
 * Manages administrator accounts, which are rows in tbl_admin plus a per-admin token file holding
 * permissions as XML. UpdateAdmin writes the token XML to a temp file and uploads it.
 * CreateAccount calls UpdateAdmin first and inserts the database row only after the upload reports
 * success. AdminParse reads a token buffer back into an AccountInfo. The remaining methods are
 * single queries on tbl_admin for existence, deletion, listing and password changes, each giving
 * false or an empty collection when the database call fails.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace NSEC.Core.Models.Setting
{
    public static class AccountSetting
    {
        //创建管理员
        public static bool CreateAccount(AccountInfo admin)
        {
            bool rev = false;
            rev = UpdateAdmin(admin);
            if (rev)
            {
                using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
                {
                    using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_admin (id, name, create_date, password, super_admin) " +
                                                                  "VALUES (@id, @name, NOW(), @password, @super)", conn))
                    {
                        cmd.Parameters.AddWithValue("@id", admin.id);
                        cmd.Parameters.AddWithValue("@name", admin.name);
                        // The password goes through HashHelper.GetMD5, the same transform
                        // TblAdminModify applies, so both paths must stay in step for stored
                        // values to compare.
                        cmd.Parameters.AddWithValue("@password", HashHelper.GetMD5(admin.password));
                        cmd.Parameters.AddWithValue("@super", admin.super);

                        try
                        {
                            cmd.ExecuteNonQuery();
                            rev = true;
                        }
                        catch 
                        {
                            rev = false;
                            Logger.Log(LOG_LEVEL.ERROR, "ADMIN_INSERT_ERROR!!");
                        }
                        finally
                        {
                            cmd.Dispose();
                            DBCPool.GetInstance().ReleaseConnection(conn);
                        }
                    }
                }
            }
            return rev;
        }
        
        /// <summary>
        /// Builds the token XML for an admin and uploads it. The result is the upload's return
        /// value, or false when saving or uploading throws.
        /// </summary>
        public static bool UpdateAdmin(AccountInfo admin)
        {
            bool rev = false;

            string orgs = string.Empty;
            string agents = string.Empty;
            // Org and parent lists are filled only when management is "1"; otherwise both
            // attributes are written empty.
            if (admin.management.Equals("1"))
            {
                // Empty org names are dropped and each kept one gets a trailing semicolon, e.g.
                // ["a","","b"] becomes "a;b;". Parents are joined the same way without filtering.
                orgs = admin.orgs.Where(org => !string.IsNullOrEmpty(org)).Aggregate(orgs, (current, org) => current + string.Format("{0};", org));
                agents = admin.parents.Aggregate(agents, (current, org) => current + string.Format("{0};", org));
            }
           

            XmlDocument xmldoc = new XmlDocument();
            XmlElement node = xmldoc.CreateElement("token");
            node.SetAttribute("name", admin.name);
            // super is an int: any non-zero value is written as "True", zero as "False".
            node.SetAttribute("super", Convert.ToBoolean(admin.super).ToString());
            xmldoc.AppendChild(node);

            XmlElement systemNode = xmldoc.CreateElement("system");  //系统权限节点 on:0/1：不启用/启用
            systemNode.SetAttribute("on",admin.system);
            node.AppendChild(systemNode);

            // Super admins get no org element, so AdminParse leaves their management and orgs at
            // the AccountInfo defaults.
            if (!Convert.ToBoolean(admin.super))
            {
                XmlElement orgNode = xmldoc.CreateElement("org");/*on:0/1：不启用/启用  item：组织机构  parent:上级机构*/
                orgNode.SetAttribute("on", admin.management);
                orgNode.SetAttribute("item", orgs);
                orgNode.SetAttribute("parent", agents);
                node.AppendChild(orgNode);
            }

            // The modules element is omitted when the list is empty, and AdminParse then keeps the
            // default modules.
            if (admin.modules.Count > 0)
            {
                XmlElement moduleNode = xmldoc.CreateElement("modules");
                moduleNode.SetAttribute("item", admin.modules.Aggregate(string.Empty, (current, module) => current + string.Format("{0};", module)));
                node.AppendChild(moduleNode);
            }

            XmlElement desNode = xmldoc.CreateElement("des"); /* agent:代理管理员 */
            desNode.SetAttribute("agent", admin.agentadmin);
            node.AppendChild(desNode);

            try
            {

                // Both the temp file and the remote path are named after the admin, so two admins
                // with the same name share one token.
                string filePath = string.Format("{0}\\{1}.token", Path.GetTempPath(), admin.name);
                xmldoc.Save(filePath);

                string remotePath = string.Format(@"\static\data\token\{0}.token", admin.name);

                NSTP_PARA para = new NSTP_PARA();
                para.encode = true;
                // The file is uploaded with encode set. The temp file is deleted only when the
                // upload call returns without throwing.
                rev = NSTP.TSUploadFile(filePath, remotePath, para);
                File.Delete(filePath);
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "ADMIN_VERIFICATION_FAILED!", e.StackTrace);
            }


            return rev;
        }

        /// <summary>
        /// Reverse of UpdateAdmin for a UTF-8 token buffer. Any parse error is swallowed, and the
        /// fields read before it remain in the result.
        /// </summary>
        public static AccountInfo AdminParse(byte[] buffer)
        {
            AccountInfo info = new AccountInfo();

            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(buffer));

                XmlNode resolveNode = xmldoc.SelectSingleNode("token");
                if (resolveNode != null)
                {
                    if (resolveNode.Attributes != null)
                    {
                        // Only name is taken from the token element; its super attribute is not
                        // read back, nor is the org element's parent attribute.
                        info.name = resolveNode.Attributes["name"].Value;
                    }

                    XmlElement modifyElement = (XmlElement)resolveNode.SelectSingleNode("system");
                    if (modifyElement != null)
                    {
                        info.system = modifyElement.GetAttribute("on");
                    }
                    modifyElement = (XmlElement)resolveNode.SelectSingleNode("org");
                    if (modifyElement != null)
                    {
                        info.management = modifyElement.GetAttribute("on");
                        // Split keeps the empty entry after the trailing semicolon, so "a;b;"
                        // gives ["a","b",""]; UpdateAdmin drops such entries when writing again.
                        info.orgs = modifyElement.GetAttribute("item").Split(';').ToList();
                    }
                    modifyElement = (XmlElement)resolveNode.SelectSingleNode("modules");
                    if (modifyElement != null)
                    {
                        // Unlike orgs, empty module entries are removed here.
                        info.modules = modifyElement.GetAttribute("item").Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }
                    modifyElement = (XmlElement)resolveNode.SelectSingleNode("des");
                    if (modifyElement != null)
                    {
                        info.agentadmin = modifyElement.GetAttribute("agent");
                    }
                }

            }
            catch 
            { 
            }

            return info;
        }

        /// <summary>
        /// True when at least one tbl_admin row has this name; a database error also yields false.
        /// </summary>
        public static bool IsAccountAlreadyExist(string name)
        {
            bool rev = false;

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand _cmd = new MySqlCommand("SELECT COUNT(*) AS COUNT FROM tbl_admin WHERE name= @username;", conn))
            {
                _cmd.Parameters.AddWithValue("@username", name);
                try
                {
                    // CloseConnection ties closing the connection to the reader's Close call
                    // below.
                    MySqlDataReader reader = _cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    _cmd.Parameters.Clear();
                    if (reader.Read())
                    {
                        if (Convert.ToInt32(reader.GetValue(0)) > 0)
                        {
                            rev = true;
                        }
                    }
                    reader.Close();
                }
                catch
                {
                }
                finally
                {
                    _cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }

            return rev;

        }


        /// <summary>
        /// 删除管理员账户
        /// </summary>
        /// <returns></returns>
        public static bool DeleteAccount(string name)
        {
            bool rev = false;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_admin WHERE name = @name", conn))
                {
                    cmd.Parameters.AddWithValue("@name", name);

                    try
                    {
                        // True when at least one row matched the name; an error leaves it false.
                        rev = cmd.ExecuteNonQuery() > 0;
                    }
                    catch 
                    {
                        // ignored
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return rev;
        }

        /// <summary>
        /// Lists all admins, super admins first because super_admin is sorted descending. type gets
        /// the first label for super 0 and the second for any other value.
        /// </summary>
        public static List<AccountInfo> GetAdminyData()
        {
            List<AccountInfo> datas = new List<AccountInfo>();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand("SELECT id,name,super_admin FROM tbl_admin ORDER BY super_admin DESC", conn))
            {

                try
                {
                    using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            AccountInfo inf = new AccountInfo();
                            inf.id = reader["id"].ToString();
                            inf.name = reader["name"].ToString();
                            inf.super = reader["super_admin"] == null ? 0 : Convert.ToInt32(reader["super_admin"]);
                            inf.type = inf.super == 0 ? "普通管理员" : "超级管理员";
                            datas.Add(inf);
                        }
                        reader.Close();
                    }
                }
                catch
                { }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return datas;
        }

        /// <summary>
        /// Maps each admin id to its name; if an id came back twice, the later row's name would
        /// win.
        /// </summary>
        public static Hashtable GetAdminData()
        {
            Hashtable infs = new Hashtable();
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT id,name FROM tbl_admin ORDER BY super_admin DESC", conn))
                {

                    try
                    {
                        using (MySqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                infs[reader["id"].ToString()] = reader["name"].ToString();
                            }
                            reader.Close();
                        }
                    }
                    catch
                    { }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return infs;
        }

        /// <summary>
        /// Replaces the password of the admin with this id, using the same hash as CreateAccount.
        /// Returns true when ExecuteNonQuery reports at least one affected row.
        /// </summary>
        public static bool TblAdminModify(string id, string password)
        {
            bool rev = false;
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand("UPDATE tbl_admin SET password = @password WHERE id = @id", conn))
            {
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@password", HashHelper.GetMD5(password));
                try
                {
                    rev = cmd.ExecuteNonQuery() > 0;
                }
                catch 
                {
                    // ignored
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return rev;
        }
    }
}
