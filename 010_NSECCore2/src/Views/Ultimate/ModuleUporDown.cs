using NSEC.Core.Models.Enum;

namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// Day-over-day change for display; the default is 0% and up.
    /// </summary>
    public class ModuleUporDown
    {
        public ModuleUporDown()
        {
            Percent = 0;
            Arrow = PictureArrow.UP;
            Des = string.Format("较昨日同期增长 {0}%", "0");
        }

        public double Percent { get; set; }

        public PictureArrow Arrow { get; set; }

        public string Des { get; set; }
    }
}
