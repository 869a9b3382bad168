using NSEC.Common.Models.Common.Global;

namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// Alert with department, name and IP added for the main view.
    /// </summary>
    public class MainAlertInfo: AlertInfo
    {
        public string  Dept { get; set; }
        public string  Name { get; set; }
        public string  Ip { get; set; }
    }
}
