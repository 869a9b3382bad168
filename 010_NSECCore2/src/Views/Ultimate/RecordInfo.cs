namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// One raw count for a key at an integer time slot.
    /// </summary>
    public class RecordInfo
    {
        public RecordInfo()
        {
            
        }
        public RecordInfo(int time, string key, int value)
        {
            Time = time;
            Key = key;
            Value = value;
        }
        public int Time { get; set; }

        public string Key { get; set; }
        
        public int Value { get; set; }
        
    }
}
