using HyperWebServer.Dal.Alert;
using HyperWebServer.Dal.Global.stat;
using HyperWebServer.Dal.Monitor;
using HyperWebServer.Dal.Monitor.Record;
using HyperWebServer.Model.Monitor.Record;
using HyperWebServer.Model.Monitor.ScreenVideos;
using Newtonsoft.Json.Linq;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace HyperWebServer.Services
{
    /// <summary>
    /// Drains RecordCached: reads each record type in batches, decodes the batch into a
    /// TerminalRecordModel, stores the rows that have a table, updates the counters and alerts, and
    /// deletes the batch from the cache. Records not stored (undecodable, or refused by the
    /// database) go to the failed store.
    /// </summary>
    class RecordWorker
    {
        private const int BatchSize = 100;

        public static void Start()
        {
            RecordCached.GetInstance();
            new Thread(Run) { IsBackground = true, Name = "RecordWorker" }.Start();
        }

        private static void Run()
        {
            while (true)
            {
                int handled = 0;
                foreach (RecordType type in Enum.GetValues(typeof(RecordType)))
                {
                    try
                    {
                        handled += HandleBatch(type);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LOG_LEVEL.ERROR, ex, "RecordWorker");
                    }
                }
                if (handled == 0)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>Handles one batch of the type; returns its size.</summary>
        public static int HandleBatch(RecordType type)
        {
            List<RawRecord> raws = RecordCached.GetInstance().GetRecordsByType(type, BatchSize);
            if (raws.Count == 0)
            {
                return 0;
            }
            TerminalRecordModel record = new TerminalRecordModel { lstRawRecords = raws };
            List<int> ok = new List<int>();
            switch (type)
            {
                case RecordType.Record_Web:
                    record.lstWebRecords = Decode<WebRecordModel>(raws, ok);
                    ok = WebRecordDal.SaveWebRecordsThread(record.lstWebRecords);
                    break;
                case RecordType.Record_WebOperate:
                    record.lstWebOperate = Decode<WebOperateRecordModel>(raws, ok);
                    ok = WebOperateRecordDal.SaveWebOperateRecordsThread(record.lstWebOperate);
                    break;
                case RecordType.Record_USB:
                    record.lstUSBLogs = Decode<USBLogModel>(raws, ok);
                    ok = USBLogDal.SaveUSBLogs(record.lstUSBLogs);
                    break;
                case RecordType.Record_UnAuthedConnection:
                    record.lstUnAuthedConnectionRecords = Decode<UnAuthedConnectionModel>(raws, ok);
                    ok = UnAuthedConnectionDal.SaveUnAuthedConnectionRecords(record.lstUnAuthedConnectionRecords);
                    break;
                // The other kinds are only counted and alerted here.
                case RecordType.Record_IM: record.lstIMRecords = Decode<IMRecordModel>(raws, ok); break;
                case RecordType.Record_Mail: record.lstMailRecords = Decode<MailRecordModel>(raws, ok); break;
                case RecordType.Record_File: record.lstFileRecords = Decode<FileRecordModel>(raws, ok); break;
                case RecordType.Record_Print: record.lstPrintRecords = Decode<PrintRecordModel>(raws, ok); break;
                case RecordType.Record_Capture: record.lstCaptureRecords = Decode<CaptureRecordModel>(raws, ok); break;
                case RecordType.Record_LeakTrack: record.lstLeakRecords = Decode<LeakRecordModel>(raws, ok); break;
                case RecordType.Record_PowerEvent: record.lstPowerEvents = Decode<PowerEventModel>(raws, ok); break;
                case RecordType.Record_Clipboard: record.lstClipboardRecords = Decode<ClipboardRecordModel>(raws, ok); break;
                case RecordType.Record_APPLog: record.lstAppLogs = Decode<AppLogModel>(raws, ok); break;
                case RecordType.Record_ScreenVideo: record.lstScreenVideos = Decode<RecordVideoModel>(raws, ok); break;
                case RecordType.Record_MonitorPosts: record.lstPOSTInfo = Decode<POSTInfoModel>(raws, ok); break;
                case RecordType.Record_IdentityVerify: record.lstIVEvents = Decode<IVEventModel>(raws, ok); break;
                case RecordType.Record_AssetsChanged: record.lstAssetsChanged = Decode<AssetsChangedModel>(raws, ok); break;
                case RecordType.Record_Keyboard: record.lstKbdRecords = Decode<KeyboardRecordModel>(raws, ok); break;
                case RecordType.Record_Efficiency: record.lstefficiency = Decode<EfficiencyRecordModel>(raws, ok); break;
                // DiskCrypt, IPSec and Patch have no model here: they go to the failed store.
                default: break;
            }

            EventCounterDal.SaveStatEventCounter(record);
            EventUserCounterDal.SaveUserEventCounter(record);
            UsbFileCounterDal.SaveStatUsbFileCounter(record);
            UsbFileCounterDal.SaveStatUsbInfo(record);
            AlertRecordDal.SaveAlertRecordData(record);

            RecordCached.GetInstance().DeleteRecordsByIds(ok, raws);
            return raws.Count;
        }

        /// <summary>
        /// Decodes each record's data (Base64 of UTF-8 JSON) into T; the record's Uid, Cid and id
        /// (DbId) replace any in the data. The ids of the decoded records are added to ids.
        /// </summary>
        private static List<T> Decode<T>(List<RawRecord> raws, List<int> ids)
        {
            List<T> list = new List<T>();
            foreach (RawRecord raw in raws)
            {
                try
                {
                    T item = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(raw.EncodeData))).ToObject<T>();
                    Set(item, "Uid", raw.Uid);
                    Set(item, "Cid", raw.Cid);
                    Set(item, "DbId", raw.Id);
                    Set(item, "DBId", raw.Id);
                    list.Add(item);
                    ids.Add(raw.Id);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, ex, "RecordWorker!Decode " + raw.Id);
                }
            }
            return list;
        }

        private static void Set(object item, string name, object value)
        {
            var p = item.GetType().GetProperty(name);
            if (p != null)
            {
                p.SetValue(item, value);
            }
        }
    }
}
