/*
 * Replaces a user's asset rows in tbl_om_assets with a freshly parsed list inside one transaction.
 * One command object runs the delete of types 2 to 16, which covers every code AssetsParser emits
 * (2 to 15). The same command then runs each insert, stamped with NOW(), and its parameters are
 * cleared after every run.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace RequestHandler1.RequestHandler.Operations
{
    class AssetsDao
    {
        public static bool InsertMysql(string uid , List<AssetsInfo> Info)
        {
            // Sums the rows affected by the inserts. The return is true only if at least one
            // insert wrote a row. An empty list still commits the delete but returns false.
            int res = 0;
            // The delete runs in the same transaction as the inserts, so a rollback keeps the old rows.
            const string sqlDelPara = "DELETE FROM tbl_om_assets WHERE uid = @uid AND type BETWEEN 2 AND 16;";
            const string sqlPara = "INSERT INTO tbl_om_assets(type, mark, update_time, uid) VALUES (@type, @mark, NOW(), @uid)";

            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            var cmd = new MySqlCommand(sqlDelPara, conn);
            MySqlTransaction trans = null;
            try
            {
                trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                cmd.Parameters.AddWithValue("@uid", uid);
                // A failed delete is swallowed and the inserts are still attempted in the same
                // transaction.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {

            }
            finally
            {
                cmd.Parameters.Clear();
            }
            try
            {
                cmd.CommandText = sqlPara;
                foreach (var info in Info)
                {
                    // Each insert has its own catch, so one failing item is skipped and the rest
                    // are still committed. Example: with three items and the second throwing, two
                    // rows are written, res is 2 and the result is true.
                    try
                    {

                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.Parameters.AddWithValue("@type", info.AssetsType);
                        cmd.Parameters.AddWithValue("@mark", info.AssetsMark);
                        res += cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {

                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }
                // Commit covers both the delete and every successful insert. Only an exception
                // outside the per-item catches reaches the rollback.
                trans.Commit();

            }
            catch
            {
                if (trans != null)
                {
                    trans.Rollback();                
                }               
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
                
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            return res > 0;
        }

    }
}
