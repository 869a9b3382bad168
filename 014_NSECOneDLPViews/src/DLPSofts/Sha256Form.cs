using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.OneDLP.Views.DLPSofts
{
    /// <summary>
    /// Edits the SHA256 list of a rule, one hash per line; OK raises Sha256Event with the lines.
    /// </summary>
    public class Sha256Form : XtraForm
    {
        public delegate void Sha256EventHandler(List<string> datas);

        public event Sha256EventHandler Sha256Event;

        private readonly MemoEdit meSha256 = new MemoEdit();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public Sha256Form(List<string> datas)
        {
            this.Text = "SHA256";
            this.Font = new Font("微软雅黑", 9F);
            this.ClientSize = new Size(520, 320);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            meSha256.Location = new Point(12, 12);
            meSha256.Size = new Size(496, 250);
            meSha256.Lines = datas.ToArray();
            sbOK.Text = "确定";
            sbOK.DialogResult = DialogResult.OK;
            sbOK.Location = new Point(348, 278);
            sbOK.Size = new Size(75, 26);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(433, 278);
            sbCancel.Size = new Size(75, 26);
            this.Controls.AddRange(new Control[] { meSha256, sbOK, sbCancel });
            this.CancelButton = sbCancel;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            Sha256Event?.Invoke(meSha256.Lines.Select(s => s.Trim()).Where(s => s.Length > 0).ToList());
        }
    }
}
