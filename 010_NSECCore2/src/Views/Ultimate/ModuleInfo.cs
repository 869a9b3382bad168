using System;
using System.Collections.Generic;

namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// Figures for one dashboard module: the current and previous counts, the trend, and chart
    /// rows.
    /// </summary>
    public class ModuleInfo
    {
        private string _key = "";
        public ModuleInfo()
        {
            Current = 0;
            Last = 0;
        }


        public ModuleUporDown UpDown = new ModuleUporDown();


        public List<ChartControlInfo> CurrentInfo = new List<ChartControlInfo>();


        public DateTime Time { get; set; }

        public string Key
        {
            get { return _key; }
            // Setting Key also sets Type to its display name, so Type should not be set
            // separately.
            set { _key = value; Type = CommonData.GetDES(value); }
        }


        public int Current { get; set; }
        public int Last { get; set; }


        public string Type { get; set; }
    }
}
