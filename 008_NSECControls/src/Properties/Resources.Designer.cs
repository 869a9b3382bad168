namespace NSEC.Controls.Properties
{
    /// <summary>
    /// The images of the empty-state pages (BackImageView); Resources.resx holds blank placeholders.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("NSEC.Controls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap prompt => (global::System.Drawing.Bitmap)ResourceManager.GetObject("prompt", Culture);
        internal static global::System.Drawing.Bitmap noData => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noData", Culture);
        internal static global::System.Drawing.Bitmap noPolicy => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noPolicy", Culture);
        internal static global::System.Drawing.Bitmap dbclickviewinfo => (global::System.Drawing.Bitmap)ResourceManager.GetObject("dbclickviewinfo", Culture);
        internal static global::System.Drawing.Bitmap noIMData => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noIMData", Culture);
        internal static global::System.Drawing.Bitmap noRecData => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noRecData", Culture);
        internal static global::System.Drawing.Bitmap noRegUDisk => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noRegUDisk", Culture);
        internal static global::System.Drawing.Bitmap noNotice => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noNotice", Culture);
        internal static global::System.Drawing.Bitmap viewOnline => (global::System.Drawing.Bitmap)ResourceManager.GetObject("viewOnline", Culture);
        internal static global::System.Drawing.Bitmap noShared => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noShared", Culture);
        internal static global::System.Drawing.Bitmap noStat => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noStat", Culture);
        internal static global::System.Drawing.Bitmap empty => (global::System.Drawing.Bitmap)ResourceManager.GetObject("empty", Culture);
        internal static global::System.Drawing.Bitmap noDLTask => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noDLTask", Culture);
        internal static global::System.Drawing.Bitmap noDeApp => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noDeApp", Culture);
        internal static global::System.Drawing.Bitmap noDESRules => (global::System.Drawing.Bitmap)ResourceManager.GetObject("noDESRules", Culture);
        internal static global::System.Drawing.Bitmap no_device => (global::System.Drawing.Bitmap)ResourceManager.GetObject("no_device", Culture);
    }
}
