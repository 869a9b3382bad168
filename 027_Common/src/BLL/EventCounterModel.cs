namespace Common.BLL
{
    /// <summary>A counter of one event key in one time bucket (tbl_event_counter).</summary>
    public class EventCounterModel
    {
        /// <summary>"yyyy-MM-dd HH:mm:ss"</summary>
        public string Date { get; set; }

        public string Key { get; set; }

        public int Value { get; set; }
    }
}
