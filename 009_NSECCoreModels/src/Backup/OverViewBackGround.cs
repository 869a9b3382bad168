/*
 * Keeps a regularly refreshed summary of backup progress, read from the tbl_report_backup table.
 * The constructor loads a first snapshot, and Start runs a background thread that reloads it every
 * one or three seconds until End is called. GetData returns the current snapshot under the same
 * lock that guards each replacement. Each load reads every row and keeps rows whose uid matches a
 * terminal the token may see. GetTypeDatas then combines those rows into overall totals, one size
 * entry per category, a top-five list by uid and a seven-day list by date.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Threading;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Backup
{
    public class OverViewBackGround
    {
        /// <summary>
        /// Static, so every instance shares it. GetData returns this reference, so a caller keeps
        /// whichever snapshot was current when it asked.
        /// </summary>
        private static OverViewAllData _data = new OverViewAllData();
        /// <summary>
        /// GetInstance creates it on first use and End clears it, so the next GetInstance builds a
        /// new object and loads the data again.
        /// </summary>
        private static OverViewBackGround _instance = null;
        /// <summary>
        /// Checked at the top of each loop pass, so the thread stops only after its current sleep
        /// ends.
        /// </summary>
        private bool _isEnd;
        private readonly object _obj = new object();

        /// <summary>
        /// Loads the first snapshot before returning, so GetData has data even before Start is
        /// called.
        /// </summary>
        public OverViewBackGround()
        {
            lock (_obj)
            {
                _data = GetDatas();
            }
        }

        /// <summary>
        /// Returns the existing object or creates one, and creating one runs a database read in the
        /// constructor.
        /// </summary>
        public static OverViewBackGround GetInstance()
        {
            if (_instance == null)
            {
                _instance = new OverViewBackGround();
            }
            return _instance;
        }

        public OverViewAllData GetData()
        {
            lock (_obj)
            {
                return _data;
            }
        }

        public void Start()
        {
            // A background thread does not keep the process alive when the process exits.
            var thread = new Thread(GetBackGroundData) { IsBackground = true };
            thread.Start();
        }

        public void End()
        {
            // Only sets the flag and returns at once. It does not wait for the loop to finish.
            _isEnd = true;
            _instance = null;
        }

        private void GetBackGroundData()
        {
            while (!_isEnd)
            {
                int wait = 0;
                // The whole database read runs inside the lock, so GetData callers wait until the
                // new snapshot is stored.
                lock (_obj)
                {
                    _data = null;
                    _data = GetDatas();
                    // allwait is the pending count summed over all kept rows, and it chooses the
                    // polling interval.
                    wait = _data.progressinfo.allwait;
                }
                // While files are still waiting the loop polls every second, otherwise every three
                // seconds. For example, allwait 12 gives 1000 ms and allwait 0 gives 3000 ms.
                if (wait > 0)
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    Thread.Sleep(3000);
                }
            }
        }

        private static OverViewAllData GetDatas()
        {
            var returndata = new OverViewAllData();
            var data = new List<Progressinfo>();

            // The connection comes from the pool and goes back in the finally block, whether the
            // read succeeds or throws.
            var db = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            var sqlCmd = new MySqlCommand();
            string sqlCommandType = "SELECT * FROM tbl_report_backup;";
            try
            {
                sqlCmd.CommandText = sqlCommandType;
                sqlCmd.Connection = db;
                using (var dr = sqlCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A row whose uid has no terminal in TerminalPool is skipped entirely.
                        var terminal = TerminalPool.GetInstance().GetComputer(dr["uid"].ToString());
                        if (terminal != null)
                        {
                            // A row is kept for a super administrator, or when the department
                            // list is null or empty. Otherwise its department must be in that
                            // list.
                            if (AppProfile.Token.SuperAdmin || AppProfile.Token.Orgs == null ||
                                AppProfile.Token.Orgs.Count <= 0 || AppProfile.Token.Orgs.Contains(terminal.deptID))
                            {
                                Progressinfo datainfo = new Progressinfo();
                                datainfo.uid = dr["uid"].ToString();
                                datainfo.doc = CommonUtil.GetDbZero(dr["document"]);
                                datainfo.docwait = CommonUtil.GetDbZero(dr["docwait"]);
                                datainfo.picture = CommonUtil.GetDbZero(dr["picture"]);
                                datainfo.picturewait = CommonUtil.GetDbZero(dr["picturewait"]);
                                datainfo.draw = CommonUtil.GetDbZero(dr["draw"]);
                                datainfo.drawwait = CommonUtil.GetDbZero(dr["drawwait"]);
                                datainfo.media = CommonUtil.GetDbZero(dr["media"]);
                                datainfo.mediawait = CommonUtil.GetDbZero(dr["mediawait"]);
                                datainfo.other = CommonUtil.GetDbZero(dr["other"]);
                                datainfo.otherwait = CommonUtil.GetDbZero(dr["otherwait"]);
                                // all and allwait are row totals over the five categories. For
                                // example, doc 3 and picture 2 with the others at 0 give all 5.
                                datainfo.all = datainfo.doc + datainfo.picture + datainfo.draw +
                                               datainfo.media +
                                               datainfo.other;
                                datainfo.allwait = datainfo.docwait + datainfo.picturewait + datainfo.drawwait +
                                                   datainfo.mediawait + datainfo.otherwait;
                                // If any conversion in this row throws, reading stops and the
                                // catch below leaves data holding only the rows added before it.
                                datainfo.docsize = Convert.ToInt64(dr["docsize"]);
                                datainfo.picturesize = Convert.ToInt64(dr["picturesize"]);
                                datainfo.drawsize = Convert.ToInt64(dr["drawsize"]);
                                datainfo.mediasize = Convert.ToInt64(dr["mediasize"]);
                                datainfo.othersize = Convert.ToInt64(dr["othersize"]);
                                datainfo.date = Convert.ToDateTime(dr["date"]);
                                datainfo.allsize = datainfo.docsize + datainfo.picturesize + datainfo.drawsize +
                                                   datainfo.mediasize + datainfo.othersize;

                                data.Add(datainfo);
                            }
                        }
                    }
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                sqlCmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(db);
            }

            // Runs even after an exception, so a failed read still produces aggregates from
            // whatever rows were collected.
            return GetTypeDatas(data);
        }

        private static OverViewAllData GetTypeDatas(List<Progressinfo> data)
        {
            // If data is empty or a step throws, the caller gets this object with whatever it held
            // at that point.
            var returndata = new OverViewAllData();

            try
            {
                if (data.Count > 0)
                {
                    returndata.progressinfo.doc = data.Sum(x => x.doc);
                    returndata.progressinfo.picture = data.Sum(x => x.picture);
                    returndata.progressinfo.draw = data.Sum(x => x.draw);
                    returndata.progressinfo.media = data.Sum(x => x.media);
                    returndata.progressinfo.other = data.Sum(x => x.other);
                    returndata.progressinfo.all = data.Sum(x => x.all);
                    returndata.progressinfo.docwait = data.Sum(x => x.docwait);
                    returndata.progressinfo.picturewait = data.Sum(x => x.picturewait);
                    returndata.progressinfo.drawwait = data.Sum(x => x.drawwait);
                    returndata.progressinfo.mediawait = data.Sum(x => x.mediawait);
                    returndata.progressinfo.otherwait = data.Sum(x => x.otherwait);
                    returndata.progressinfo.allwait = data.Sum(x => x.allwait);

                    // The charts are built only when the total count is positive. With zero
                    // counts, only the summary totals above are set.
                    if (data.Sum(x => x.all) > 0)
                    {
                        // Adds one entry per category holding that category's summed size, in this
                        // fixed order of five labels. sizePercent is left at 0 here.
                        SetSizeData("文档", data.Sum(x => x.docsize), ref returndata.chartdata);
                        SetSizeData("图片", data.Sum(x => x.picturesize), ref returndata.chartdata);
                        SetSizeData("图纸", data.Sum(x => x.drawsize), ref returndata.chartdata);
                        SetSizeData("多媒体", data.Sum(x => x.mediasize), ref returndata.chartdata);
                        SetSizeData("其他", data.Sum(x => x.othersize), ref returndata.chartdata);

                        // Groups rows by uid, sums the counts, drops terminals with a zero total,
                        // and keeps the five largest. For example, totals 40, 25, 10, 8, 3 and 1
                        // keep the first five in that order.
                        returndata.barData = data
                            .GroupBy(x => x.uid)
                            .Select(x => new Progressinfo
                            {
                                uid = x.Key,
                                UserName = TerminalPool.GetInstance().GetComputer(x.Key).userName,
                                doc = x.Sum(y => y.doc),
                                picture = x.Sum(y => y.picture),
                                draw = x.Sum(y => y.draw),
                                media = x.Sum(y => y.media),
                                other = x.Sum(y => y.other),
                                all = x.Sum(y => y.all)
                            })
                            .Where(x => x.all > 0)
                            .OrderByDescending(x => x.all).Take(5).ToList();

                        // Groups rows by their date, drops dates with a zero total, and keeps the
                        // seven latest dates found, which need not be the last seven calendar
                        // days.
                        returndata.linedata = data
                            .GroupBy(x => x.date)
                            .Select(x => new Progressinfo
                            {
                                date = x.Key,
                                doc = x.Sum(y => y.doc),
                                picture = x.Sum(y => y.picture),
                                draw = x.Sum(y => y.draw),
                                media = x.Sum(y => y.media),
                                other = x.Sum(y => y.other),
                                all = x.Sum(y => y.all)
                            })
                            .Where(x => x.all > 0)
                            .OrderByDescending(x => x.date).Take(7).ToList();
                        // Fills in the days from six days ago through today. A day with no
                        // matching entry gets one that has only its date set, added at the end of
                        // the list. For example, if only today and two days ago are present, five
                        // blank entries are appended. Dates are matched with Equals, so a row date
                        // carrying a time of day does not count as that day.
                        for (int i = 0; i < 7; i++)
                        {
                            if (
                                returndata.linedata.Count(x => x.date.Equals(DateTime.Today.AddDays(-6).AddDays(i))) <=
                                0)
                            {
                                returndata.linedata.Add(new Progressinfo { date = DateTime.Today.AddDays(-6).AddDays(i) });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return returndata;
        }

        /// <summary>
        /// Adds one entry to the caller's list.
        /// </summary>
        private static void SetSizeData(string key, long size, ref List<ChartViewInfo> sizedata)
        {
            ChartViewInfo data = new ChartViewInfo();
            data.type = key;
            data.size = size;
            data.sizePercent = 0;
            sizedata.Add(data);
        }
    }
}
