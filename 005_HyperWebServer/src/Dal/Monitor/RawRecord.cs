namespace HyperWebServer.Dal.Monitor
{
    /// <summary>
    /// One terminal record as cached in the SQLite "record" table (RecordCached). Id is the SQLite
    /// row id; Type is a Record.RecordType value; EncodeData is the record itself, Base64 of its
    /// UTF-8 JSON.
    /// </summary>
    class RawRecord
    {
        public int Id { get; set; }
        public int Type { get; set; }
        public string Cid { get; set; }
        public string Uid { get; set; }
        public string EncodeData { get; set; }
        public string Time { get; set; }
        public string File { get; set; }
    }
}
