/*
 * Writes identity-verification and asset-change events to MySQL, using one batched statement per
 * call. Each call borrows a pooled connection and returns it afterward. After an asset-change
 * save, qualifying records become critical, unread alerts that are pushed through AlertService,
 * gated by two console configuration flags. Each save returns true for null or empty input without
 * touching the database. It returns false only when the insert throws, after logging the message.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Common.DB;
using HyperServer.Service.Alert;
using HyperServer.Service.Alert.PO;
using HyperServer.Service.Record.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.Service.Record.Dao
{
  internal class EventDao
  {
    public static bool SaveIVEvents(List<IdentityVerify> records)
    {
      if (records == null || records.Count == 0)
      {
        return true;
      }
      bool ret = false;
      var connection = DBCPool.GetInstance().GetConnection();
      MySqlCommand command = new MySqlCommand();

      // INSERT IGNORE makes MySQL skip rows that collide with an existing unique key instead of
      // failing the whole batch.
      String sqlString = "INSERT IGNORE INTO tbl_record_identityverify (uid, time, name, result) VALUES ";
      for (int i = 0; i < records.Count; i++)
      {
        // Each record gets its own numbered parameters; for two records the text ends " (@uid0,
        // @time0, @name0, @result0), (@uid1, @time1, @name1, @result1)," and the trailing comma is
        // cut below.
        sqlString += string.Format(" (@uid{0}, @time{0}, @name{0}, @result{0}),", i);
        command.Parameters.AddWithValue("@uid" + i, records[i].uid);
        command.Parameters.AddWithValue("@time" + i, records[i].time);
        command.Parameters.AddWithValue("@name" + i, records[i].name);
        command.Parameters.AddWithValue("@result" + i, records[i].result);
      }
      sqlString = sqlString.Substring(0, sqlString.Length - 1);
      try
      {
        command.CommandText = sqlString;
        command.Connection = connection;
        command.ExecuteNonQuery();
        ret = true;
      }
      catch (Exception e)
      {
        Logger.Log(LOG_LEVEL.ERR, "EventDao", "2-SaveIVEvents " + e.Message);
      }
      // Reached after both success and a logged failure, so the pooled connection is handed back
      // either way.
      command.Dispose();
      DBCPool.GetInstance().ReleaseConnection(connection);
      return ret;
    }

    public static bool SaveAssetsChangedEvents(List<AssetsChanged> records)
    {
      if (records == null || records.Count == 0)
      {
        return true;
      }
      bool ret = false;
      var connection = DBCPool.GetInstance().GetConnection();
      MySqlCommand command = new MySqlCommand();

      String sqlString =
        "INSERT IGNORE INTO tbl_om_assets_changed (uid, type, pre, current, time, event) VALUES ";
      for (int i = 0; i < records.Count; i++)
      {
        // Same batching as SaveIVEvents, with eventflg written to the event column.
        sqlString += string.Format(" (@uid{0}, @type{0}, @pre{0}, @current{0}, @time{0}, @event{0}),", i);
        command.Parameters.AddWithValue("@uid" + i, records[i].uid);
        command.Parameters.AddWithValue("@type" + i, records[i].type);
        command.Parameters.AddWithValue("@pre" + i, records[i].pre);
        command.Parameters.AddWithValue("@current" + i, records[i].current);
        command.Parameters.AddWithValue("@time" + i, records[i].time);
        command.Parameters.AddWithValue("@event" + i, records[i].eventflg);
      }
      sqlString = sqlString.Substring(0, sqlString.Length - 1);
      try
      {
        command.CommandText = sqlString;
        command.Connection = connection;
        command.ExecuteNonQuery();
        ret = true;
      }
      catch (Exception e)
      {
        Logger.Log(LOG_LEVEL.ERR, "EventDao", "2-SaveAssetsChangedEvents " + e.Message);
      }
      command.Dispose();
      DBCPool.GetInstance().ReleaseConnection(connection);
      // Alerts are built from the input records even when the insert above failed.
      AssetAlert(records);//生成资产变更的报警记录和推送
      return ret;
    }

    private static void AssetAlert(List<AssetsChanged> records)
    {
      List<AlertInfo> lstAlert = new List<AlertInfo>();
      int iSoftPop = 0;
      Common.Service.Config.GetInstance().GetConfigData("console-softca_popup", ref iSoftPop);
      int iHardPop = 0;
      Common.Service.Config.GetInstance().GetConfigData("console-hardca_popup", ref iHardPop);
      // Only the value 1 enables a kind of alert; when both flags are 0 it returns at once, and
      // other values pass this check but match neither branch below.
      if ((0 == iSoftPop) && (0 == iHardPop))
      {
        return;//0 关闭
      }
      foreach (AssetsChanged item in records)
      {
        string strAsset = string.Empty;
        AlarmType alarmType = AlarmType.SoftChanged;
        // Types 17 to 21 count as software changes and types 2 to 16 as hardware changes, so at
        // most one branch fires per record; any other type gives no alert.
        if ((1 == iSoftPop) && (item.type >= 17) && (item.type <= 21))// soft_popup功能打开
        {
          // The previous value names the asset unless it is empty, in which case the current value
          // is used; e.g. empty pre with current X gives a message naming X.
          strAsset = string.IsNullOrEmpty(item.pre) ? item.current : item.pre;
          strAsset = string.Format("此用户操作了软件 {0} ，请通过软件变更报警记录查看是否违规。", strAsset);
            alarmType = AlarmType.SoftChanged;
        }
        if ((1 == iHardPop) && item.type >= 2 && item.type <= 16)// hard_popup功能打开
        {
          strAsset = string.IsNullOrEmpty(item.pre) ? item.current : item.pre;
          strAsset = string.Format("此用户操作了硬件 {0} ，请通过硬件变更报警记录查看是否违规。", strAsset);
            alarmType = AlarmType.HardWareChanged;
        }

        if (!string.IsNullOrEmpty(strAsset))
        {
          // Each alert gets a fresh GUID and the server's local time formatted as text.
          AlertInfo alertInfo = new AlertInfo
          {
            message_id = Guid.NewGuid().ToString(),
            uid = item.uid,
            time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
              type = alarmType,
            level = AlarmLevel.Critical,
            state = AlarmState.Unread,
            message = strAsset
          };
          lstAlert.Add(alertInfo);
        }
      }
      foreach (AlertInfo myInfo in lstAlert)
      {
        AlertService.GetInstance().PushAlert(myInfo);
      }
    }
  }  // EOF class
}
