using NSEC.Controls.Views.CommonView;

namespace NSEC.Controls
{
    /// <summary>
    /// The ribbon button last let through by ContentModel.RibbonButonClicked.
    /// </summary>
    public class CurrentBarButtonItem
    {
        private static readonly CurrentBarButtonItem instance = new CurrentBarButtonItem();
        public static string id = "";
        public static string text = "";

        public static CurrentBarButtonItem GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The policy number of the current button, from the Policy attribute of its entry in
        /// layout.xml; 0 when the button has none.
        /// </summary>
        public int GetPolicy()
        {
            var layout = id == null ? null : UILayout.GetInstance().RibbonTable[id] as RibbonButtonLayout;
            return layout == null ? 0 : layout.Policy;
        }
    }
}
