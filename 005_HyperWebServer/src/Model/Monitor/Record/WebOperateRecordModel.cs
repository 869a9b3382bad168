/*
 * One web page visit with its title, URL, domain, start and end times as strings, mouse and
 * keyboard click counts, a long Secs value and an integer Upload flag.
 */
namespace HyperWebServer.Model.Monitor.Record
{
    class WebOperateRecordModel
    {
        public int DbId { get; set; }
        public string Cid { get; set; }
        public string Uid { get; set; }
        public string Sid { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string Domain { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public int MouseClick { get; set; }
        public int KeyboardClick { get; set; }
        public long Secs { get; set; }
        public int Upload { get; set; }
    }
}
