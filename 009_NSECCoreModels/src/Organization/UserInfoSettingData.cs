/*
 * Writes user and department changes for computers to tbl_computer. SetUserInfo updates one
 * computer's user name and department. BatchModifyUsers first creates any departments that have no
 * id yet, then updates every edited computer, sending both statements as one command over a pooled
 * connection.
 */
using System.Collections;
using System.Collections.Generic;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace NSEC.Core.Models.Organization
{
    public class UserInfoSettingData
    {
        /// <summary>
        /// Returns the number of rows updated, so 0 means no computer has that uid, and -1 means
        /// the update threw and was logged.
        /// </summary>
        public static int SetUserInfo(string uid, string uname, string divid)
        {
            int iResult = -1;
            using (var connDb = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                string strSql = "UPDATE tbl_computer SET user_name = @name, dept = @dept WHERE uid = @uid";
                using (MySqlCommand cmd = new MySqlCommand(strSql, connDb))
                {
                    cmd.Parameters.AddWithValue("@name", uname);
                    cmd.Parameters.AddWithValue("@dept", divid);
                    cmd.Parameters.AddWithValue("@uid", uid);
                    try
                    {
                        iResult = cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        Logger.Log(LOG_LEVEL.ERROR, "USER_UPDATE_ERROR!!");
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(connDb);
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// 批量变更部门
        /// </summary>
        /// <param name="pcInfos">计算机列表</param>
        /// <param name="htDivs">部门列表</param>
        public static int BatchModifyUsers(List<TerminalInfoData> pcInfos, Hashtable htDivs)
        {
            // -1 is also returned when there is nothing to insert or update, because no command is
            // run then.
            int iResult = -1;
            // 存放新建部门的id：键为部门名称
            Hashtable htNowDivId = new Hashtable();
            // 更新语句关键部分预存
            MySqlCommand cmdTemp = new MySqlCommand();

            // 拼装生成不存在部门添加的语句
            string strDbaSql = string.Empty;
            // 修改计算机信息的语句
            string strCaseWhen = string.Empty;
            string strcaseWhenName = string.Empty;
            string strIn = string.Empty;

            // 拼装参数和语句
            int iCount = 0;
            foreach (DictionaryEntry item in htDivs)
            {
                // A department name mapped to an empty string has no id yet; a null value is
                // skipped. Each such name gets a new upper-case GUID as its id.
                if (item.Value != null && string.IsNullOrEmpty(item.Value.ToString()))
                {
                    strDbaSql += string.Format("('', @id{0}, @dept{0}, NOW(), NOW()),", iCount);
                    string deptID = System.Guid.NewGuid().ToString("D").ToUpper();
                    cmdTemp.Parameters.AddWithValue("@id" + iCount, deptID);
                    cmdTemp.Parameters.AddWithValue("@dept" + iCount, item.Key);

                    htNowDivId[item.Key] = deptID;

                    iCount++;
                }
            }

            // The ids are copied into htDivs in a second pass because a Hashtable cannot be
            // modified while it is being enumerated; the caller's table therefore also receives
            // the new ids.
            foreach (DictionaryEntry item in htNowDivId)
            {
                htDivs[item.Key] = item.Value;
            }

            foreach (var item in pcInfos)
            {
                // Only rows whose department or user name was edited are updated; the department
                // id is looked up in htDivs by the new department name.
                if (!item.Dept.Equals(item.DeptN) || !item.Uname.Equals(item.UnameN))
                {
                    strCaseWhen += string.Format(" WHEN @uid{0} THEN @dept{0} ", iCount);
                    strcaseWhenName += string.Format(" WHEN @uid{0} THEN @name{0} ", iCount);
                    strIn += string.Format("@uid{0},", iCount);
                    cmdTemp.Parameters.AddWithValue("@uid" + iCount, item.Uid);
                    cmdTemp.Parameters.AddWithValue("@dept" + iCount, htDivs[item.DeptN]);
                    cmdTemp.Parameters.AddWithValue("@name" + iCount, item.UnameN);

                    iCount++;
                }
            }

            if (!string.IsNullOrEmpty(strDbaSql))
            {
                strDbaSql = strDbaSql.Substring(0, strDbaSql.Length - 1);
                strDbaSql = " INSERT INTO tbl_dept(parent, id, dept_name, insert_date, update_date) VALUES " + strDbaSql + ";";
            }

            if (!string.IsNullOrEmpty(strIn))
            {
                strIn = strIn.Substring(0, strIn.Length - 1);
                // The CASE expressions map each listed uid to its new department id and name, for
                // example dept = CASE uid WHEN @uid2 THEN @dept2 END ... WHERE uid IN (@uid2).
                strDbaSql += string.Format(" UPDATE tbl_computer SET dept = CASE uid {0} END, user_name = CASE uid {1} END WHERE uid IN ({2});", strCaseWhen, strcaseWhenName, strIn);
            }

            // Both statements run in one command on one connection, the INSERT first, and iResult
            // takes the affected-row count this execution returns.
            if (!string.IsNullOrEmpty(strDbaSql))
            {
                var connDb = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
                cmdTemp.Connection = connDb;
                cmdTemp.CommandText = strDbaSql;

                try
                {
                    iResult = cmdTemp.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    cmdTemp.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(connDb);
                }
            }
            return iResult;
        }
    }
}
