using System.Xml.Serialization;
using System;

namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// One chart point. The constructors that take a type store its display name from
    /// CommonData.GetDES, not the raw key.
    /// </summary>
    public class ChartControlInfo
    {
        public ChartControlInfo()
        { }

        public ChartControlInfo(object argumentData, string series, int value)
        {
            ArgumentData = argumentData;
            Series = series;
            Value = value;
        }
        public ChartControlInfo(object argumentData, int value)
        {
            ArgumentData = argumentData;
            Value = value;
        }
        public ChartControlInfo(object argumentData, string series, int value, string type)
        {
            ArgumentData = argumentData;
            Series = series;
            Value = value;
            Type = CommonData.GetDES(type);
        }
        public ChartControlInfo(object argumentData, int value, string type, int hour)
        {
            ArgumentData = argumentData;
            Value = value;
            Type = CommonData.GetDES(type);
            Hour = hour;
        }
        /// <summary>
        /// XY轴
        /// </summary>
        public object ArgumentData { get; set; }

        public string Series { get; set; }
        /// <summary>
        /// 总数；
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 文件类型名称
        /// </summary>

        public string Type { get; set; }

        public int Hour { get; set; }
    }
}
