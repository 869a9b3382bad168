/*
 * Inserts a list of file records into tbl_app_db with multi-row INSERT statements on a pooled
 * master connection and returns the number of rows the database reports as inserted. A batch that
 * throws is skipped and the loop goes on with the next one. The connection is handed back to the
 * pool at the end.
 */
using HyperWebServer.Model.Others;
using MySql.Data.MySqlClient;
using Common;
using Common.DB;
using System.Collections.Generic;

namespace HyperWebServer.Dal.Others
{
    class AppDbDal
    {
        /// <summary>
        /// An empty list never enters the loop, so the result is 0; otherwise it is the sum of
        /// affected-row counts from the batches that succeeded.
        /// </summary>
        public static int SaveAppDbData(List<AppDbModel> modelList)
        {
            int bRes = 0;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_Master);
            MySqlCommand cmd = new MySqlCommand
            {
                Connection = conn
            };

            try
            {
                string strSql = @"INSERT INTO tbl_app_db (sha256, file_name, file_path, company, description, file_version, product_version, signed, upload) VALUES ";
                string strValues = @"";

                // Trace for 65 records: index 0 is sent alone, 1 to 30 form one 30-row statement,
                // 31 to 60 form another, and 61 to 64 go out at the last index.
                for (int i = 0; i < modelList.Count; i++)
                {
                    // Parameter names carry the loop index, e.g. @sha2567, so rows that share one
                    // statement never collide on a name.
                    cmd.Parameters.AddWithValue("@sha256" + i.ToString(), modelList[i].Sha256);
                    cmd.Parameters.AddWithValue("@file_name" + i.ToString(), modelList[i].FileName);
                    cmd.Parameters.AddWithValue("@file_path" + i.ToString(), modelList[i].FilePath);
                    cmd.Parameters.AddWithValue("@company" + i.ToString(), modelList[i].Company);
                    cmd.Parameters.AddWithValue("@description" + i.ToString(), modelList[i].Description);
                    cmd.Parameters.AddWithValue("@file_version" + i.ToString(), modelList[i].FileVersion);
                    cmd.Parameters.AddWithValue("@product_version" + i.ToString(), modelList[i].ProductVersion);
                    cmd.Parameters.AddWithValue("@signed" + i.ToString(), modelList[i].Signed);
                    cmd.Parameters.AddWithValue("@upload" + i.ToString(), modelList[i].Upload);

                    if ((i % 30 == 0) || (i == modelList.Count - 1))
                    {
                        strValues += string.Format(@"(@sha256{0}, @file_name{0}, @file_path{0}, @company{0}, @description{0}, @file_version{0}, @product_version{0}, @signed{0}, @upload{0})", i);
                        try
                        {
                            cmd.CommandText = strSql + strValues;
                            // Emptied before executing, so a failing batch does not leave its
                            // tuples in front of the next statement.
                            strValues = string.Empty;

                            bRes += cmd.ExecuteNonQuery();
                        }
                        catch { }
                        finally
                        {
                            // Runs whether or not the batch succeeded, which keeps the parameter
                            // set matched to the freshly emptied values text.
                            cmd.Parameters.Clear();
                        }
                    }
                    else
                    {
                        strValues += string.Format(@"(@sha256{0}, @file_name{0}, @file_path{0}, @company{0}, @description{0}, @file_version{0}, @product_version{0}, @signed{0}, @upload{0}),", i);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                cmd.Dispose();
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return bRes;
        }

    }
}
