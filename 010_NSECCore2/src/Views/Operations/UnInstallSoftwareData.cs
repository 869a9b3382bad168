/*
 * Stores and lists software-uninstall requests in tbl_om_uninstall_software. InsertUninstall adds
 * one request in state 0. GetUnInstallSoftware reads all rows back, keeps only those whose
 * terminal is known and visible to the current admin, and turns the state into display text. Both
 * methods log failures and return what they have instead of throwing.
 */
using System;
using System.Collections.Generic;
using Common.DB;
using NSEC.Core;
using NSEC.Core.Models.DesktopManagement;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util;

namespace NSEC.Core2.Views.Operations
{
    /// <summary>
    /// 卸载软件数据层
    /// </summary>
    public class UnInstallSoftwareData
    {
        /// <summary>
        /// 存储卸载软件
        /// </summary>
        /// <param name="info">卸载软件必要信息</param>
        /// <returns></returns>
        public static int InsertUninstall(OmSoftDao info)
        {
            int itemcount = 0;
            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.NSOP_SERVER);
            MySqlCommand command = new MySqlCommand();
            // The state is written as the literal 0, so every new request starts in the state that
            // GetUnInstallSoftware shows as Software005.
            string sql = "INSERT INTO `tbl_om_uninstall_software` (`uid`,`checksum`, `name`, `version`, `publisher`, `install`,`state`) " +
                "VALUES (@uid, @checksum, @name, @version, @publisher ,@install,0);";
            try
            {
                command.Connection = connection;
                command.CommandText = sql;
                command.Parameters.AddWithValue("@uid", info.Uid);
                command.Parameters.AddWithValue("@checksum", info.Checksum);
                command.Parameters.AddWithValue("@name", info.name);
                command.Parameters.AddWithValue("@version", info.version);
                command.Parameters.AddWithValue("@publisher", info.publisher);
                command.Parameters.AddWithValue("@install", info.Installpath);
                // The result is the number of rows inserted, 1 on success. If execution throws, it
                // stays 0 and the stack trace is logged.
                itemcount = command.ExecuteNonQuery();
                command.Parameters.Clear();

            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "UNINSTALL_DATA_ERROR", ex.StackTrace);
            }
            finally
            {
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(connection);
            }
            return itemcount;
        }
        /// <summary>
        /// 查询卸载软件数据
        /// </summary>
        /// <returns></returns>
        public static List<OmSoftDao> GetUnInstallSoftware()
        {
            List<OmSoftDao> list = new List<OmSoftDao>();
            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.NSOP_SERVER);
            MySqlCommand command = new MySqlCommand();
            string sql = "SELECT * FROM tbl_om_uninstall_software;";
            try
            {
                command.Connection = connection;
                command.CommandText = sql;
                // This reader does not close the connection itself; the connection goes back to
                // the pool in finally.
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Rows for a uid that TerminalPool does not know are skipped.
                    NSEC.Core.PO.Terminal terminal = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (terminal != null)
                    {
                        // Same department filter as the ticket list: it applies only to an
                        // admin that is not SuperAdmin, with a non-empty Orgs list.
                        if (!AppProfile.Token.SuperAdmin &&
                       AppProfile.Token.Orgs != null &&
                       AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(terminal.deptID))
                        {
                            continue;
                        }
                        OmSoftDao omSoft = new OmSoftDao();
                        omSoft.Uid = reader["uid"].ToString();
                        omSoft.Checksum = CommonUtil.GetNullDbValue(reader["checksum"]);
                        omSoft.name = CommonUtil.GetNullDbValue(reader["name"]);
                        omSoft.publisher = CommonUtil.GetNullDbValue(reader["publisher"]);
                        omSoft.version = CommonUtil.GetNullDbValue(reader["version"]);
                        // The install field receives the state's display text: 0 gives Software005
                        // and 1 gives Software004. Any other state leaves it unset, while the
                        // install column's value goes into Installpath below.
                        int state = CommonUtil.GetDbZero(reader["state"]);
                        if (state == 0)
                        {
                            omSoft.install = TextResources.Software005;
                        }
                        else if (state == 1)
                        {
                            omSoft.install = TextResources.Software004;
                        }
                        omSoft.Installpath = CommonUtil.GetNullDbValue(reader["install"]);
                        list.Add(omSoft);
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and the rows gathered so far are still returned.
                Logger.Log(LOG_LEVEL.ERROR, "UNINSTALL_DATA_ERROR", ex.StackTrace);
            }
            finally
            {
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(connection);
            }
            return list;
        }
    }
}
