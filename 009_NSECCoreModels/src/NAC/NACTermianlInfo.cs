/*
 * Loads every NAC terminal row from MySQL, together with the user and department of the matching
 * computer, and turns each row into an NACTerminalData. The connection comes from the DBCPool
 * singleton and is handed back to it in finally.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using System.Collections.Generic;

namespace NSEC.Core.Models.NAC
{
    public class NACTermianlInfo
    {
        public static List<NACTerminalData> GetNACTerminals()
        {
            List<NACTerminalData> datas = new List<NACTerminalData>();
            // The LEFT JOIN keeps terminals that have no matching computer, and their user_name
            // and dept_name come back NULL. A computer matches when its additional text contains
            // the terminal's MAC, so one terminal can yield several rows. Computers whose mark
            // ends in binary 1 are excluded.
            string SQL = "SELECT T01.*, T04.user_name, T04.dept_name FROM tbl_nac_terminal T01 LEFT JOIN (SELECT T02.user_name,T03.dept_name,T02.additional";
            SQL += " FROM tbl_computer T02,tbl_dept T03 WHERE T02.dept=T03.id AND RIGHT(BIN(T02.mark), 1) != 1)T04 ON T04.additional LIKE CONCAT('%',T01.mac, '%');";

            using (MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand command = new MySqlCommand(SQL, conn))
                {
                    // Any query or mapping error is swallowed, so the caller gets the rows read so
                    // far, possibly an empty list.
                    try
                    {
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var data = new NACTerminalData(reader);
                                datas.Add(data);
                            }
                            reader.Close();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }

            return datas;
        }
    }
}
