using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Common;
using NSEC.View.Collection.CommonControl;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    /// <summary>
    /// Adds or edits one QQ/WeChat account entry in place (account and remark; the caller sets
    /// accountType). OK only with an account.
    /// </summary>
    public class ChatAccountSettingForm : XtraForm
    {
        private readonly CommonDetailData _data;
        private readonly TextBox teAccount = new TextBox();
        private readonly TextBox teMark = new TextBox();
        private readonly Label lbNote = new Label();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public ChatAccountSettingForm(CommonDetailData data, bool editable)
        {
            _data = data;
            Text = data.accountType == "1" ? "微信账号" : "QQ账号";
            Size = new System.Drawing.Size(360, 190);
            StartPosition = FormStartPosition.CenterParent;
            teAccount.Text = data.account;
            teAccount.ReadOnly = !editable;
            teMark.Text = data.mark;
            FieldFormLayout.Lay(this, lbNote, sbOK, sbCancel, sbOK_Click, Tuple.Create("账号", (Control)teAccount), Tuple.Create("备注", (Control)teMark));
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teAccount.Text.Trim()))
            {
                lbNote.Text = "账号不能为空";
                return;
            }
            _data.account = teAccount.Text.Trim();
            _data.mark = teMark.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
