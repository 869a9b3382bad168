namespace UX.Model.App
{
    /// <summary>An application icon (tbl_app_icon, keyed by Sha256). Upload 1 = sent to the cloud.</summary>
    public class AppIconModel
    {
        public string Sha256 { get; set; }
        public string Icon16 { get; set; }
        public string Icon32 { get; set; }
        public int Upload { get; set; }
    }
}
