using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Common.DB;
using HyperWebServer.Model.Internal;

namespace HyperWebServer.Dal.Internal
{
    class InternalLogDal
    {
        /// <summary>
        /// Inserts the logs as multi-row INSERT statements and returns true if at least one row was
        /// inserted.
        /// </summary>
        public static bool SaveInternalLogs(List<InternalLogModel> internalLogModels)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            int result = 0;
            // The statement is built up as "VALUE (...),(...)", and the placeholder names carry
            // the row index so one command can hold many rows.
            string columnString = "INSERT INTO tbl_internal_log(type, uid, `group`, message, time, additional) VALUE ";
            string valueString = "";
            using (MySqlCommand command = new MySqlCommand(columnString, conn))
            {
                for (int i = 0; i < internalLogModels.Count; i++)
                { 
                    command.Parameters.AddWithValue("@type" + i, internalLogModels[i].Type);
                    command.Parameters.AddWithValue("@uid" + i, internalLogModels[i].Uid);
                    command.Parameters.AddWithValue("@group" + i, internalLogModels[i].Group);
                    command.Parameters.AddWithValue("@message" + i, internalLogModels[i].Message);
                    command.Parameters.AddWithValue("@time" + i, internalLogModels[i].Time);
                    command.Parameters.AddWithValue("@additional" + i, internalLogModels[i].Additional);

                    // A batch is flushed at index 0, at every multiple of 30, and at the last
                    // item; for example 61 items go out as rows 0, 1-30, 31-60.
                    if (i % 30 == 0 || (i==internalLogModels.Count-1))
                    {
                        valueString += string.Format("(@type{0}, @uid{0}, @group{0}, @message{0}, @time{0}, @additional{0})", i);
                        try
                        {
                            command.CommandText = columnString + valueString;
                            // The value text is reset before execution, so a failed batch is
                            // dropped rather than retried with the next one.
                            valueString = "";
                            result += command.ExecuteNonQuery();
                            continue;
                        }
                        catch
                        {
                            continue;
                        }
                        finally
                        {
                            // Parameters are cleared after each flush so the next batch binds only
                            // its own indexed names.
                            command.Parameters.Clear();
                        }
                    }
                    valueString += string.Format("(@type{0}, @uid{0}, @group{0}, @message{0}, @time{0}, @additional{0}),", i);
                }
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            // result counts affected rows across all batches; zero means every batch failed or the
            // input was empty.
            return result > 0;
        }
    }
}
