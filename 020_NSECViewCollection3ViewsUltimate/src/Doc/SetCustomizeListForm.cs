using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core3.policy2Info;

namespace NSEC.View.Collection3.Views.Ultimate.Doc
{
    /// <summary>
    /// The custom program list of setDocControlForm's "other" box: the programs (process names, one
    /// a line) that may not send files out. OK writes the list into info.DocumentInfo.Control.OtherList.
    /// </summary>
    public class SetCustomizeListForm : XtraForm
    {
        private readonly FileInfo _info;
        private readonly MemoEdit meList = new MemoEdit();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public SetCustomizeListForm(FileInfo info)
        {
            _info = info;
            Text = "自定义程序";
            ClientSize = new Size(420, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var lcHint = new LabelControl { Text = "程序进程名，每行一个，如 ftp.exe：", Location = new Point(12, 12) };
            meList.Location = new Point(12, 36);
            meList.Size = new Size(396, 230);
            sbOK.Text = "确定";
            sbOK.Location = new Point(232, 280);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.Location = new Point(322, 280);
            sbCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lcHint, meList, sbOK, sbCancel });
            AcceptButton = sbOK;
            CancelButton = sbCancel;
            meList.Text = string.Join(Environment.NewLine, _info.DocumentInfo.Control.OtherList);
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            _info.DocumentInfo.Control.OtherList = meList.Text
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Where(x => x.Length > 0).Distinct().ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
