/*
 * Nested data holders for a monthly alarm breakdown: an AlarmMonth with a date holds AlarmDept
 * entries, and each of those holds AlarmUser entries with uid, name, ip and alarm_amount.
 */
using System.Collections.Generic;

namespace NSEC.ReportTemplate.Alarm
{
    public class AlarmUser
    {
        public string uid
        {
            get;
            set;
        }

        public string user_name
        {
            get;
            set;
        }

        public string ip
        {
            get;
            set;
        }

        public int alarm_amount
        {
            get;
            set;
        }
    }

    public class AlarmDept
    {
        /// <summary>
        /// The constructor starts au as an empty list so entries can be added at once; the public
        /// setter can still replace it, even with null.
        /// </summary>
        public AlarmDept()
        {
            au = new List<AlarmUser>();
        }

        public List<AlarmUser> au
        {
            get;
            set;
        }

        public string dept
        {
            get;
            set;
        }
    }

    public class AlarmMonth
    {
        public AlarmMonth()
        {
            ed = new List<AlarmDept>();
        }

        public List<AlarmDept> ed
        {
            get;
            set;
        }

        public string date
        {
            get;
            set;
        }
    }
}
