namespace HyperWebServer.Model.Others
{
    /// <summary>An application icon (tbl_app_icon, keyed by Sha256). Upload 0 = not yet sent to the cloud.</summary>
    class AppIconModel
    {
        public string Sha256 { get; set; }
        public string Icon16 { get; set; }
        public string Icon32 { get; set; }
        public int Upload { get; set; }
    }
}
