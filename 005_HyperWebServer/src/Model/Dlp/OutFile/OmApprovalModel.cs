/*
 * Holds one stored approval record of a terminal: reason, file count, Tel, application time, an
 * integer state, the result text and extra data.
 */
namespace HyperWebServer.Model.Dlp.OutFile
{
    class OmApprovalModel
    {
        public string Id { get; set; }
        public string Uid { get; set; }
        public string ApplicationReason { get; set; }
        public int FileCount { get; set; }
        public string Tel { get; set; }
        public string ApplicationTime { get; set; }
        public int State { get; set; }
        public string Result { get; set; }
        public string Additional { get; set; }
    }
}
