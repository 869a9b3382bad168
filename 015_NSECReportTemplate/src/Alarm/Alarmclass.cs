/*
 * Plain data holder for one alarm report row with department, IP, user name, alarm count and
 * month, all held as strings, including AlarmTimes.
 */
namespace NSEC.ReportTemplate.Alarm
{
    public class Alarmclass
    {
        public string Dept
        {
            get;
            set;
        }

        public string Ip
        {
            get;
            set;
        }

        public string Uname
        {
            get;
            set;
        }

        public string AlarmTimes
        {
            get;
            set;
        }

        public string Month
        {
            get;
            set;
        }
    }
}
