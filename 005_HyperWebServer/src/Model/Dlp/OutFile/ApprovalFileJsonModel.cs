/*
 * An approval request: a TransGUID, reason, Tel and time, plus an array of Transfilectrl entries,
 * each giving one file's id, name, int size and modification time.
 */
namespace HyperWebServer.Model.Dlp.OutFile
{
    class ApprovalFileJsonModel
    {
        public string TransGUID { get; set; }
        public string Reason { get; set; }
        public string Tel { get; set; }
        public string Time { get; set; }
        public Transfilectrl[] TransFileCtrl { get; set; }
    }

    public class Transfilectrl
    {
        public string file { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public int size { get; set; }
        public string modify_time { get; set; }
    }
}
