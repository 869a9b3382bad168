/*
 * Keeps per-user, per-day event counters in the tbl_event_rank table and builds today's top-user
 * rankings from them. SaveUserEventCounter tallies a terminal record's web, IM, mail, leak, file,
 * screenshot and print events into one model per user and day, then hands that dictionary to
 * UpdateUserEvent, which upserts it in a single transaction by adding the new counts to the stored
 * ones. GetUserCounterTodayData reads today's rows back, with two derived totals (network and
 * doc), and GetRankCountItem turns them into up to four leading users per category. Both paths
 * borrow a HYPERENDPOINT connection from DBCPool and release it in a finally block.
 */
using HyperWebServer.Model.Global.stat;
using HyperWebServer.Model.Monitor.Record;
using MySql.Data.MySqlClient;
using NSEC.Common.Models.Common.Global;
using Common.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace HyperWebServer.Dal.Global.stat
{
    class EventUserCounterDal
    {
        /// <summary>
        /// Returns today's rankings; every category list is null when no row for today is read, so
        /// callers get null rather than an empty list.
        /// </summary>
        public static RankCounterItem GetUserCounterTodayData()
        {
            RankCounterItem ret = new RankCounterItem();
            List<EventUserCounterModel> temp_datas = new List<EventUserCounterModel>();
            // Each uid has one grouped row; network adds web, IM, mail and web-leak counts, and
            // doc adds leak, file-operation, screenshot and print counts, so USB leaks belong to
            // neither total.
            string sql = "" +
                "SELECT uid,web_count,im_count,mail_count,leakweb_count,leakusb_count,leak_count,screenshot_count,print_count,fileoper_count," +
                "SUM(web_count+im_count+mail_count+leakweb_count)network,SUM(leak_count+fileoper_count+screenshot_count+print_count)doc " +
                "FROM tbl_event_rank WHERE date = @date GROUP BY uid;";

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.HYPERENDPOINT);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    // Today is taken from the server's local clock and passed as an eight-digit
                    // yyyyMMdd string.
                    cmd.Parameters.AddWithValue("@date", DateTime.Now.ToString("yyyyMMdd"));
                    // CloseConnection makes closing the reader close the connection too; the
                    // finally block still hands it back to the pool.
                    using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            temp_datas.Add(new EventUserCounterModel()
                            {
                                uid = reader["uid"].ToString(),
                                network = Convert.ToInt32(reader["network"]),
                                webcount = Convert.ToInt32(reader["web_count"]),
                                imcount = Convert.ToInt32(reader["im_count"]),
                                mailcount = Convert.ToInt32(reader["mail_count"]),
                                leakwebcount = Convert.ToInt32(reader["leakweb_count"]),
                                doccount = Convert.ToInt32(reader["doc"]),
                                leakusbcount = Convert.ToInt32(reader["leakusb_count"]),
                                leakcount = Convert.ToInt32(reader["leak_count"]),
                                fileopercount = Convert.ToInt32(reader["fileoper_count"]),
                                screenshotcount = Convert.ToInt32(reader["screenshot_count"]),
                                printcount = Convert.ToInt32(reader["print_count"]),
                            });
                        }

                        reader.Close();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            // Rankings are only computed when at least one row came back; otherwise each list is
            // set to null by hand.
            if (temp_datas.Count > 0)
            {
                ret = GetRankCountItem(temp_datas);
            }
            else
            {
                ret.NetAll = null;
                ret.NetWeb = null;
                ret.NetIm = null;
                ret.NetMail = null;
                ret.NetLeakWeb = null;
                ret.EquipmentLeakUSB = null;
                ret.DocLeak = null;
                ret.DocAll = null;
                ret.DocFileOper = null;
                ret.DocScreenShot = null;
                ret.DocPrint = null;
            }
            return ret;
        }

        /// <summary>
        /// Builds every category the same way: sort all users descending by that counter, keep the
        /// first four, then drop any whose count is zero, and finally turn empty lists into null.
        /// </summary>
        private static RankCounterItem GetRankCountItem(List<EventUserCounterModel> datas)
        {
            RankCounterItem ret = new RankCounterItem();

            // Zeros are filtered after Take(4), so a list can be shorter than four even when more
            // users exist: counts 5, 3, 0, 0, 2 sort to 5, 3, 2, 0, 0, the first four are 5, 3, 2,
            // 0, and the result is 5, 3, 2. OrderByDescending is stable, so tied users keep their
            // query row order.
            foreach (var item in datas.OrderByDescending(s => s.network).Take(4).Where(c => c.network > 0).ToList())
            {
                ret.NetAll.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.network
                });
            }

            foreach (var item in datas.OrderByDescending(s => s.webcount).Take(4).Where(c => c.webcount > 0).ToList())
            {
                ret.NetWeb.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.webcount
                });
            }

            foreach (var item in datas.OrderByDescending(s => s.imcount).Take(4).Where(c => c.imcount > 0).ToList())
            {
                ret.NetIm.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.imcount
                });
            }

            foreach (var item in datas.OrderByDescending(s => s.mailcount).Take(4).Where(c => c.mailcount > 0).ToList())
            {
                ret.NetMail.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.mailcount
                });
            }


            foreach (var item in datas.OrderByDescending(s => s.leakwebcount).Take(4).Where(c => c.leakwebcount > 0).ToList())
            {
                ret.NetLeakWeb.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.leakwebcount
                });
            }

            // USB leaks are ranked on their own here and are also part of the DocLeak ranking
            // through leakcount, but not of NetAll or DocAll.
            foreach (var item in datas.OrderByDescending(s => s.leakusbcount).Take(4).Where(c => c.leakusbcount > 0).ToList())
            {
                ret.EquipmentLeakUSB.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.leakusbcount
                });
            }


            foreach (var item in datas.OrderByDescending(s => s.leakcount).Take(4).Where(c => c.leakcount > 0).ToList())
            {
                ret.DocLeak.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.leakcount
                });
            }

            // doccount holds the doc total computed in the SQL, not a separate stored column.
            foreach (var item in datas.OrderByDescending(s => s.doccount).Take(4).Where(c => c.doccount > 0).ToList())
            {
                ret.DocAll.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.doccount
                });
            }
            foreach (var item in datas.OrderByDescending(s => s.fileopercount).Take(4).Where(c => c.fileopercount > 0).ToList())
            {
                ret.DocFileOper.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.fileopercount
                });
            }


            foreach (var item in datas.OrderByDescending(s => s.screenshotcount).Take(4).Where(c => c.screenshotcount > 0).ToList())
            {
                ret.DocScreenShot.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.screenshotcount
                });
            }


            foreach (var item in datas.OrderByDescending(s => s.printcount).Take(4).Where(c => c.printcount > 0).ToList())
            {
                ret.DocPrint.Add(new RankUserCounterItem()
                {
                    uid = item.uid,
                    count = item.printcount
                });
            }

            // A category with no user above zero becomes null, matching the no-data case in
            // GetUserCounterTodayData.
            if (ret.NetAll.Count <= 0)
            {
                ret.NetAll = null;
            }
            if (ret.NetWeb.Count <= 0)
            {
                ret.NetWeb = null;
            }
            if (ret.NetIm.Count <= 0)
            {
                ret.NetIm = null;
            }
            if (ret.NetMail.Count <= 0)
            {
                ret.NetMail = null;
            }
            if (ret.NetLeakWeb.Count <= 0)
            {
                ret.NetLeakWeb = null;
            }
            if (ret.EquipmentLeakUSB.Count <= 0)
            {
                ret.EquipmentLeakUSB = null;
            }
            if (ret.DocLeak.Count <= 0)
            {
                ret.DocLeak = null;
            }
            if (ret.DocAll.Count <= 0)
            {
                ret.DocAll = null;
            }
            if (ret.DocFileOper.Count <= 0)
            {
                ret.DocFileOper = null;
            }
            if (ret.DocScreenShot.Count <= 0)
            {
                ret.DocScreenShot = null;
            }
            if (ret.DocPrint.Count <= 0)
            {
                ret.DocPrint = null;
            }
            return ret;
        }
        /// <summary>
        /// Returns false without touching the database when the record holds no events at all;
        /// otherwise returns whatever UpdateUserEvent reports.
        /// </summary>
        public static bool SaveUserEventCounter(TerminalRecordModel record)
        {
            bool ret = false;

            //更新用户事件数据
            Dictionary<string, EventUserCounterModel> detail = new Dictionary<string, EventUserCounterModel>();
            foreach (var item in record.lstWebRecords)
            {
                // The key is the uid followed by the eight-digit day. Because the suffix always
                // has exactly eight characters, two keys are equal only when both uid and day
                // match. Events from different days therefore get separate models even when they
                // come in the same record.
                string key = item.Uid + item.Time.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    // The model keeps the timestamp of the first event seen for this key as its
                    // date; later events for the same user and day only raise counters.
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Time,
                    };
                }
                // Web and IM records are grouped by their Time property, while mail, leak, file,
                // capture and print records use Date.
                detail[key].webcount++;
            }

            foreach (var item in record.lstIMRecords)
            {
                string key = item.Uid + item.Time.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Time,
                    };
                }
                detail[key].imcount++;
            }

            foreach (var item in record.lstMailRecords)
            {
                string key = item.Uid + item.Date.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Date,
                    };
                }
                detail[key].mailcount++;
            }
            foreach (var item in record.lstLeakRecords)
            {
                string key = item.Uid + item.Date.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Date,
                    };
                }
                // Every leak increases leakcount, whatever its Type; the switch then adds a
                // sub-count.
                detail[key].leakcount++;

                switch (item.Type)
                {
                    // Types 1 to 4 are counted as web leaks and type 5 as a USB leak; any other
                    // type only shows up in leakcount.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        detail[key].leakwebcount++;
                        break;
                    case 5:
                        detail[key].leakusbcount++;
                        break;
                }
            }

            foreach (var item in record.lstFileRecords)
            {
                string key = item.Uid + item.Date.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Date,
                    };
                }
                detail[key].fileopercount++;
            }

            foreach (var item in record.lstCaptureRecords)
            {
                string key = item.Uid + item.Date.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Date,
                    };
                }
                detail[key].screenshotcount++;
            }
            foreach (var item in record.lstPrintRecords)
            {
                string key = item.Uid + item.Date.ToString("yyyyMMdd");
                if (!detail.ContainsKey(key))
                {
                    detail[key] = new EventUserCounterModel()
                    {
                        uid = item.Uid,
                        date = item.Date,
                    };
                }
                detail[key].printcount++;
            }

            // An empty dictionary means no events, so no transaction is opened.
            if (detail.Count > 0)
            {
                ret = UpdateUserEvent(detail);
            }
            return ret;
        }
        /// <summary>
        /// Adds the counts of each user-day model to tbl_event_rank in one transaction and returns
        /// true when at least one statement reported affected rows.
        /// </summary>
        private static bool UpdateUserEvent(Dictionary<string, EventUserCounterModel> detail)
        {
            int retval = 0;
            // A new user-day row is inserted with the batch counts. When the insert hits an
            // existing key, each counter is increased by the batch value instead of replaced, so
            // saving two records for the same day adds them up. update_date is set to NOW() in
            // both cases.
            string sql = "" +
                "INSERT INTO tbl_event_rank (uid,date,web_count,im_count,mail_count,leakweb_count,leakusb_count,leak_count,fileoper_count,screenshot_count,print_count,update_date) " +
                "VALUES (@uid,@date,@webcount,@imcount,@mailcount,@leakwebcount,@leakusbcount,@leakcount,@fileopercount,@screenshotcount,@printcount,NOW()) " +
                "ON DUPLICATE KEY UPDATE web_count=web_count+@webcount,im_count=im_count+@imcount,mail_count=mail_count+@mailcount,leakweb_count=leakweb_count+@leakwebcount, " +
                "leakusb_count=leakusb_count+@leakusbcount,leak_count=leak_count+@leakcount,fileoper_count=fileoper_count+@fileopercount,screenshot_count=screenshot_count+@screenshotcount,print_count=print_count+@printcount,update_date=NOW();";

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(Common.DB.DB_Type.HYPERENDPOINT);
            MySqlTransaction trans = null;
            // One command is reused for every dictionary entry; only its parameters change between
            // executions.
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                trans = conn.BeginTransaction();
                cmd.Connection = conn;
                cmd.Transaction = trans;
                cmd.CommandText = sql;

                foreach (var item in detail)
                {
                    // Models whose uid is null or empty are left out of the write.
                    if (string.IsNullOrEmpty(item.Value.uid))
                    {//uid 无效，跳过
                        continue;
                    }
                    // Each entry runs in its own try block, so an exception on one entry lets the
                    // loop go on to the others inside the same transaction.
                    try
                    {
                        cmd.Parameters.AddWithValue("@uid", item.Value.uid);
                        cmd.Parameters.AddWithValue("@date", item.Value.date);
                        cmd.Parameters.AddWithValue("@webcount", item.Value.webcount);
                        cmd.Parameters.AddWithValue("@imcount", item.Value.imcount);
                        cmd.Parameters.AddWithValue("@mailcount", item.Value.mailcount);

                        cmd.Parameters.AddWithValue("@leakwebcount", item.Value.leakwebcount);
                        cmd.Parameters.AddWithValue("@leakusbcount", item.Value.leakusbcount);
                        cmd.Parameters.AddWithValue("@leakcount", item.Value.leakcount);

                        cmd.Parameters.AddWithValue("@fileopercount", item.Value.fileopercount);
                        cmd.Parameters.AddWithValue("@screenshotcount", item.Value.screenshotcount);
                        cmd.Parameters.AddWithValue("@printcount", item.Value.printcount);

                        // MySQL reports 1 affected row for a plain insert and 2 when the
                        // duplicate-key update changes an existing row, so retval is a row-change
                        // total, not a count of entries.
                        retval += cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Clearing is required before the next entry, because AddWithValue would
                        // otherwise add a second set of parameters with the same names to the
                        // reused command.
                        cmd.Parameters.Clear();
                    }
                }

                // All upserts from this call are committed together; an exception outside the
                // per-entry blocks goes to the rollback below, and that also skips this commit.
                trans.Commit();
            }
            catch
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
            }
            finally
            {
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            // True means at least one statement changed a row, even if other entries did not.
            return retval > 0 ? true : false;
        }
    }
}
