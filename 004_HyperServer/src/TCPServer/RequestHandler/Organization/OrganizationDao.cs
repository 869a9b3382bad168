/*
 * Reads the department table into OrganizationInfo objects and moves terminals between departments
 * in tbl_computer. GetAllOrganizations always queries the database, then replaces the static _orgs
 * cache. GetOrgs fills that cache lazily on first use and hands out copies taken under locker.
 * Cached entries keep only id, parent and name, so additional and the auto-grouping fields exist
 * only in the list GetAllOrganizations returns. Each method takes its connection from DBCPool.
 */
using Common.DB;
using HyperServer.TCPServer.RequestHandler.Organization.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace HyperServer.TCPServer.RequestHandler.Organization
{
    static class OrganizationDao
    {
        /// <summary>
        /// Shared cache guarded by locker, replaced wholesale on every GetAllOrganizations call.
        /// </summary>
        private static List<OrganizationInfo> _orgs = new List<OrganizationInfo>();
        private static readonly object locker = new object();

        public static List<OrganizationInfo> GetOrgs()
        {
            // The emptiness test and the reload are separate steps, and the database query runs
            // without holding locker. If the table is empty, the cache stays empty and every call
            // queries again.
            bool isEmpty;
            lock (locker)
            {
                isEmpty = _orgs.Count <= 0;
            }
            if (isEmpty)
            {
                GetAllOrganizations();
            }
            lock (locker)
            {
                // Returns a new list, so callers can add or remove items without changing the
                // cache; the OrganizationInfo objects inside are shared.
                return new List<OrganizationInfo>(_orgs);
            }
        }

        public static List<OrganizationInfo> GetAllOrganizations()
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            DataSet ds = new DataSet();
            string strSql = @"SELECT * FROM tbl_dept;";

            try
            {
                // Query errors are swallowed, and the connection is released after the try either
                // way.
                using (MySqlCommand cmd = new MySqlCommand(strSql, conn))
                {
                    using (MySqlDataAdapter sda = new MySqlDataAdapter(cmd))
                    {
                        sda.Fill(ds);
                    }
                    
                    
                }
            }
            catch
            {
                // ignored
            }

            DBCPool.GetInstance().ReleaseConnection(conn);
            List<OrganizationInfo> lst = new List<OrganizationInfo>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                try
                {
                    OrganizationInfo node = new OrganizationInfo()
                    {
                        id = DBHelper.GetString(dr["id"]),
                        parent = DBHelper.GetString(dr["parent"]),
                        name = DBHelper.GetString(dr["dept_name"]),
                        additional = DBHelper.GetString(dr["additional"])
                    };

                    // 'tbl_dept'表附带Additional字段，内含组织信息是否开启自动分组功能，使用到的IP信息
                    if (!string.IsNullOrEmpty(node.additional))
                    {
                        // additional holds Base64 of UTF-8 XML. A bad Base64 string throws outside
                        // the inner try, so the outer catch drops the whole row, while bad XML
                        // only leaves the auto-grouping fields unset.
                        string strAdditional = Encoding.UTF8.GetString(Convert.FromBase64String(node.additional));
                        try
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(strAdditional);
                            // Expects a div root with a group child. For example, on="1" ip="A;B;"
                            // gives auto_grouping true and the list A, B plus an empty string,
                            // because Split keeps the trailing empty entry.
                            XmlElement child = doc.SelectSingleNode("div").SelectSingleNode("group") as XmlElement;

                            node.auto_grouping = child.GetAttribute("on").Equals("1");
                            node.lstAutoGroupingConfig = child.GetAttribute("ip").Split(';').ToList<string>();
                        }
                        catch { }
                    }
                    lst.Add(node);
                }
                catch
                {
                    
                }
            }

            lock (locker)
            {
                // The cache is rebuilt from new objects that hold only id, parent and name.
                _orgs.Clear();
                foreach (OrganizationInfo orgInfo in lst)
                {
                   
                    _orgs.Add(new OrganizationInfo()
                    {
                        id = orgInfo.id, parent = orgInfo.parent, name = orgInfo.name
                    });
                }
            }
                
            return lst;
        }

        /// <summary>
        /// 修改终端列表所有分组
        /// </summary>
        /// <param name="lstUIDs"></param>
        /// <param name="newDeptID"></param>
        /// <returns></returns>
        public static bool ModifyTerminalDept(List<string> lstUIDs, string newDeptID)
        {
            bool result = false;

            // An empty list returns false without touching the database.
            if (lstUIDs.Count > 0)
            {
                string strSql = @"UPDATE tbl_computer SET dept = @dept WHERE uid IN ( ";
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Parameters.AddWithValue("@dept", newDeptID);
                // Each uid becomes its own parameter. For two uids, the statement ends in IN (
                // @uid0,  @uid1 ).
                for (int i=0; i < lstUIDs.Count; i++)
                {
                    mySqlCommand.Parameters.AddWithValue("@uid" + i, lstUIDs[i]);
                    if ( i == lstUIDs.Count-1)
                    {
                        strSql += (" @uid" + i + " )");
                    }
                    else
                    {
                        strSql += (" @uid" + i + ", ");
                    }
                }

                MySqlConnection conn = DBCPool.GetInstance().GetConnection();
                mySqlCommand.CommandText = strSql;
                mySqlCommand.Connection = conn;

                try
                {
                    // True when the update reports at least one affected row. A database error is
                    // logged and leaves the result false.
                    result = mySqlCommand.ExecuteNonQuery() > 0;
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "Terminal_Dept_Error:"+ex.Message);
                }
                finally
                {
                    mySqlCommand.Dispose();
                    conn.Close();
                }
            }

            return result;
        }
    }
}
