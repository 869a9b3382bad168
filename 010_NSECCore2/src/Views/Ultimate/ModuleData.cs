using NSEC.Core.Models.Enum;
using NSEC.Core.Models.Common;
using NSEC.Core.Services;
using System;
using System.Collections.Generic;

namespace NSEC.Core2.Views.Ultimate
{
    public class ModuleData
    {
        static string up = "较昨日同期增长 {0}";
        static string down = "较昨日同期下降 {0}";
        /// <summary>
        /// Compares the count for the current period with the previous one. Equal counts give 0%
        /// flat. When exactly one count is zero, the result is 100% and returns early. Otherwise
        /// the change is relative to last, for example 15 against 10 gives 50 %. With question set,
        /// the trend is always QUESTION.
        /// </summary>
        public static ModuleCountInfo GetModuleCount(string module, bool question = false)
        {
            
            ModuleCountInfo count = new ModuleCountInfo();
            count.current = GlobalState.GetInstance().GetEventCount(module, true);
            count.last = GlobalState.GetInstance().GetEventCount(module, false);


            if ((count.last == 0 && count.current == 0) || count.last == count.current)
            {
                count.percent = "0 %";
                count.trend = MonitorTrend.FLAT;
                count.arrow = PictureArrow.DOWN;
                count.des = string.Format(down, count.percent);
            }
            else
            {
                if (count.last == 0)
                {
                    count.percent = "100 %";
                    count.trend = question ? MonitorTrend.QUESTION : MonitorTrend.UP;
                    count.arrow = PictureArrow.UP;
                    count.des = string.Format(up, count.percent);
                    return count;
                    
                }
                if (count.current == 0)
                {
                    count.percent = "100 %";
                    count.trend = question ? MonitorTrend.QUESTION : MonitorTrend.DOWN;
                    count.arrow = PictureArrow.DOWN;
                    count.des = string.Format(down, count.percent);
                    return count;
                }
                if (count.current > count.last)
                {
                    count.percent = string.Format("{0} %", Math.Round((double)(count.current - count.last) / count.last * 100, 4));
                    count.trend = MonitorTrend.UP;
                    count.arrow = PictureArrow.UP;
                    count.des = string.Format(up, count.percent);
                }
                else if (count.current < count.last)
                {
                    count.percent = string.Format("{0} %", Math.Round((double)(count.last - count.current) / count.last * 100, 4));
                    count.trend = MonitorTrend.DOWN;
                    count.arrow = PictureArrow.DOWN;
                    count.des = string.Format(down, count.percent);
                }
            }
            if (question)
            {
                count.trend = MonitorTrend.QUESTION;
            }
            return count;
        }

        /// <summary>
        /// Without bounds the result is hours 0 to 23. With bounds it runs from min-1 to max, for
        /// example (3,5) gives 2,3,4,5.
        /// </summary>
        public static List<int>GetAllDayHour(int min = 0, int max = 0)
        {
            List<int> result = new List<int>();
            int index = 0;
            if (min == 0 && max == 0)
            {
                for (index = 0; index <= 23; index++)
                {
                    if (index == 0)
                    {
                        result.Add(0);
                    }
                    else
                    {
                        result.Add(index);
                    }
                }
            }
            else
            {
                index = min-1;
                for (; index <= max && index >= min-1; index++)
                {
                    if (index == 0)
                    {
                        result.Add(0);
                    }
                    else
                    {
                        result.Add(index);
                    }
                }
            }
            return result;
        }

        private static string GetDes(string key)
        {
            string des = "";
            switch (key)
            {
                case "Web":
                    des = "浏览网站";
                    break;
                case "IM":
                    des = "即时通讯";
                    break;
                case "Mail":
                    des = "电子邮件";
                    break;
            }
            return des;
        }
    }

    public class ModuleCountInfo
    {
        public int current;
        public int last;
        public string percent;
        public MonitorTrend trend = MonitorTrend.FLAT;
        public PictureArrow arrow = PictureArrow.DOWN;
        public string des = "";
    }
}
