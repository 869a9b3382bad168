namespace HyperWebServer.Model.Terminal
{
    /// <summary>A terminal's session, a row of tbl_client_session keyed by Uid.</summary>
    class ClientSessionModel
    {
        public string Uid { get; set; }
        public string Wid { get; set; }
        public int Mark { get; set; }
        public string Ip { get; set; }
        public int Status { get; set; }
        public string ActivityTime { get; set; }
    }
}
