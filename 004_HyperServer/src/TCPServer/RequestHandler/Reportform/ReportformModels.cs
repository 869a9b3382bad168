/*
 * Builds report sums from per-terminal, per-day XML files stored under the TSData directory at
 * static\data\workstat\<uid>\<date>.xml. Each candidate path is first checked with IsInWorkStatDir
 * and for existence, then parsed by ParseBasicReport. GetBasicReportInfo folds all parsed files
 * into one BasicReport through OperatorAdd, while GetTimeStatInfo keeps one TimeStat per terminal
 * with only the four OS times. IMCountStat groups IM records by day and passes the counts to
 * ReportformDao.
 */
using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Xml;

using HyperServer.TCPServer.RequestHandler.Reportform.PO;
using HyperServer.PO.Record;
using HyperServer.PO;
using Common.DB;
using NSEC.Util;
using System.IO;

namespace HyperServer.TCPServer.RequestHandler.Reportform
{
    internal static class ReportformModels
    {

        public static List<TimeStat> GetTimeStatInfo(string[] dates)
        {
            List<PO.TimeStat> tss = new List<TimeStat>();
            string tsdata = global::Common.ServerProfile.TSData;
            var terminals = Service.Organization.TerminalPool.GetInstance().GetTerminals();
            // Produces one TimeStat per terminal in the pool, in pool order, even when none of
            // that terminal's files exist.
            foreach (var t in terminals)
            {
                PO.TimeStat ts = new TimeStat();
                ts.uid = t.uid;
                foreach (var d in dates)
                {
                    string file = string.Format("{0}\\static\\data\\workstat\\{1}\\{2}.xml", tsdata, ts.uid, d);
                    if (!IsInWorkStatDir(tsdata, file) || !System.IO.File.Exists(file))
                        continue;
                    var tmp = ParseBasicReport(file);
                    ts.run += tmp.run;
                    ts.idle += tmp.idle;
                    ts.im += tmp.im;
                    ts.web += tmp.web;
                }
                tss.Add(ts);
            }
            return tss;
        }


        public static BasicReport GetBasicReportInfo(string[] uids, string[] dates)
        {
            BasicReport res = new BasicReport();
            // Stays true until a file is found, so a null result tells the caller that no uid and
            // date pair had data, as opposed to data that sums to zero.
            bool notFind = true;
            string tsdata = global::Common.ServerProfile.TSData;
            for (int i = 0; i < uids.Length; i++)
            {
                // Empty entries, such as the last one left by a trailing ';', are skipped.
                if (!string.IsNullOrEmpty(uids[i]))
                {
                    for (int j = 0; j < dates.Length; j++)
                    {
                        if (!string.IsNullOrEmpty(dates[j]))
                        {
                            string file = string.Format("{0}\\static\\data\\workstat\\{1}\\{2}.xml", tsdata, uids[i], dates[j]);
                            if (IsInWorkStatDir(tsdata, file) && System.IO.File.Exists(file))
                            {
                                notFind = false;
                                var tmp = ParseBasicReport(file);
                                // OperatorAdd adds into res and returns it, so the sum grows in
                                // place across all files.
                                res = OperatorAdd(res, tmp);
                            }
                        }
                    }
                }
            }

            if (notFind)
                res = null;
            return res;
        }

        private static bool IsInWorkStatDir(string tsdata, string file)
        {
            try
            {
                // The base and the candidate are both resolved with Path.GetFullPath, which
                // collapses "..", so a uid or date such as "..\x" that leads out of the workstat
                // folder fails the prefix test. The comparison ignores case, and any path that
                // GetFullPath rejects returns false.
                string baseDir = Path.GetFullPath(string.Format("{0}\\static\\data\\workstat\\", tsdata));
                string fullPath = Path.GetFullPath(file);
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        //解析文件并返回basicreport
        private static BasicReport ParseBasicReport(string file)
        {
            // Returned even when loading fails, so an unreadable file contributes zeros, and a
            // failure midway keeps whatever was read up to that point.
            BasicReport tmp = new BasicReport();
            try{
            XmlDocument doc = new XmlDocument();
            doc.Load(file);

            XmlElement ele = doc.SelectSingleNode("WorkStat") as XmlElement;
            if (ele != null)
            {
                XmlElement oseles = ele.SelectSingleNode("OS") as XmlElement;
                if (oseles != null)
                {
                    tmp.run = StringHelper.StringToInt(oseles.GetAttribute("Run"), 0);
                    tmp.idle = StringHelper.StringToInt(oseles.GetAttribute("Idle"), 0);
                    tmp.im = StringHelper.StringToInt(oseles.GetAttribute("IM"), 0);
                    tmp.web = StringHelper.StringToInt(oseles.GetAttribute("Web"), 0);
                }

                XmlElement softeles = ele.SelectSingleNode("Soft") as XmlElement;
                if (softeles != null)
                {
                    //soft
                    foreach (XmlNode item in softeles.ChildNodes)
                    {
                        try
                        {
                            SoftLog sl = new SoftLog();
                            sl.image = item.Attributes["image"].Value;
                            sl.des = string.IsNullOrEmpty(item.Attributes["des"].Value) ? "" : item.Attributes["des"].Value;
                            sl.run = StringHelper.StringToInt(item.Attributes["run"].Value, 0);
                            // Keyed by image, so a repeated image in one file keeps the last item.
                            // An item missing image, des or run throws and is skipped on its own.
                            tmp.soft[sl.image] = sl;
                        }
                        catch { }
                    }
                }

                XmlElement webeles = ele.SelectSingleNode("Web") as XmlElement;
                if (webeles != null)
                {
                    //web
                    foreach (XmlNode item in webeles.ChildNodes)
                    {
                        // Web items have no per-item catch: one missing name or times attribute
                        // ends the web list, and the items read before it stay.
                        WebLog wl = new WebLog();
                        wl.name = string.IsNullOrEmpty(item.Attributes["name"].Value) ? "" : item.Attributes["name"].Value;
                        wl.times = StringHelper.StringToInt(item.Attributes["times"].Value, 0);
                        tmp.webs[wl.name] = wl;
                    }
                }
            }
            }
            catch { }
            return tmp;
        }

        /// <summary>
        /// 运算两个basicreport相加，返回和
        /// 不考虑溢出
        /// </summary>
        /// <param name="report1"></param>
        /// <param name="report2"></param>
        /// <returns>report1与报告2的和</returns>
        public static BasicReport OperatorAdd(BasicReport report1, BasicReport report2)
        {
            // result is report1 itself, not a copy, so the first argument is changed and returned.
            BasicReport result = report1;
            result.run += report2.run;
            result.idle += report2.idle;
            result.im += report2.im;
            result.web += report2.web;
            foreach (System.Collections.DictionaryEntry d in report2.soft)
            {
                string key = d.Key as string;
                SoftLog value = d.Value as SoftLog;
                if (key != null)
                {
                    if (result.soft.ContainsKey(key))
                    {
                        (result.soft[key] as SoftLog).run += value.run;
                    }
                    else
                    {
                        // A new key stores report2's SoftLog object itself, so a later merge into
                        // that key also changes the object held by report2. For example, {a:10}
                        // plus {a:5, b:3} gives a=15, and b points at report2's entry with 3.
                        result.soft[key] = value;
                    }
                }
            }
            foreach (System.Collections.DictionaryEntry d in report2.webs)
            {
                string key = d.Key as string;
                WebLog value = d.Value as WebLog;
                if (key != null)
                {
                    if (result.webs.ContainsKey(key))
                    {
                        (result.webs[key] as WebLog).times += value.times;
                    }
                    else
                    {
                        result.webs[key] = value;
                    }
                }
            }
            return result;
        }

        public static void IMCountStat(System.Collections.Generic.List<global::HyperServer.PO.Record.IMRecord> records)
        {
            List<IMCount> count = new List<IMCount>();
            foreach (var record in records)
            {
                try
                {
                    // Only the day part is kept; a time that DateTime.Parse cannot read throws,
                    // and that record is left out of the counts.
                    string date = Convert.ToDateTime(DateTime.Parse(record.time)).ToString("yyyy-MM-dd");
                    bool alter = false;
                    // Dates in the list are unique, so at most one entry matches: records on days
                    // A, A and B give A=2 and B=1.
                    foreach (IMCount c in count)
                    {
                        if (c.date.Equals(date))
                        {
                            alter = true;
                            c.count++;
                        }
                    }
                    if (!alter)
                    {
                        IMCount tmp = new IMCount();
                        tmp.count = 1;
                        tmp.date = date;
                        count.Add(tmp);
                    }
                }
                catch { }
            }
            // All counts are stored under the uid of the first record, so the list is taken to
            // belong to one terminal and must not be empty.
            ReportformDao.UpdateIMCount(records[0].uid, count);
        }
    }
}
