/*
 * Holds one admin operation log entry. The full constructor sets every field, sets Additional to
 * empty and then passes the finished object to Singleton.GetInstance().adminOperateinfo. The
 * parameterless constructor leaves the strings, including Additional, null.
 */
namespace NSEC.Core2.ReportForm
{
    using System;

    public class AdminOperateLogInfo : ICloneable
    {
        public string Additional;

        public AdminOperateLogInfo()
        {
            this.count = 0;
        }

        public AdminOperateLogInfo(string id, int group, int type, string message, DateTime date)
        {
            this.id = id;
            this.group = group;
            this.type = type;
            this.message = message;
            this.date = date;
            this.count = 0;
            this.Additional = string.Empty;
            Singleton.GetInstance().adminOperateinfo(this);
        }

        public object Clone()
        {
            // MemberwiseClone copies every field by value, and all of them are strings, ints or a
            // DateTime.
            return base.MemberwiseClone();
        }

        public string id { get; set; }

        public int type { get; set; }

        public int group { get; set; }

        public string message { get; set; }

        public DateTime date { get; set; }

        public int count { get; set; }
    }
}
