using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using NSEC.Common.Controls.Core;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Content
{
    public class UserView : XtraUserControl
    {
        public virtual void HideModule()
        { }

        public virtual void LoadLayout(object obj)
        {

        }
    }
}
