/*
 * Turns a batch of terminal records into USB statistics and upserts them into three tables.
 * SaveStatUsbFileCounter folds file records and USB logs into counts per device, day and event
 * type, and adds them to tbl_usb_file_counter. SaveStatUsbInfo looks at the first raw record's
 * type. It then either refreshes tbl_usb_driver from the USB logs, or folds file records into
 * operation counts per user, day and device for tbl_usb_eventcount. The counter upserts add to
 * existing totals, so sending the same batch twice counts it twice. Each method borrows its own
 * local MySQL connection from DBCPool and releases it afterwards.
 */
using System;
using System.Collections;
using Common.DB;
using System.Collections.Generic;
using HyperWebServer.Model.Global.stat;
using HyperWebServer.Model.Monitor.Record;
using NSEC.Util;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace HyperWebServer.Dal.Global.stat
{
    class UsbFileCounterDal
    {
        /// <summary>
        /// Rows are written one at a time without a transaction: a failed row is logged and
        /// skipped, and earlier rows stay written. The returned true says nothing about how many
        /// rows went in.
        /// </summary>
        public static bool SaveStatUsbFileCounter(TerminalRecordModel record)
        {
            // When the key already exists the batch count is added to the stored one, so a stored
            // count of 4 and a batch count of 3 become 7.
            string sql = @"INSERT IGNORE INTO `tbl_usb_file_counter` (`uid`, `date`, `usb_id`, `event_type`, `count`) VALUES (@uid, @date, @usb_id, @event_type, @count) ON DUPLICATE KEY UPDATE count = count + @count ";

            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            using (var command = new MySqlCommand())
            {
                try
                {
                    var usbevents = USBFileInfoStat(record);
                    foreach (var model in usbevents)
                    {
                        var counterModel = model.Value as UsbFileCounterModel;
                        command.Parameters.AddWithValue("@uid", counterModel.Uid);
                        command.Parameters.AddWithValue("@date", counterModel.Date);
                        command.Parameters.AddWithValue("@usb_id", counterModel.UsbInsertID);
                        command.Parameters.AddWithValue("@event_type", counterModel.EventType);
                        command.Parameters.AddWithValue("@count", counterModel.Count);
                        try
                        {
                            command.CommandText = sql;
                            command.Connection = conn;
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(LOG_LEVEL.ERROR, "UsbFileCounterDal", "2-SaveStatUsbFileCounter " + ex.Message);
                        }
                        // Cleared after each row so the next one binds fresh values under the same
                        // names.
                        command.Parameters.Clear();
                    }
                }
                catch { }
                finally
                {
                    command.Dispose();
                }
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return true;
        }

        /// <summary>
        /// Groups events by the key UsbInsertID-yyyyMMdd-Type and counts them. For example, three
        /// file records from insert id A on one day with type 2 give a single entry with Count 3.
        /// File records count only when Usb is positive and an insert id is present; every USB log
        /// counts. A file record and a USB log with the same insert id, day and type share one
        /// counter. Uid is not part of the key, so an entry keeps the Uid of the event that created
        /// it.
        /// </summary>
        private static Dictionary<string,object> USBFileInfoStat(TerminalRecordModel record)
        {
            Dictionary<string, object> dicUsbEvent = new Dictionary<string, object>();
            foreach (var model in record.lstFileRecords)
            { 
                if (model.Usb > 0 && !string.IsNullOrEmpty(model.UsbInsertID))
                {
                    try
                    {
                        string key = string.Format("{0}-{1}-{2}", model.UsbInsertID, model.Date.ToString("yyyyMMdd"), model.Type);
                        if (dicUsbEvent.ContainsKey(key))
                        {
                            UsbFileCounterModel counterModel = dicUsbEvent[key] as UsbFileCounterModel;
                            counterModel.Count++;
                            dicUsbEvent[key] = counterModel;
                        }
                        else
                        {
                            UsbFileCounterModel counterModel = new UsbFileCounterModel()
                            {
                                Date = model.Date,
                                UsbInsertID = model.UsbInsertID,
                                EventType =  model.Type,
                                Uid = model.Uid,
                                Count = 1
                            };
                            dicUsbEvent[key] = counterModel;
                        }
                    }
                    catch { }
                }
            }

            foreach (var model in record.lstUSBLogs)
            {
                try
                {
                    string key = string.Format("{0}-{1}-{2}", model.UsbInsertID, model.Time.ToString("yyyyMMdd"), model.Type);
                    if (dicUsbEvent.ContainsKey(key))
                    {
                        UsbFileCounterModel counterModel = dicUsbEvent[key] as UsbFileCounterModel;
                        counterModel.Count++;
                        dicUsbEvent[key] = counterModel;
                    }
                    else
                    {
                        UsbFileCounterModel counterModel = new UsbFileCounterModel()
                        {
                            Date = model.Time,
                            UsbInsertID = model.UsbInsertID,
                            EventType = model.Type,
                            Uid = model.Uid,
                            Count = 1
                        };
                        dicUsbEvent[key] = counterModel;
                    }
                }
                catch { }
            }
            return dicUsbEvent;
        }

        //更新USB插入拔出统计
        public static bool SaveStatUsbInfo(TerminalRecordModel record)
        {
            // Returns false only when there are no raw records. Otherwise the first raw record's
            // type picks the work, and the result is true whatever that update did; types other
            // than 9 and 3 do nothing.
            if (record.lstRawRecords.Count <= 0)
            {
                return false;
            }
            var eventType = record.lstRawRecords[0].Type;
            switch (eventType)
            {
                case 9:
                    UpdateUSB(record.lstUSBLogs);
                    break;

                case 3:
                    UpdateUsbCounter(record.lstFileRecords);
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Upserts one tbl_usb_driver row per log inside one transaction. A new usb_id is inserted
        /// with NOW() as both insert and last date; an existing one has its name, type, last date
        /// and last uid overwritten. A log whose statement fails is skipped and the rest are still
        /// committed. A failure outside the loop, such as in Commit, rolls everything back. Returns
        /// true when MySQL reported any affected rows.
        /// </summary>
        private static bool UpdateUSB(List<USBLogModel> records)
        {
            if (records.Count <= 0)
            {
                return false;
            }
            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            MySqlTransaction transaction = null;
            int row = 0;//受影响的行数
            try
            {
                transaction = conn.BeginTransaction();
                using (var command = new MySqlCommand("INSERT INTO tbl_usb_driver(usb_id,friendly_name,usb_type,insert_date,last_date,last_uid) VALUES (@usbid,@friendlyname,@usbtype,NOW(),NOW(),@uid) ON DUPLICATE KEY UPDATE friendly_name=@friendlyname,usb_type=@usbtype,last_date=NOW(),last_uid=@uid;", conn, transaction))
                {
                    foreach (var model in records)
                    {
                        try
                        {
                            command.Parameters.AddWithValue("@usbid", model.UsbId);
                            command.Parameters.AddWithValue("@friendlyname", model.FriendlyName);
                            command.Parameters.AddWithValue("@usbtype", model.USBType);
                            command.Parameters.AddWithValue("@uid", model.Uid);
                            row += command.ExecuteNonQuery();
                        }
                        catch (Exception ex) { continue; }
                        finally
                        {
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch
            {
                if (transaction != null)
                    transaction.Rollback();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return row > 0;
        }

        /// <summary>
        /// Builds per-device counters from every file record with a positive Usb value. The source
        /// device is counted with usb=1 and the destination device with usb=2, so a record that
        /// touches two devices updates two counters. Counters are written only when at least one
        /// was built.
        /// </summary>
        private static bool UpdateUsbCounter(List<FileRecordModel> records)
        {
            if (records.Count <= 0)
            {
                return false;
            };

            var htUsb = new Hashtable();
            foreach (var model in records)
            {
                if (model.Usb > 0)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(model.SrcUsbInsertId))
                        {
                            GetEventUsb(ref htUsb, model, model.SrcUsbInsertId, 1);
                        }
                        if (!string.IsNullOrEmpty(model.DstUsbInsertId))
                        {
                            GetEventUsb(ref htUsb, model, model.DstUsbInsertId, 2);
                        }
                    }
                    catch { }
                }
            }
            bool res = false;
            if (htUsb.Count > 0)
            {
                UpdateUSBEvent(htUsb);
            }
            return res;
        }

        /// <summary>
        /// Finds or creates the counter for a user, day and device, keyed by the CRC32 of uid +
        /// yyyyMMdd + usbid, and raises the field for the record's type. For a move (type 3) of a
        /// 500-byte file from device A to device B, A's FileCopyOut rises by 1 and FileCopyOutSize
        /// by 500. B's FileCopyIn rises by 1 and FileCopyInSize by 500. Create, open, rename and
        /// delete raise the same field on both devices. A type outside the switch still stores or
        /// keeps the entry without changing any count.
        /// </summary>
        private static void GetEventUsb(ref Hashtable htusb, FileRecordModel record, string usbid, int usb)
        {
            string key = record.Uid + record.Date.ToString("yyyyMMdd") + usbid;
            key = CRC32.GetCRC32(key);
            var usbModel = new EventUsbModel();
            if (htusb.Contains(key))
            {
                usbModel = htusb[key] as EventUsbModel;
                if (usbModel == null)
                {
                    usbModel = new EventUsbModel();
                }
            }

            // Overwritten on every call, so the entry carries the Date of the last record folded
            // into it, which has the same day but may differ in time of day.
            usbModel.Uid = record.Uid;
            usbModel.Date = record.Date;
            usbModel.UsbInsertId = usbid;

            switch (record.Type)
            {
                case 0: //创建
                    usbModel.FileCreate++;
                    break;
                case 1://读取
                    usbModel.FileOpen++;
                    break;
                case 5://重命名
                    usbModel.FileRename++;
                    break;
                case 4://删除
                    usbModel.FileDelete++;
                    break;
                case 2://复制
                case 3://移动
                    if (usb == 1)//拷出
                    {
                        usbModel.FileCopyOut += 1;
                        usbModel.FileCopyOutSize += record.Size;
                    }
                    else if (usb == 2)//拷入
                    {
                        usbModel.FileCopyIn += 1;
                        usbModel.FileCopyInSize += record.Size;
                    }
                    break;
            }
            htusb[key] = usbModel;
        }

        /// <summary>
        /// Writes every counter in one transaction, adding each delta to the stored row when the
        /// insert hits an existing key. Entries that are not counters are skipped, a failing row is
        /// skipped while the others commit, and a failure outside the loop rolls back all rows.
        /// Returns true when any row was affected.
        /// </summary>
        private static bool UpdateUSBEvent(Hashtable records)
        {
            var conn = DBCPool.GetInstance().GetConnection(DB_Type.LOCAL_MYSQL);
            MySqlTransaction transaction = null;
            int row = 0;//受影响的行数
            try
            {
                transaction = conn.BeginTransaction();
                using (var command = new MySqlCommand(@"INSERT INTO tbl_usb_eventcount(uid,date,usb_insert_id,file_copy_in,file_copy_out,file_create,file_open,file_rename,file_delete,file_copy_in_size,file_copy_out_size) VALUES (@uid, @date, @usbinsertid,@filecopyin,@filecopyout,@filecreate,@fileopen,@filerename,@filedelete,@filecopyinsize,@filecopyoutsize) ON DUPLICATE KEY UPDATE file_copy_in=file_copy_in + @filecopyin,file_copy_out=file_copy_out + @filecopyout, file_create=file_create + @filecreate,file_open=file_open + @fileopen,file_rename=file_rename + @filerename,file_delete=file_delete + @filedelete, file_copy_in_size=file_copy_in_size + @filecopyinsize,file_copy_out_size=file_copy_out_size + @filecopyoutsize;", conn, transaction))
                {
                    foreach (DictionaryEntry node in records)
                    {
                        var usbModel = node.Value as EventUsbModel;
                        if (usbModel == null)
                        {
                            continue;
                        }
                        try
                        {
                            command.Parameters.AddWithValue("@uid", usbModel.Uid);
                            command.Parameters.AddWithValue("@date", usbModel.Date);
                            command.Parameters.AddWithValue("@usbinsertid", usbModel.UsbInsertId);
                            command.Parameters.AddWithValue("@filecopyin", usbModel.FileCopyIn);
                            command.Parameters.AddWithValue("@filecopyout", usbModel.FileCopyOut);
                            command.Parameters.AddWithValue("@filecreate", usbModel.FileCreate);
                            command.Parameters.AddWithValue("@fileopen", usbModel.FileOpen);
                            command.Parameters.AddWithValue("@filerename", usbModel.FileRename);
                            command.Parameters.AddWithValue("@filedelete", usbModel.FileDelete);
                            command.Parameters.AddWithValue("@filecopyinsize", usbModel.FileCopyInSize);
                            command.Parameters.AddWithValue("@filecopyoutsize", usbModel.FileCopyOutSize);
                            row += command.ExecuteNonQuery();
                        }
                        catch (Exception ex) { continue; }
                        finally
                        {
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch
            {
                if (transaction != null)
                    transaction.Rollback();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return row > 0;
        }
    }
}
