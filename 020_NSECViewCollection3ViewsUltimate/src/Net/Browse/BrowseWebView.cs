using NSEC.Core2.Views.Ultimate;

namespace NSEC.View.Collection3.Views.Ultimate.Net.Browse
{
    /// <summary>Page "1" of NetCtrlView (浏览网站): web browsing.</summary>
    public class BrowseWebView : NetItemView
    {
        public BrowseWebView() : base("记录浏览的网站", "禁止访问以下网站", "网址（每行一个，如 *.example.com）：") { }
        protected override NetCtrlItem Part(NetInfo info) { return info.Browse; }
    }
}
