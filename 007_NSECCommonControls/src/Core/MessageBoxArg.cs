using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using NSEC.Common.Controls.Properties;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Core
{
    public class MessageBoxArg
    {
        static string _okdes;
        static string _canceldes;
        public static XtraMessageBoxArgs GetMessageArgs(string note, string okdes, string canceldes)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs
            {
                Caption = "提示",
                Text = note,
                Icon = ImageChange.FromImage(Resources.button_info_32px),
                Buttons = new DialogResult[] { DialogResult.OK, DialogResult.Cancel }
            };
            _okdes = okdes;
            _canceldes = canceldes;
            args.Showing += Args_Showing;
            return args;
        }


        private static void Args_Showing(object sender, XtraMessageShowingArgs e)
        {
            e.Buttons[DialogResult.OK].Text = _okdes;
            e.Buttons[DialogResult.Cancel].Text = _canceldes;
        }
    }
}
