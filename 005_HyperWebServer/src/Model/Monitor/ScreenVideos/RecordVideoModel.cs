namespace HyperWebServer.Model.Monitor.ScreenVideos
{
    /// <summary>
    /// One screen video of a terminal (tbl_record_screenvideo). Custompath, when set, is the full path
    /// of the file; otherwise it lies at TSData\static\data\screenvideo\{Uid}\{File}.
    /// </summary>
    class RecordVideoModel
    {
        public int DbId { get; set; }
        public string Uid { get; set; }
        public string File { get; set; }
        public string Custompath { get; set; }
        public string Time { get; set; }
    }
}
