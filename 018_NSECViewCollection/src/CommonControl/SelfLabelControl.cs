/*
 * A DevExpress label that cannot take focus, shows a hand cursor, and turns light grey while the
 * pointer is over it, then white when the pointer leaves; the ismove flag limits the colour change
 * to once per hover.
 */
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace NSEC.View.Collection.CommonControl
{
    /// <summary>
    /// My label control to implement setstyle Selectable, false
    /// </summary>
    public class SelfLabelControl : LabelControl
    {
        /// <summary>
        /// True from the first mouse move until the pointer leaves.
        /// </summary>
        bool ismove;
        public SelfLabelControl()
            : base()
        {
            SetStyle(ControlStyles.Selectable, false);
            this.Cursor = DXCursors.GetCursor(System.Windows.Forms.Cursors.Hand);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!ismove)
            {
                ismove = true;
                this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            }
            base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            if (ismove)
            {
                ismove = false;
                // Sets white, not whatever colour the label had before hovering.
                this.BackColor = System.Drawing.Color.White;
            }
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
