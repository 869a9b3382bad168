using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core2.Views.PolicySetting;
using NSEC.View.Collection.CommonControl;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    /// <summary>
    /// Adds or edits one whitelist rule in place: its type (1 to 4, named by
    /// AppWhiteData.GetTypeValue), content and description. OK only with a content.
    /// </summary>
    public class AppWhiteForm : XtraForm
    {
        private readonly WhiteItemInfo _item;
        private readonly ComboBox cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox teContent = new TextBox();
        private readonly TextBox teDes = new TextBox();
        private readonly Label lbNote = new Label();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public AppWhiteForm(WhiteItemInfo item)
        {
            _item = item;
            Text = "白名单";
            Size = new System.Drawing.Size(360, 220);
            StartPosition = FormStartPosition.CenterParent;
            for (int i = 1; i <= 4; i++)
            {
                cbType.Items.Add(AppWhiteData.GetTypeValue(i) ?? i.ToString());
            }
            cbType.SelectedIndex = item.typeid >= 1 && item.typeid <= 4 ? item.typeid - 1 : 0;
            teContent.Text = item.content;
            teDes.Text = item.des;
            FieldFormLayout.Lay(this, lbNote, sbOK, sbCancel, sbOK_Click, Tuple.Create("类型", (Control)cbType), Tuple.Create("内容", (Control)teContent), Tuple.Create("描述", (Control)teDes));
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teContent.Text.Trim()))
            {
                lbNote.Text = "白名单内容不能为空";
                return;
            }
            _item.typeid = cbType.SelectedIndex + 1;
            _item.type = AppWhiteData.GetTypeValue(_item.typeid);
            _item.content = teContent.Text.Trim();
            _item.des = teDes.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
