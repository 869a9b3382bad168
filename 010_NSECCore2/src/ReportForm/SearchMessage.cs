/*
 * Event arguments for an online/offline report search, holding a state selector and a time range,
 * all kept as strings.
 */
using System;

namespace NSEC.Core2.ReportForm
{
    public class SearchMessage:EventArgs
    {
        /// <summary>
        /// Values are stored unchecked; getReport compares SelectTime with "1" and "0" and binds
        /// the two dates straight into query parameters.
        /// </summary>
        public SearchMessage(string selectTime,string start,string end)
        {
            this.SelectTime = selectTime;
            this.StartDate = start;
            this.EndDate = end;
        }

        /// <summary>
        /// 选择条件 1-在线 0-离线
        /// </summary>
        public string SelectTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 截至时间
        /// </summary>
        public string EndDate { get; set; }
    }
}
