/*
 * Reads device-exception rows from tbl_system_device whose class is 0 through 7 and turns each
 * into a WhiteInfo record. Department and user come from the terminal that TerminalPool finds for
 * the row's uid, and the class comes from a fixed code-to-label mapping. A pooled main-database
 * connection is taken from DBCPool and handed back in the finally block. Any exception is
 * swallowed, so callers get whatever rows were read before the failure, or an empty list.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using Common.DB;
using NSEC.Core.Models.Common;
using NSEC.Core.Services;
using NSEC.Core.Util;
using static NSEC.Core.AppProfile;
using NSEC.View.Collection3.Views.Other;
using NSEC.Core.PO;
using System.Linq;

namespace NSEC.Core3
{
    public class EquipmentSettingData
    {
          #region 获取设备控制例外列表
        public static List<policy2Info.WhiteInfo> GetExceptionEquipmentData()
        {
            List<policy2Info.WhiteInfo> _listReturn = new List<policy2Info.WhiteInfo>();
            // BETWEEN is inclusive, so classes 0 to 7 are read, which are the codes the switch
            // below has labels for.
            string strSql = "select * from tbl_system_device where class between 0 and 7";
            MySqlConnection _conn = DBCPool.GetInstance().CreateConnection(DB_Type.type_main);
            MySqlCommand _cmd = new MySqlCommand(strSql, _conn);
            try
            {
                MySqlDataReader dr = _cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The list only ever holds this row's uid, so the loop below runs once per
                    // row.
                    List<string> list = new List<string>();
                    list.Add(dr["uid"].ToString());
                    foreach (string info in list)
                    {
                        // GetComputer is called with the row's uid; if it returns null, the
                        // department and user are left empty and the row is still added.
                        Terminal terminal = TerminalPool.GetInstance().GetComputer(dr["uid"].ToString());
                        policy2Info.WhiteInfo list_per = new policy2Info.WhiteInfo();
                        list_per.ID = dr["id"].ToString();
                        list_per.DeptName = terminal?.deptName;
                        list_per.UserName = terminal?.userName;
                        list_per.Description = dr["description"].ToString();
                        // Maps the class code to a display label, for example a class of 5 gives
                        // 打印机 (printer); a value with no matching case leaves Class null.
                        switch (dr["class"].ToString())
                        {
                            case "0":
                                list_per.Class = "其他";
                                break;
                            case "1":
                                list_per.Class = "蓝牙";
                                break;
                            case "2":
                                list_per.Class = "光驱";
                                break;
                            case "3":
                                list_per.Class = "媒体";
                                break;
                            case "4":
                                list_per.Class = "网络";
                                break;
                            case "5":
                                list_per.Class = "打印机";
                                break;
                            case "6":
                                list_per.Class = "声音";
                                break;
                            case "7":
                                list_per.Class = "便携设备";
                                break;
                        }
                        _listReturn.Add(list_per);
                    }
                }
                dr.Close();
            }
            catch (Exception) { }
            finally
            {
                _cmd.Dispose();
                // Runs on success and on failure, so the pooled connection goes back to DBCPool
                // even when reading throws.
                DBCPool.GetInstance().ReleaseConnection(_conn);
            }
            return _listReturn;
        }
        #endregion
    }
}
