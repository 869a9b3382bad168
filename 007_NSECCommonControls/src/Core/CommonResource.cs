using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Core
{
    public class CommonResource
    {
        public static void SetResource(DevExpress.XtraEditors.XtraForm form)
        {
            foreach (Control control in form.Controls)
            {
                SetChildResource(control);
            }
        }

        private static void SetChildResource(Control control)
        {
            SetLanguage(control);

            foreach (Control child in control.Controls)
            {
                SetChildResource(child);
            }
        }

        private static void SetLanguage(Control control)
        {
            string name = control.GetType().ToString();
            if (name == "DevExpress.XtraEditors.LabelControl")
            {
            }
        }
    }
}
