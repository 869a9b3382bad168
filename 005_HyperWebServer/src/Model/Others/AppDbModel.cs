namespace HyperWebServer.Model.Others
{
    /// <summary>An application file's properties (tbl_app_db). Upload 0 = not yet sent to the cloud.</summary>
    class AppDbModel
    {
        public string Sha256 { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string Company { get; set; }
        public string Description { get; set; }
        public string FileVersion { get; set; }
        public string ProductVersion { get; set; }
        public int Signed { get; set; }
        public int Upload { get; set; }
    }
}
