/*
 * A DevExpress calendar control that differs from its base only by clearing the Selectable style
 * when constructed.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;


namespace NSEC.View.Collection.CommonControl
{
    public class SelfCaleControl : CalendarControl
    {
        public SelfCaleControl()
        {
   
            // With Selectable cleared, Windows Forms treats this control as unable to receive
            // focus.
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
