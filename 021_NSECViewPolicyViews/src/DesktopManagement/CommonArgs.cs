using System;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    /// <summary>
    /// Four strings handed from a dialog to its caller (AppLibAddForm: category, name, type, signature).
    /// </summary>
    public class CommonArgs : EventArgs
    {
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public string Value4 { get; set; }
    }
}
