namespace HyperWebServer.Model.Terminal
{
    /// <summary>One terminal, a row of tbl_computer keyed by Uid.</summary>
    class ComputerModel
    {
        public string Uid { get; set; }
        public string CpuModel { get; set; }
        public int Mark { get; set; }
        public string Ip { get; set; }
        public string MemorySize { get; set; }
        public string OsName { get; set; }
        public string PcName { get; set; }
        public string UserName { get; set; }
        public string Version { get; set; }
        public string Dept { get; set; }
        public string Additional { get; set; }
    }
}
