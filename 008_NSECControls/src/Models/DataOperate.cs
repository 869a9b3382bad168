using System;
using System.Collections.Generic;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace NSEC.Controls.Models
{
    /// <summary>
    /// Writes the terminal tree's edits (terminal names, departments) to tbl_computer and tbl_dept.
    /// Each method returns the affected row count, or -1 on error.
    /// </summary>
    public static class DataOperate
    {
        /// <summary>
        /// The default department: it cannot be deleted, and the terminals of deleted departments go there.
        /// </summary>
        public const string DefaultDept = "00000000-0000-0000-0000-000000000000";

        public static int SetUserInfo(string uid, string name)
        {
            return Execute("UPDATE tbl_computer SET user_name = @name WHERE uid = @uid",
                new Dictionary<string, object> { { "@name", name }, { "@uid", uid } });
        }

        public static int TblDeptUpdate(string divId, string name)
        {
            return Execute("UPDATE tbl_dept SET dept_name = @name, update_date = NOW() WHERE id = @id",
                new Dictionary<string, object> { { "@name", name }, { "@id", divId } });
        }

        /// <summary>
        /// Inserts a department under the tree's default caption; its name is set by TblDeptUpdate
        /// once the editor closes.
        /// </summary>
        public static int TblDeptInsert(string id, string parentId)
        {
            return Execute("INSERT INTO tbl_dept(id, parent, dept_name, insert_date, update_date) VALUES (@id, @parent, @name, NOW(), NOW())",
                new Dictionary<string, object> { { "@id", id }, { "@parent", parentId }, { "@name", "新建部门" } });
        }

        /// <summary>
        /// Moves the terminals below the departments to the default department, then deletes the
        /// departments. Returns the number of departments deleted.
        /// </summary>
        public static int DeptDelete(UserInOrg org)
        {
            var orgs = org.Orgs.FindAll(o => !DefaultDept.Equals(o));
            if (orgs.Count == 0)
            {
                return 0;
            }
            var para = new Dictionary<string, object> { { "@def", DefaultDept } };
            var inOrgs = new List<string>();
            for (int i = 0; i < orgs.Count; i++)
            {
                inOrgs.Add("@o" + i);
                para["@o" + i] = orgs[i];
            }
            var ids = string.Join(",", inOrgs);
            if (Execute("UPDATE tbl_computer SET dept = @def WHERE dept IN (" + ids + ")", para) < 0)
            {
                return -1;
            }
            return Execute("DELETE FROM tbl_dept WHERE id IN (" + ids + ")", para);
        }

        private static int Execute(string sql, Dictionary<string, object> para)
        {
            int ret = -1;
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                using (var cmd = new MySqlCommand(sql, conn))
                {
                    foreach (var p in para)
                    {
                        cmd.Parameters.AddWithValue(p.Key, p.Value);
                    }
                    ret = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "DATA_OPERATE_ERROR!!" + ex.Message);
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return ret;
        }
    }
}
