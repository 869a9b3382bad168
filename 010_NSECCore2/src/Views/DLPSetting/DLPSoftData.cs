/*
 * Deletes one software row and, when app GUIDs are given, the matching app rows too, sending both
 * statements as one MySQL batch. It uses a pooled connection, which the finally block hands back
 * whether the batch succeeds or fails.
 */
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

using Common.DB;
using MySql.Data.MySqlClient;

using NSEC.Core;
using NSEC.Core.Util;

namespace NSEC.Core2.Views.DLPSetting
{
    public class DLPSoftData
    {
        /// <summary>
        /// Returns the affected-row count that ExecuteNonQuery reports for the batch, or -1 if
        /// anything throws. A null or empty softguid returns 0 without opening a connection.
        /// </summary>
        public static int DeleteSoft(string softguid, List<string> appguid)
        {
            int count = 0;
            if (!string.IsNullOrEmpty(softguid))
            {
                MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_TYPE_SQL);
                MySqlCommand cmd = new MySqlCommand();
                try
                {
                    StringBuilder sqlstr = new StringBuilder();
                    sqlstr.Append("DELETE FROM tbl_des_softs WHERE guid = @softguid;");
                    cmd.Parameters.AddWithValue("softguid", softguid);
                    // A null or empty list adds no IN clause, so only the software row is deleted.
                    if (appguid != null && appguid.Count > 0)
                    {
                        sqlstr.Append("DELETE FROM tbl_des_apps WHERE guid in ( ");
                        for (int i = 0; i < appguid.Count; i++)
                        {
                            // With three GUIDs this builds "in ( @appguid0,@appguid1,@appguid2
                            // );", and the next line binds each placeholder to its value.
                            sqlstr.Append(i == appguid.Count - 1 ? string.Format("@appguid{0} );", i) : string.Format("@appguid{0},", i));
                            cmd.Parameters.AddWithValue("@appguid" + i, appguid[i]);
                        }
                    }
                    cmd.CommandText = sqlstr.ToString();
                    cmd.Connection = conn;
                    count = cmd.ExecuteNonQuery();
                }
                catch
                {
                    return -1;
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return count;
        }
    }
}
