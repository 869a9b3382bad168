namespace HyperWebServer.Model.Global.stat
{
    /// <summary>
    /// A per-day counter for one named event key.
    /// </summary>
    class EventCounterModel
    {
        /// <summary>
        /// 日期
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 次数
        /// </summary>
        public int Value { get { return eventvalue; }set{ eventvalue = value; } }
        /// <summary>
        /// The backing field starts at 0, so a new counter counts from zero before any increment.
        /// </summary>
        private int eventvalue = 0;

    }
}
