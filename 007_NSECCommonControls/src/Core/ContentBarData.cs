using DevExpress.Utils.Svg;

namespace NSEC.Common.Controls.Core
{
    public class ContentBarData
    {
        public string id { get; set; }
        public string caption { get; set; }
        public int group { get; set; }
        public SvgImage svgnormal { get; set; }
        public SvgImage svgpress { get; set; }
    }
}
