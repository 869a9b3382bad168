/*
 * Data holders for quarterly alarm figures: aQuarterly pairs a dept and a dates string with an
 * amount3 total, and aQuarterlyList pairs a list of aUser rows with its own amount3.
 */
using System.Collections.Generic;

namespace NSEC.ReportTemplate.Alarm
{
    public class aQuarterly
    {
        public string dept
        {
            get;
            set;
        }

        public string dates
        {
            get;
            set;
        }

        public int amount3
        {
            get;
            set;
        }
    }

    public class aQuarterlyList
    {
        public aQuarterlyList()
        {
            la = new List<aUser>();
        }

        public List<aUser> la
        {
            get;
            set;
        }

        public int amount3
        {
            get;
            set;
        }
    }
}
