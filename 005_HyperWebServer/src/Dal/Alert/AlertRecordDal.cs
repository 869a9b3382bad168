/*
 * Passes a terminal record batch to one alert push method, chosen by the Type of its first raw
 * record, and hands that method the matching detail list.
 */
using System;
using MySql.Data.MySqlClient;
using NSEC.Util;
using Common.DB;

using HyperWebServer.Model.Monitor.Record;
using HyperWebServer.Dal.Monitor.Record;

namespace HyperWebServer.Dal.Alert
{
    class AlertRecordDal
    {
        #region 操作记录相关

        /// <summary>
        /// 保存操作记录
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static bool SaveAlertRecordData(TerminalRecordModel record)
        {
            // An empty batch returns false before lstRawRecords[0] is read.
            if (record.lstRawRecords.Count <= 0)
                return false;

            // Only IM (1), LeakTrack (6) and AssetsChanged (17) raise alerts; every other type
            // falls through to default.
            switch (record.lstRawRecords[0].Type)
            {
                case (int)RecordType.Record_IM:
                    AlertDetailDal.PushImAlert(record.lstIMRecords);
                    break;
                case (int)RecordType.Record_AssetsChanged:
                    AlertDetailDal.PushAssetsChangedAlert(record.lstAssetsChanged);
                    break;
                case (int)RecordType.Record_LeakTrack:
                    AlertDetailDal.PushLeaktrackAlert(record.lstLeakRecords);
                    break;
                default:
                    break;
            }

            // Returns true for any non-empty batch, whatever the push calls did.
            return true;
        }

        #endregion

    }
}
