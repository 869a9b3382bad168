/*
 * Builds software run-time reports from tbl_stat_software. GetDiskRecordInfos returns one row per
 * table row for the chosen window, attaching terminal details from TerminalPool, applying the
 * caller's department filter and formatting the run time with ConvertTime. Getdata can then merge
 * those rows per program (des plus image), summing run time and counting rows, and GetRate fills
 * each row's Rate as its share of total run time. ConvertTime renders a number of seconds as an
 * hh:mm:ss string and is used both by the reader and by Getdata.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NSEC.Core2.Views.ReportForm
{
    public class SoftFlowinfo
    {

        public String uid { get; set; }
        public string Uname { get; set; }
        public string Dept { get; set; }
        public string IP { get; set; }
        public string image { get; set; }
        public string des { get; set; }
        public double run { get; set; }
        /// <summary>
        /// sun holds run as formatted by ConvertTime, so the two are set together.
        /// </summary>
        public string sun { get; set; }
        public DateTime date { get; set; }
        public Double Rate { get; set; }
        public Double rateport { get; set; }
        /// <summary>
        /// usercount is filled only by Getdata, as the number of rows merged into a program.
        /// </summary>
        public int usercount { get; set; }


        /// <summary>
        /// date is a window code: 0 today, 1 the last three days, 2 the last seven days, 3 the last
        /// month, 4 the previous calendar month, 5 the para.Timestart..para.Timeend range,
        /// optionally limited to para.Uids. Unlike the print and domain reports, the query has no
        /// GROUP BY and rows with zero run time are kept.
        /// </summary>
        public static List<SoftFlowinfo> GetDiskRecordInfos(int date, OperBackgroundPara para)
        {
            List<SoftFlowinfo> list = new List<SoftFlowinfo>();
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append("select uid,image,des,run,date from tbl_stat_software  WHERE");
            switch (date)
            {
                case 0:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
                    builder.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5:
                    {
                        if (para.Uids != null && para.Uids.Count > 0)
                        {
                            // For uids ["a","b"] the clause becomes " uid IN ( @UserID0,@UserID1
                            // )", followed by the AND and the date range, with one bound parameter
                            // per uid.
                            builder.Append(" uid IN ( ");
                            for (int j = 0; j < para.Uids.Count; j++)
                            {
                                builder.Append((j == para.Uids.Count - 1) ? string.Format("@UserID{0} )", j) : string.Format("@UserID{0},", j));
                                cmd.Parameters.AddWithValue("@UserID" + j, para.Uids[j]);


                            }
                            builder.Append(" AND ");
                        }
                        builder.Append(" date >= @start AND date <= @end");
                        cmd.Parameters.AddWithValue("@start", para.Timestart);
                        cmd.Parameters.AddWithValue("@end", para.Timeend);
                        break;

                    }
            }

            MySqlConnection odbcConnection = DBCPool.GetInstance().CreateConnection(DB_Type.NObj);
            try
            {


                cmd.CommandText = builder.ToString();
                cmd.Connection = odbcConnection;
                // Closing the reader also closes the connection; the finally block then returns it
                // to DBCPool.
                using (MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // An exception on one row, such as a date value Convert.ToDateTime cannot
                        // parse, skips just that row.
                        try
                        {
                            Terminal termInfo = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (termInfo != null)
                            {
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                    !AppProfile.Token.Orgs.Contains(termInfo.deptID))
                                {
                                    // Rows for uids unknown to TerminalPool, or outside a
                                    // non-super-admin's non-empty Orgs list, are not listed.
                                    continue;
                                }
                                SoftFlowinfo printinfo = new SoftFlowinfo();


                                printinfo.uid = termInfo.uid;
                                printinfo.Uname = termInfo.userName;
                                printinfo.Dept = termInfo.deptName;
                                printinfo.IP = termInfo.ip;
                                printinfo.image = CommonUtil.GetNullDbValue(reader["image"]);
                                printinfo.des = CommonUtil.GetNullDbValue(reader["des"]);
                                printinfo.run = CommonUtil.GetDbZero(reader["run"]);
                                printinfo.date = Convert.ToDateTime(reader["date"]);
                                String str = SoftFlowinfo.ConvertTime(printinfo.run);
                                printinfo.sun = str;
                                list.Add(printinfo);

                            }
                        }
                        catch { }
                    }

                    reader.Close();
                }
            }
            catch
            {

            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(odbcConnection);
            }

            return list;

        }

        public static List<SoftFlowinfo> Getdata(List<SoftFlowinfo> data)
        {

            // Keying on the pair keeps the same description with different image values in
            // separate rows. For two rows of 100 and 200 seconds under one key, run is 300, sun is
            // "00:05:00" and usercount is 2; uid, terminal fields, date and Rate are not copied.
            data = data.GroupBy(x => new { x.des, x.image }).Select(detail =>
            new SoftFlowinfo
            {
                image = detail.Key.image,
                des = detail.Key.des,
                run = detail.Sum(item => item.run),
                sun = SoftFlowinfo.ConvertTime(detail.Sum(item => item.run)),
                usercount = detail.Count()
            }).ToList();

            return data;
        }




        /// <summary>
        /// Rate is run divided by the list's total run, rounded to two decimals and then scaled to
        /// a whole percentage, e.g. 100 of 300 seconds gives 0.33*100=33. Rows change in place and
        /// the same list is returned.
        /// </summary>
        public static List<SoftFlowinfo> GetRate(List<SoftFlowinfo> data)
        {
            Double sum = 0;
            foreach (SoftFlowinfo model in data)
            {
                sum += model.run;
            }

            foreach (SoftFlowinfo model in data)
            {
                model.Rate = Math.Round(model.run / sum, 2) * 100;
            }
            return data;

        }

        /// <summary>
        /// Treats time as seconds and drops the fraction through the int cast, which applies to
        /// time before each division. 3725 gives h=1, m=2, s=5 and "01:02:05". Each part is
        /// zero-padded to two digits, but hours of 100 or more print in full, e.g. 360000 gives
        /// "100:00:00".
        /// </summary>
        public static String ConvertTime(Double time)
        {
            String str = "";
            int h = (int)time / 3600;
            // The remainder by 3600 leaves the seconds past whole hours, and dividing by 60 turns
            // them into minutes.
            int m = (int)time % 3600 / 60;
            int s = (int)time % 60;

            if (h < 10)
            {
                str = str + "0" + h;
            }
            else { str = str + h; }
            str += ":";

            if (m < 10)
            {

                str = str + "0" + m;
            }
            else { str = str + m; }
            str += ":";
            if (s < 10)
            {
                str = str + "0" + s;
            }
            else { str = str + s; }

            return str;

        }
    }
}
