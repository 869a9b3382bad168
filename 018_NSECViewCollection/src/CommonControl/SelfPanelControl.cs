using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.View.Collection.CommonControl
{
    /// <summary>
    /// My panel control to implement setstyle Selectable, false
    /// </summary>
    public class SelfPanelControl : PanelControl
    {
        public SelfPanelControl()
        {
            // Clicks and the Tab key never give this panel keyboard focus, so focus stays on its
            // child controls.
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
