/*
 * Builds four dashboard tiles from per-day event counts. GetData sums each event group separately
 * for the current server date and for all other dates. GetTrend then compares the two sums to pick
 * an up, down or equal trend, and the absolute difference becomes the trend text.
 */
using System;
using System.Collections.Generic;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Monitor.Dao;
using NSEC.Core.Services;

namespace NSEC.Core.Models.Utimate
{
    public class UtiHomeHandler
    {
        public static MonitorTranArg[] GetData(List<EventCountDao> datas)
        {
            // Slot order is fixed: file transfers, sensitive web activity, removable storage use,
            // then efficiency score.
            MonitorTranArg[] args = new MonitorTranArg[4];
            int leak_count = 0;
            int leaked_count = 0;
            int go_count_today = 0;
            int go_count_old = 0;
            int usb_count_today = 0;
            int usb_count_old = 0;
            int score_count_today = 0;
            int score_count_old = 0;
            // Dates are compared as yyyyMMdd strings against ServerInfo's time, so dao.Date must
            // use the same format.
            string time = ServerInfo.GetInstance().GetServerTime(false).ToString("yyyyMMdd");
            foreach (EventCountDao dao in datas)
            {
                // Keys match case-sensitively, and unknown keys are ignored. The three Leak keys
                // add into one shared pair of totals.
                switch (dao.Key)
                {
                    case "LeakInternet":
                    case "LeakOther":
                    case "LeakUSB":
                        if (dao.Date.Equals(time))
                        {
                            leak_count += dao.Value;
                        }
                        else
                        {
                            // Every date other than today falls into the old total, however many
                            // days the list spans.
                            leaked_count += dao.Value;
                        }
                        break;
                    case "Web":
                        if (dao.Date.Equals(time))
                        {
                            go_count_today += dao.Value;
                        }
                        else
                        {
                            go_count_old += dao.Value;
                        }
                        break;
                    case "USB":
                        if (dao.Date.Equals(time))
                        {
                            usb_count_today += dao.Value;
                        }
                        else
                        {
                            usb_count_old += dao.Value;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Example: 5 leaks today and 8 on earlier days give Down with trendvalue "3".
            MonitorTrend trend = GetTrend(leak_count, leaked_count);
            int value = Math.Abs(leak_count - leaked_count);
            // value is today's count, not the difference, and tag is 0 on every tile.
            args[0] = new MonitorTranArg() { caption = "传输文件数量", value = leak_count, trendvalue = value.ToString(), trend = trend, tag = 0 };
            trend = GetTrend(go_count_today, go_count_old);
            value = Math.Abs(go_count_today - go_count_old);
            args[1] = new MonitorTranArg() { caption = "敏感上网行为", value = go_count_today, trendvalue = value.ToString(), trend = trend, tag = 0 };
            trend = GetTrend(usb_count_today, usb_count_old);
            value = Math.Abs(usb_count_today - usb_count_old);
            args[2] = new MonitorTranArg() { caption = "移动存储使用", value = usb_count_today, trendvalue = value.ToString(), trend = trend, tag = 0 };
            trend = GetTrend(score_count_today, score_count_old);
            value = Math.Abs(score_count_today - score_count_old);
            args[3] = new MonitorTranArg() { caption = "工作效率评分", value = score_count_today, trendvalue = value.ToString(), trend = trend, tag = 0 };
            return args;
        }

        /// <summary>
        /// Up when current exceeds old, Down when it is below, and Equal on a tie, including both
        /// zero.
        /// </summary>
        private static MonitorTrend GetTrend(int current, int old)
        {
            if (current > old)
            {
                return MonitorTrend.Up;
            }
            else if (current < old)
            {
                return MonitorTrend.Down;
            }
            return MonitorTrend.Equal;
        }
    }
}
