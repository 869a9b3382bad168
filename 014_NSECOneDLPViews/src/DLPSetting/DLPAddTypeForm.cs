using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Backup;
using NSEC.Core.Models.DLP.Dao;

namespace NSEC.OneDLP.Views.DLPSetting
{
    /// <summary>
    /// Adds or edits one file type (Doc: a suffix such as *.doc) or one excluded path (Path). OK
    /// writes type and mark into the item itself.
    /// </summary>
    public class DLPAddTypeForm : XtraForm
    {
        private readonly DLPFileTypeInfo _info;
        private readonly TextEdit teType = new TextEdit();
        private readonly TextEdit teMark = new TextEdit();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public DLPAddTypeForm(DLPFileTypeInfo info, DisplayTextInfo display)
        {
            _info = info;
            bool path = display == DisplayTextInfo.Path;
            this.Text = path ? "排除路径" : "文件类型";
            this.Font = new Font("微软雅黑", 9F);
            this.ClientSize = new Size(380, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(new LabelControl { Text = path ? "路径：" : "类型：", Location = new Point(20, 24), AutoSize = true });
            this.Controls.Add(new LabelControl { Text = "描述：", Location = new Point(20, 62), AutoSize = true });
            teType.Location = new Point(80, 20);
            teType.Size = new Size(270, 24);
            teType.Text = info.type;
            teMark.Location = new Point(80, 58);
            teMark.Size = new Size(270, 24);
            teMark.Text = info.mark;
            sbOK.Text = "确定";
            sbOK.Location = new Point(190, 105);
            sbOK.Size = new Size(75, 26);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(275, 105);
            sbCancel.Size = new Size(75, 26);
            this.Controls.AddRange(new Control[] { teType, teMark, sbOK, sbCancel });
            this.AcceptButton = sbOK;
            this.CancelButton = sbCancel;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teType.Text.Trim()))
            {
                teType.Focus();
                return;
            }
            _info.type = teType.Text.Trim();
            _info.mark = teMark.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
