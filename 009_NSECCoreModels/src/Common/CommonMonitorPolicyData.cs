/*
 * Reads and writes the policy tables in MySQL: tbl_policy links a policy id to single terminals,
 * and tbl_policy2 holds scheme rows that carry a policy id, a state, a uids list and extra
 * settings. Each method takes a connection from the DBCPool singleton, runs parameterized SQL and
 * returns the connection to the pool in a finally block, so no connection outlives a call. Several
 * writers join many statements into one command text and number their parameters with a shared
 * counter so that names never clash. Methods with several linked statements run them in a
 * MySqlTransaction. Failures are caught and turned into status codes or empty results rather than
 * thrown.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NSEC.Core.Models.Common
{
    /// <summary>
    /// The methods share no state, but their return conventions differ: some return 0 for success
    /// and 1 or -1 for failure, some return the affected-row count or -1, and some return a bool.
    /// </summary>
    public class CommonMonitorPolicyData
    {
        /// <summary>
        /// 取得该策略下的终端信息
        /// </summary>
        public static DataSet GetMonitorPolicyData(int policyid)
        {
            // LEFT JOIN brings in each terminal's user, department and black/white flag. The mark
            // filter keeps only rows whose mark has a lowest binary digit of 0, so mark 4 ("100")
            // passes and mark 5 ("101") does not. A row with no computer or a null mark has a null
            // BIN, so the comparison is null and the row is dropped. Rows are listed newest first,
            // then by department id.
            string sqlText = "SELECT T01.update_date, T01.uid, T02.user_name, T03.dept_name, T04.blackorwhite " +
                            "FROM tbl_policy T01 " +
                            "LEFT JOIN tbl_computer T02 ON T01.uid = T02.uid " +
                            "LEFT JOIN tbl_dept T03 ON T02.dept = T03.id " +
                            "LEFT JOIN tbl_webbanlist T04 ON T01.uid = T04.uid " +
                            "WHERE T01.policy_id = @policyId " +
                            "AND RIGHT(BIN(T02.mark), 1) != 1 " +
                            "ORDER BY T01.update_date DESC, T03.id";

            // The connection is taken before the try block, so the finally block can always hand
            // it back to the pool.
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            MySqlCommand sqlcmd = new MySqlCommand(sqlText, conn);
            sqlcmd.Parameters.AddWithValue("@policyId", policyid);
            DataSet dataSet = new DataSet();

            try
            {
                using (MySqlDataAdapter ad = new MySqlDataAdapter(sqlcmd))
                {
                    ad.Fill(dataSet);
                }
            }
            catch
            {
                // Callers receive null, not an empty DataSet, when the query fails, so they must
                // check for null before reading Tables.
                dataSet = null;
            }
            finally
            {
                sqlcmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return dataSet;
        }

        /// <summary>
        /// 网页屏能下策略
        /// </summary>
        /// <param name="policy">默认策略</param>
        /// <param name="uids">终端id集合</param>
        /// <param name="additional">没有为NULL</param>
        public static int WebMonPolicy(int policy, List<string> uids, string additional)
        {
            // One command collects a numbered @uid parameter for each terminal while the VALUES
            // list is built. With an empty list no SQL is run and 1 is returned.
            MySqlCommand sqlcmd = new MySqlCommand();
            int result = 1;
            string sqlText = String.Empty;
            for (int i = 0; i < uids.Count; i++)
            {
                // For two uids this gives " (@policyId,  @uid0, NOW(), @additional), (@policyId,
                // @uid1, NOW(), @additional),". All rows share @policyId and @additional, and the
                // trailing comma is trimmed below.
                sqlText += String.Format(" (@policyId,  @uid{0}, NOW(), @additional),", i);
                sqlcmd.Parameters.AddWithValue("@uid" + i, uids[i]);
            }
            if (!string.IsNullOrEmpty(sqlText))
            {
                sqlText = sqlText.Substring(0, sqlText.Length - 1);
                // When a row hits an existing unique key, it is not inserted again; its
                // update_date and additional are refreshed instead. This lets a repeated call
                // re-apply the policy to the same terminals without an error.
                sqlText = " INSERT INTO tbl_policy (policy_id, uid, update_date, additional) VALUES " +
                    sqlText + " ON DUPLICATE KEY UPDATE update_date = NOW(), additional = @additional";

                sqlcmd.Parameters.AddWithValue("@policyId", policy);
                sqlcmd.Parameters.AddWithValue("@additional", additional);
            }
            if (!string.IsNullOrEmpty(sqlText))
            {
                MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
                try
                {
                    sqlcmd.Connection = conn;
                    sqlcmd.CommandText = sqlText;
                    sqlcmd.ExecuteNonQuery();
                    sqlcmd.Parameters.Clear();
                    // Only a completed ExecuteNonQuery sets 0. Any exception is swallowed by the
                    // empty catch, so the caller just sees 1.
                    result = 0;
                }
                catch
                {
                }
                finally
                {
                    sqlcmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除绿色策略集
        /// </summary>
        public static int tblPolicyDelete(int policy_id, string uid)
        {
            MySqlCommand sqlcmd = new MySqlCommand();
            int result = 1;
            // The first statement always removes the terminal's tbl_policy row. For policy ids 4
            // through 9 the switch appends a second statement that clears that terminal's rows
            // from a per-policy table. Any other id runs only the first delete.
            string sqlText = "DELETE FROM tbl_policy WHERE policy_id = @policyId AND uid = @uid;";
            switch (policy_id)
            {
                case 5:
                    sqlText += "DELETE FROM tbl_gpolicy WHERE uid = @uid";
                    break;
                case 4:
                    sqlText += "DELETE FROM tbl_webbanlist WHERE uid = @uid";
                    break;
                case 6:
                    sqlText += "DELETE FROM tbl_appban WHERE uid = @uid";
                    break;
                case 7:
                    sqlText += "DELETE FROM tbl_devcon WHERE uid = @uid";
                    break;
                case 8:
                    sqlText += "DELETE FROM tbl_screcord WHERE uid = @uid";
                    break;
                case 9:
                    sqlText += "DELETE FROM tbl_roudisk WHERE uid = @uid";
                    break;
            }
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                // Both statements go in one command text, separated by the semicolon, and share
                // the @uid parameter, so they run in a single round trip without a transaction.
                sqlcmd = new MySqlCommand(sqlText, conn);
                sqlcmd.Parameters.AddWithValue("@policyId", policy_id);
                sqlcmd.Parameters.AddWithValue("@uid", uid);
                sqlcmd.ExecuteNonQuery();
                sqlcmd.Parameters.Clear();
                result = 0;
            }
            catch
            {
            }
            finally
            {
                sqlcmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return result;
        }

        /// <summary>
        /// 删除终端不具具备权限的策略
        /// </summary>
        public static int RemovePolicyOnUser(List<int> policyIds, string uid)
        {
            int result = 1;
            try
            {
                string allIds = string.Empty;
                string sql = string.Empty;
                foreach (int policyId in policyIds)
                {
                    // Ids are written as quoted strings, so [4, 6] becomes "'4','6'," and then
                    // "('4','6')" after trimming below. An empty list makes the Substring length
                    // -1, which throws into the outer catch, and the method returns 1.
                    allIds += string.Format("'{0}',", policyId);
                }

                // 得到UID串
                string uidCol = string.Empty;
                // Collects every normal terminal except the one being removed as "uidA;uidB;", the
                // same semicolon-terminated format the uids column uses.
                foreach (Terminal term in TerminalPool.GetInstance().GetNormalComputers())
                {
                    if (!term.uid.Equals(uid))
                    {
                        uidCol += string.Format("{0};", term.uid);
                    }
                }
                // state is 0 when no other terminal remains. A wildcard scheme that now covers no
                // one is then switched off.
                int state = String.IsNullOrEmpty(uidCol) ? 0 : 1;
                allIds = string.Format("({0})", allIds.Substring(0, allIds.Length - 1));
                sql += string.Format("DELETE FROM tbl_policy WHERE policy_id IN {0} AND uid = @uid;", allIds);
                // In a single-table UPDATE, MySQL applies assignments from left to right. state is
                // assigned before uids, so its CASE still reads the original uids value. When uids
                // is '*', state becomes @state and uids becomes the explicit list of the other
                // terminals.
                sql += "UPDATE tbl_policy2 SET state = (CASE WHEN TRIM(uids) = '*' THEN @state ";
                // For a listed scheme, "uid;" is cut out. For example, "a;b;" without "a;" becomes
                // "b;" with state 1, while "a;" becomes "" with state 0, so a scheme left with no
                // terminals is disabled.
                sql += " WHEN (ISNULL(REPLACE(uids,@oneUid,'')) || LENGTH(REPLACE(uids,@oneUid,'')) < 1) THEN " +
                    " 0 ELSE 1 END) ";
                sql += " ,uids = (CASE WHEN TRIM(uids) = '*' THEN @uidOthers ELSE REPLACE(uids,@oneUid,'') END)";
                sql += string.Format(" ,update_date = NOW() WHERE policy_id IN {0};", allIds);

                // Inner failures are swallowed and leave result at 1. The outer catch handles
                // errors raised while the SQL is being built, such as the empty-list case.
                using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
                {
                    try
                    {
                        using (MySqlCommand sqlcmd = new MySqlCommand(sql, conn))
                        {
                            sqlcmd.Parameters.AddWithValue("@uid", uid);
                            // The trailing semicolon matches the format of the stored list, so
                            // REPLACE removes the whole "uid;" entry.
                            sqlcmd.Parameters.AddWithValue("@oneUid", string.Format("{0};", uid));
                            sqlcmd.Parameters.AddWithValue("@state", state);
                            sqlcmd.Parameters.AddWithValue("@uidOthers", uidCol);
                            sqlcmd.ExecuteNonQuery();
                            sqlcmd.Parameters.Clear();
                        }
                        result = 0;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            catch
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// 策略2取得 WITH CNAE
        /// </summary>
        public static System.Data.DataTable GetPolicy2Datas(int policyId)
        {
            // The table starts empty, so a failed query returns an empty table rather than null.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sql = "SELECT policy_id,uids,additional,state,update_date,common_para FROM tbl_policy2 WHERE ";
            // -1 is a sentinel: it selects the fixed set of ten policy ids bound below. Any other
            // value selects the rows of that single policy id.
            if (policyId == -1)
            {
                sql += " policy_id IN ( @id1, @id2, @id3, @id4, @id5, @id6, @id7, @id8, @id9, @id10 ) ";
            }
            else
            {
                sql += " policy_id=@id ";
            }

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand sqlcmd = new MySqlCommand(sql, conn))
            {

                if (policyId == -1)
                {
                    sqlcmd.Parameters.AddWithValue("@id1", 2);
                    sqlcmd.Parameters.AddWithValue("@id2", 1);
                    sqlcmd.Parameters.AddWithValue("@id3", 11);
                    sqlcmd.Parameters.AddWithValue("@id4", 3);
                    sqlcmd.Parameters.AddWithValue("@id5", 17);
                    sqlcmd.Parameters.AddWithValue("@id6", 27);
                    sqlcmd.Parameters.AddWithValue("@id7", 12);
                    sqlcmd.Parameters.AddWithValue("@id8", 18);
                    sqlcmd.Parameters.AddWithValue("@id9", 8);
                    sqlcmd.Parameters.AddWithValue("@id10", 46);
                }
                else
                {
                    sqlcmd.Parameters.AddWithValue("@id", policyId);
                }

                try
                {
                    DataSet ds = new DataSet();
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(sqlcmd))
                    {
                        adapter.Fill(ds);
                    }
                    // Fill puts the single SELECT's result in Tables[0]. Only on success does it
                    // replace the empty table made above.
                    dt = ds.Tables[0];
                }
                catch
                {
                }
                finally
                {
                    sqlcmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return dt;
        }

        /// <summary>
        /// 取得策略详细
        /// </summary>
        public static List<Policy2Datas> GetPolicy2Datas(List<int> ids)
        {
            List<Policy2Datas> lstData = new List<Policy2Datas>();
            // Parameters are added to the command before it has a connection or text. Both are
            // assigned inside the try block.
            MySqlCommand comm = new MySqlCommand();
            string selectSql = "SELECT policy_id,uids,additional,state,update_date,common_para FROM tbl_policy2 WHERE ";
            string param = string.Empty;
            for (int i = 0; i < ids.Count; i++)
            {
                // For ids [3, 5] this gives "@id0,@id1", which becomes "policy_id IN (@id0,@id1)".
                // An empty list makes Substring throw before the try block, so that exception
                // reaches the caller.
                param += string.Format("@id{0},", i);
                comm.Parameters.AddWithValue("@id" + i, ids[i]);
            }
            param = param.Substring(0, param.Length - 1);
            selectSql += string.Format(" policy_id IN ({0})", param);

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                comm.CommandText = selectSql;
                comm.Connection = conn;
                using (MySqlDataReader reader = comm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // State and PolicyId are converted with Convert.ToInt32 and update_date
                        // with Convert.ToDateTime. common_para goes through
                        // CommonUtil.GetNullDbValue with "" as the fallback.
                        lstData.Add(new Policy2Datas
                        {
                            PolicyId = Convert.ToInt32(reader["policy_id"]),
                            State = Convert.ToInt32(reader["state"]),
                            Uid = reader["uids"].ToString(),
                            Additional = reader["additional"].ToString(),
                            Time = Convert.ToDateTime(reader["update_date"]),
                            CommonPara = CommonUtil.GetNullDbValue(reader["common_para"], ""),
                        });
                    }
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the rows read so far in lstData, and that
                // partial list is returned.
                Logger.Log(LOG_LEVEL.ERROR, "POLICYGET_ERROR!!" + ex.Message);
            }
            finally
            {
                comm.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return lstData;
        }

        /// <summary>
        /// 取得策略详细用户的
        /// </summary>
        public static List<Policy2Datas> GetPolicy2Infos(int policyId, UserType type)
        {
            List<Policy2Datas> lstData = new List<Policy2Datas>();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            // stateDes labels state 0 as disabled (停用) and state 1 as enabled (启用). Any other
            // state value gives a null stateDes.
            string sql = "SELECT id,policy_id,state,name,update_date,uids,additional,common_para,(CASE state WHEN 0 THEN '停用' WHEN 1 THEN '启用' END)stateDes " +
                        "FROM tbl_policy2 WHERE policy_id=@id";
            using (MySqlCommand sqlcmd = new MySqlCommand(sql, conn))
            {
                sqlcmd.Parameters.AddWithValue("@id", policyId);
                try
                {
                    // CloseConnection makes the connection close when the reader is closed. The
                    // finally block still hands the connection back to the pool.
                    using (MySqlDataReader reader = sqlcmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row is turned into a Policy2Datas by its reader-based
                            // constructor, with the caller's UserType passed along.
                            lstData.Add(new Policy2Datas(reader, type));
                        }
                        reader.Close();
                    }
                }
                catch
                {
                    // The error is logged with only the policy id, and the rows read before the
                    // failure are still returned.
                    NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, string.Format("POLICY{0}_DENY!!", policyId));
                }
                finally
                {
                    sqlcmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return lstData;
        }

        /// <summary>
        /// 策略实施-审计
        /// </summary>
        /// <param name="htPolicy">策略内容</param>
        /// <param name="htAdditional">具体设置</param>
        /// <param name="uids">终端集合</param>
        /// <param name="inserts">INSERT内容ID</param>
        /// <param name="updates">UPDATE内容ID</param>
        /// <returns></returns>
        public static int UpdateAudit(Hashtable htPolicy, Hashtable htAdditional, string uids, List<int> inserts, List<int> updates)
        {
            MySqlCommand comm = new MySqlCommand();
            int result = 1;
            string sqlInsert = string.Empty;
            string sqlState1 = string.Empty;
            string sqlState0 = string.Empty;
            // A single counter runs through both the insert and the update loops, so every @id
            // parameter name is unique. For inserts [2, 11] and updates [17], the inserts use @id0
            // and @id1 and the update uses @id2.
            int i = 0;
            if (inserts.Count > 0)
            {
                sqlInsert += " INSERT INTO tbl_policy2 (policy_id,state,update_date,uids,additional) VALUES ";
            }
            foreach (int item in inserts)
            {
                // Every inserted row shares @uids, and each gets its own state from htPolicy and
                // its own additional value from htAdditional. When htAdditional has no entry for
                // that id, the value is "".
                sqlInsert += string.Format(" (@id{0}, @state{0}, NOW(), @uids, @additional{0}),", i);
                comm.Parameters.AddWithValue("@id" + i, item);
                comm.Parameters.AddWithValue("@state" + i, htPolicy[item]);
                comm.Parameters.AddWithValue("@additional" + i, htAdditional.Contains(item) ? htAdditional[item].ToString() : "");
                ++i;
            }
            if (!string.IsNullOrEmpty(sqlInsert))
            {
                sqlInsert = sqlInsert.Substring(0, sqlInsert.Length - 1) + ";";
            }
            foreach (int item in updates)
            {
                // Updated ids are split by their requested state. A value of 1 goes to the
                // enabling statement, and any other value goes to the disabling one.
                if (Convert.ToInt32(htPolicy[item]) == 1)
                {
                    sqlState1 += string.Format("@id{0},", i);
                }
                else
                {
                    sqlState0 += string.Format("@id{0},", i);
                }
                comm.Parameters.AddWithValue("@id" + i, item);
                ++i;
            }
            // Updates take their additional value from a fixed CASE on policy ids 17, 18, 8, 11
            // and 2. These five values are read from htAdditional by those keys. Any other updated
            // policy gets "".
            string leak = htAdditional.Contains(17) ? htAdditional[17].ToString() : "";
            string shot = htAdditional.Contains(18) ? htAdditional[18].ToString() : "";
            string screen = htAdditional.Contains(8) ? htAdditional[8].ToString() : "";
            string file = htAdditional.Contains(11) ? htAdditional[11].ToString() : "";
            string im = htAdditional.Contains(2) ? htAdditional[2].ToString() : "";
            comm.Parameters.AddWithValue("@leak", leak);
            comm.Parameters.AddWithValue("@shot", shot);
            comm.Parameters.AddWithValue("@screen", screen);
            comm.Parameters.AddWithValue("@file", file);
            comm.Parameters.AddWithValue("@im", im);
            comm.Parameters.AddWithValue("@uids", uids);
            if (!string.IsNullOrEmpty(sqlState1))
            {
                sqlState1 = sqlState1.Substring(0, sqlState1.Length - 1);
                sqlState1 = " UPDATE tbl_policy2 SET state = 1,update_date = NOW(),uids = @uids,additional = " +
                    "CASE policy_id WHEN 17 THEN @leak WHEN 18 THEN @shot WHEN 8 THEN @screen WHEN 11 THEN @file " +
                    "WHEN 2 THEN @im ELSE '' END WHERE policy_id IN ( " + sqlState1 + "); ";
            }
            if (!string.IsNullOrEmpty(sqlState0))
            {
                sqlState0 = sqlState0.Substring(0, sqlState0.Length - 1);
                sqlState0 = " UPDATE tbl_policy2 SET state = 0,update_date = NOW(),uids = @uids,additional = " +
                    "CASE policy_id WHEN 17 THEN @leak WHEN 18 THEN @shot WHEN 8 THEN @screen WHEN 11 THEN @file " +
                    "WHEN 2 THEN @im ELSE '' END WHERE policy_id IN ( " + sqlState0 + "); ";
            }
            // The command runs the INSERT, then the enabling UPDATE, then the disabling UPDATE,
            // all in one text with no transaction around them.
            string sql = sqlInsert + sqlState1 + sqlState0;
            if (string.IsNullOrEmpty(sql))
            {
                // -2 means there was nothing to insert or update. -1 means execution failed, and 0
                // means success.
                result = -2;
            }
            else
            {
                MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
                try
                {
                    comm.CommandText = sql;
                    comm.Connection = conn;
                    comm.ExecuteNonQuery();
                    comm.Parameters.Clear();
                    result = 0;
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "MUTIAUDIT_UPDATE_ERROR!", ex.Message);
                    result = -1;
                }
                finally
                {
                    comm.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }
        public static int UpdatePolicy(int policyId, string uids, string additional, int state)
        {
            int result;
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                DataSet ds = new DataSet();
                // The existing rows for the policy id are read first, to choose between an insert
                // and an update.
                comm = new MySqlCommand("SELECT * FROM tbl_policy2 WHERE policy_id = @policyId", conn);
                comm.Parameters.AddWithValue("@policyId", policyId);
                using (MySqlDataAdapter ad = new MySqlDataAdapter(comm))
                {
                    ad.Fill(ds);
                }
                string sql;
                if (ds.Tables[0].Rows.Count == 0)
                {
                    sql = "INSERT INTO tbl_policy2(policy_id,state,update_date,uids,additional)" +
                        "VALUES(@policyId, @state, NOW(), @uids, @additional) ";
                }
                else
                {
                    // This UPDATE matches by policy_id, so it rewrites state, uids and additional
                    // on every row of that policy, not on just one.
                    sql = "UPDATE tbl_policy2 SET state = @state,update_date = NOW(),uids = @uids," +
                        "additional = @additional WHERE policy_id = @policyId";
                }
                comm = new MySqlCommand(sql, conn);
                comm.Parameters.AddWithValue("@policyId", policyId);
                comm.Parameters.AddWithValue("@state", state);
                comm.Parameters.AddWithValue("@uids", uids);
                comm.Parameters.AddWithValue("@additional", additional);
                comm.ExecuteNonQuery();
                comm.Parameters.Clear();
                result = 0;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "MUTIPOLICY_UPDATE_ERROR!", ex.Message);
                // Returns 0 on success and 1 on any failure, including a failed lookup.
                result = 1;
            }
            finally
            {
                comm.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return result;
        }

        public static int UpdatePolicy(Hashtable item, List<string> sqls, Hashtable sqlparas)
        {
            MySqlCommand comm = new MySqlCommand();
            int result = -1;
            string sqlInsert = string.Empty;
            string sqlIdUids = string.Empty;
            string ids = string.Empty;
            string sqlUpdate = string.Empty;
            int i = 0;
            // Only values that are Policy2Datas are used, and only they advance i. Each entry's
            // Flg picks which statement group it joins, and the shared i keeps parameter suffixes
            // from clashing across groups.
            foreach (DictionaryEntry dic in item)
            {
                Policy2Datas policyData = dic.Value as Policy2Datas;
                if (policyData != null)
                {
                    switch (policyData.Flg)
                    {
                        case Policy2Flg.Default:
                            // Default entries change only uids. They are collected into one CASE,
                            // for example " WHEN @id0 THEN @uids0 WHEN @id2 THEN @uids2", matched
                            // by row id.
                            sqlIdUids += string.Format(" WHEN @id{0} THEN @uids{0}", i);
                            ids += string.Format(" @id{0},", i);
                            comm.Parameters.AddWithValue("@uids" + i, policyData.Uid);
                            comm.Parameters.AddWithValue("@id" + i, policyData.Id);
                            break;
                        case Policy2Flg.Insert:
                            // One INSERT per Insert entry, each with its own numbered parameters.
                            sqlInsert += string.Format(" INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional,common_para)" +
                                "VALUES(@policyId{0},@state{0},@name{0},NOW(),@uids{0},@additional{0},@commonpara{0}); ", i);
                            comm.Parameters.AddWithValue("@policyId" + i, policyData.PolicyId);
                            comm.Parameters.AddWithValue("@state" + i, policyData.State);
                            comm.Parameters.AddWithValue("@name" + i, policyData.Name);
                            comm.Parameters.AddWithValue("@uids" + i, policyData.Uid);
                            comm.Parameters.AddWithValue("@additional" + i, policyData.Additional);
                            comm.Parameters.AddWithValue("@commonpara" + i, policyData.CommonPara);
                            break;
                        case Policy2Flg.Update:
                            // Likewise one UPDATE per Update entry.
                            sqlUpdate += string.Format(" UPDATE tbl_policy2 SET state = @state{0},name=@name{0},update_date = NOW(),uids = @uids{0}," +
                                "additional = @additional{0},common_para=@commonpara{0} WHERE id = @id{0};", i);
                            comm.Parameters.AddWithValue("@state" + i, policyData.State);
                            comm.Parameters.AddWithValue("@name" + i, policyData.Name);
                            comm.Parameters.AddWithValue("@uids" + i, policyData.Uid);
                            comm.Parameters.AddWithValue("@additional" + i, policyData.Additional);
                            comm.Parameters.AddWithValue("@id" + i, policyData.Id);
                            comm.Parameters.AddWithValue("@commonpara" + i, policyData.CommonPara);
                            break;
                    }
                    i++;
                }
            }
            // The final text runs in this order: the combined uids UPDATE, then the INSERTs, then
            // the per-row UPDATEs, then any caller-supplied statements.
            string sqlidUids = string.Empty;
            if (!string.IsNullOrEmpty(ids))
            {
                ids = ids.Substring(0, ids.Length - 1);
                sqlidUids += string.Format(" UPDATE tbl_policy2 SET update_date = NOW(),uids = " +
                    "CASE id {0} END WHERE id IN ( {1} ) ;", sqlIdUids, ids);
            }
            sqlidUids = sqlidUids + sqlInsert + sqlUpdate;
            // sqlparas is read only when sqls is not null, and it must then hold every parameter
            // those extra statements use. Its keys become parameter names as written.
            if (sqls != null)
            {
                sqlidUids = sqls.Aggregate(sqlidUids, (current, s) => current + s);
                foreach (DictionaryEntry dic in sqlparas)
                {
                    comm.Parameters.AddWithValue(dic.Key.ToString(), dic.Value);
                }
            }
            if (!string.IsNullOrEmpty(sqlidUids))
            {
                MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
                // Every statement shares one transaction, so a failure in any of them rolls back
                // the whole batch.
                MySqlTransaction tran = conn.BeginTransaction();
                try
                {
                    comm.CommandText = sqlidUids;
                    comm.Connection = conn;
                    comm.Transaction = tran;
                    // result takes the count that ExecuteNonQuery reports. It stays -1 when there
                    // is nothing to run or when the batch is rolled back.
                    result = !string.IsNullOrEmpty(sqlidUids) ? comm.ExecuteNonQuery() : 0;
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    Logger.Log(LOG_LEVEL.ERROR, "muti_common_policy_excute!" + ex.Message);
                }
                finally
                {
                    tran.Dispose();
                    comm.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        public static int Policy2_Insert(Policy2Datas data)
        {
            // Inserts one scheme row stamped with the current time. Returns the affected-row
            // count, which is 1 on success, or -1 on failure.
            string sql = "INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional,common_para)VALUES(@policyId, @state, @name, NOW(), @uids, @additional,@commonpara) ";
            int result = -1;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    using (MySqlCommand comm = new MySqlCommand(sql, conn))
                    {
                        comm.Parameters.AddWithValue("@policyId", data.PolicyId);
                        comm.Parameters.AddWithValue("@state", data.State);
                        comm.Parameters.AddWithValue("@name", data.Name);
                        comm.Parameters.AddWithValue("@uids", data.Uid);
                        comm.Parameters.AddWithValue("@additional", data.Additional);
                        comm.Parameters.AddWithValue("@commonpara", data.CommonPara);
                        result = comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                }
                catch
                {
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据ID更新【原信息】和【例外信息】
        /// </summary>
        public static int Policy2_Update(Policy2Datas data)
        {
            // Matches by policy_id, not by row id, so every row of that policy receives the same
            // values. name is not changed here.
            string sql = "UPDATE tbl_policy2 SET state = @state,update_date = NOW(),uids = @uids,additional = @additional,common_para=@commonpara WHERE policy_id = @policyId";

            int result = -1;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    using (MySqlCommand comm = new MySqlCommand(sql, conn))
                    {
                        comm.Parameters.AddWithValue("@policyId", data.PolicyId);
                        comm.Parameters.AddWithValue("@state", data.State);
                        comm.Parameters.AddWithValue("@uids", data.Uid);
                        comm.Parameters.AddWithValue("@additional", data.Additional);
                        comm.Parameters.AddWithValue("@commonpara", data.CommonPara);
                        result = comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                }
                catch
                {
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除某个策略的【原信息】和【例外信息】
        /// </summary>
        public static int Policy2_Del(int policyId)
        {
            int result = -1;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    // Removes every row of the policy id and returns how many were removed, or -1
                    // on failure.
                    using (MySqlCommand comm = new MySqlCommand("DELETE FROM tbl_policy2 WHERE policy_id=@policyId", conn))
                    {
                        comm.Parameters.AddWithValue("@policyId", policyId);
                        result = comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                }
                catch
                {
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除指定ID的数据
        /// </summary>
        public static bool Policy2_Del2(int id)
        {
            bool result = false;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    using (MySqlCommand comm = new MySqlCommand("DELETE FROM tbl_policy2 WHERE id=@id", conn))
                    {
                        comm.Parameters.AddWithValue("@id", id);
                        // Returns true only when a row with that id existed and was deleted. A
                        // missing id and a failure both give false.
                        result = comm.ExecuteNonQuery() > 0;
                        comm.Dispose();
                    }
                }
                catch
                {
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        public static int Policy2_UpdateById(Policy2Datas data)
        {
            int result = -1;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    // Updates one row by id. uids and policy_id are left unchanged, unlike
                    // UtimatePolicy's update path.
                    using (MySqlCommand comm = new MySqlCommand("UPDATE tbl_policy2 SET state = @state,name=@name,update_date = NOW(),additional = @additional,common_para=@commonpara WHERE id = @id", conn))
                    {
                        comm.Parameters.AddWithValue("@id", data.Id);
                        comm.Parameters.AddWithValue("@state", data.State);
                        comm.Parameters.AddWithValue("@additional", data.Additional);
                        comm.Parameters.AddWithValue("@name", data.Name);
                        comm.Parameters.AddWithValue("@commonpara", data.CommonPara);
                        result = comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                }
                catch
                {
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据Policy2表的Id删除方案
        /// </summary>
        public static int Policy2_DelById(int id, List<string> sqls, Hashtable paras)
        {
            int result = -1;
            string builder = "";
            // sqls must not be null. Its statements come before the DELETE in one command, so
            // dependent rows can be cleared first inside the same transaction.
            if (sqls.Count > 0)
            {
                builder = sqls.Aggregate(builder, (current, s) => current + s);
            }
            builder += "DELETE FROM tbl_policy2 WHERE id=@id;";

            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                MySqlTransaction sqlTran = conn.BeginTransaction();
                try
                {
                    using (MySqlCommand comm = new MySqlCommand(builder, conn, sqlTran))
                    {
                        // Every entry of paras becomes a parameter. @id is added after them, so
                        // paras must not contain @id, or adding it again fails.
                        foreach (DictionaryEntry dic in paras)
                        {
                            comm.Parameters.AddWithValue(dic.Key.ToString(), dic.Value);
                        }
                        comm.Parameters.AddWithValue("@id", id);
                        result = comm.ExecuteNonQuery();
                        // The commit comes before the parameters are cleared. An exception rolls
                        // back both the caller's statements and the delete, and the method returns
                        // -1.
                        sqlTran.Commit();
                        comm.Parameters.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "POLICY_DELETE_ERROR!", ex.Message);
                    sqlTran.Rollback();
                }
                finally
                {
                    sqlTran.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据Policy2表的PolicyId,批量更新状态为停用
        /// </summary>
        public static int Policy2_UpdateStateByPolicyid(List<int> ids)
        {
            int result = -1;
            // The ids are written as numbered parameters, and the closing parenthesis is added
            // after the last one. For [3, 5] this gives "IN (@id0,@id1)". With an empty list the
            // statement has no id list, so the command fails and -1 is returned.
            string sql = "UPDATE tbl_policy2 SET state = @state WHERE policy_id IN (";

            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    using (MySqlCommand comm = new MySqlCommand())
                    {
                        for (int i = 0; i < ids.Count; i++)
                        {
                            sql += (i == ids.Count - 1 ? string.Format("@id{0})", i) : string.Format("@id{0},", i));
                            comm.Parameters.AddWithValue("@id" + i, ids[i]);
                        }
                        // @state is fixed at 0, so this method can only disable schemes.
                        comm.Parameters.AddWithValue("@state", 0);
                        comm.Connection = conn;
                        comm.CommandText = sql;
                        result = comm.ExecuteNonQuery();
                        comm.Dispose();
                    }
                }
                catch
                {
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        public static bool UtimatePolicy(List<Policy2Datas> datas)
        {
            bool result = false;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                // Every item runs on one command inside one transaction. The whole list is applied
                // or none of it is.
                MySqlTransaction sqltran = conn.BeginTransaction();
                try
                {
                    using (MySqlCommand comm = new MySqlCommand())
                    {
                        comm.Connection = conn;
                        comm.Transaction = sqltran;

                        foreach (var item in datas)
                        {
                            try
                            {
                                // Every parameter is bound on each pass, even ones the chosen
                                // statement does not use, and update_date comes from the item's
                                // Time rather than NOW().
                                comm.Parameters.AddWithValue("@id", item.Id);
                                comm.Parameters.AddWithValue("@policyId", item.PolicyId);
                                comm.Parameters.AddWithValue("@state", item.State);
                                comm.Parameters.AddWithValue("@name", item.Name);
                                comm.Parameters.AddWithValue("@uids", item.Uid);
                                comm.Parameters.AddWithValue("@additional", item.Additional);
                                comm.Parameters.AddWithValue("@commonpara", item.CommonPara);
                                comm.Parameters.AddWithValue("@time", item.Time);
                                // PolicyDes 0 inserts a new row. Otherwise an Update flag rewrites
                                // the full row by id, and any other flag changes only update_date
                                // and uids.
                                if (item.PolicyDes == 0)
                                {
                                    comm.CommandText = "INSERT INTO tbl_policy2(policy_id,state,name,update_date,uids,additional,common_para)VALUES(@policyId, @state, @name, @time, @uids, @additional,@commonpara) ";
                                }
                                else
                                {
                                    comm.CommandText = item.Flg == Policy2Flg.Update ? "UPDATE tbl_policy2 SET state=@state,name=@name,update_date=@time,uids=@uids,additional=@additional,common_para=@commonpara WHERE id = @id" : "UPDATE tbl_policy2 SET update_date = @time,uids=@uids WHERE id = @id";
                                }
                                comm.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {
                                // Rethrowing sends any item's failure to the outer catch, which
                                // rolls back every earlier item.
                                throw;
                            }
                            finally
                            {
                                // Clearing in finally empties the parameter list before the next
                                // item binds the same names again.
                                comm.Parameters.Clear();
                            }
                        }
                        sqltran.Commit();
                        comm.Dispose();
                        // An empty list commits an empty transaction and still returns true.
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "POLICY_ERROR!" + ex.Message);
                    sqltran.Rollback();
                    result = false;
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据策略方案ID更新方案状态
        /// </summary>
        public static bool UpdatePolicyState(int id, string state)
        {
            bool result = false;
            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                try
                {
                    // update_date is also set to NOW(). The state arrives as a string and is bound
                    // as written. Returns true only when a row with that id was matched and
                    // changed.
                    using (MySqlCommand comm = new MySqlCommand("UPDATE tbl_policy2 SET update_date = NOW(),state=@state WHERE id = @id", conn))
                    {
                        comm.Parameters.AddWithValue("@id", id);
                        comm.Parameters.AddWithValue("@state", state);
                        result = comm.ExecuteNonQuery() > 0;
                        comm.Dispose();
                    }
                }
                catch (Exception)
                {
                    result = false;
                }
                finally
                {
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return result;
        }
    }
}
