using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Controls.Views.CommonView;
using NSEC.Core;
using NSEC.Core.Models.Others;

namespace NSEC.Console
{
    /// <summary>
    /// Administrator login; closes with OK once the server has accepted the name and password.
    /// </summary>
    public class LogonForm : BaseForm
    {
        private readonly TextEdit teName = new TextEdit();
        private readonly TextEdit tePassword = new TextEdit();
        private readonly LabelControl lcError = new LabelControl();
        private readonly SimpleButton sbLogon = new SimpleButton();

        public LogonForm()
        {
            Text = "登录 - " + AppProfile.ServIP;
            ClientSize = new Size(340, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(new LabelControl { Text = "用户名", Location = new Point(24, 27), AutoSize = true });
            Controls.Add(new LabelControl { Text = "密码", Location = new Point(24, 62), AutoSize = true });
            teName.SetBounds(90, 24, 220, 24);
            teName.Text = LocalConfig.GetInstance().LogonUserName;
            tePassword.SetBounds(90, 59, 220, 24);
            tePassword.Properties.PasswordChar = '*';
            lcError.SetBounds(24, 96, 290, 20);
            lcError.ForeColor = Color.Red;
            sbLogon.Text = "登录";
            sbLogon.SetBounds(230, 124, 80, 30);
            sbLogon.Click += sbLogon_Click;
            Controls.AddRange(new Control[] { teName, tePassword, lcError, sbLogon });
            AcceptButton = sbLogon;
        }

        private void sbLogon_Click(object sender, EventArgs e)
        {
            if (Program.SignIn(teName.Text, tePassword.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            lcError.Text = "用户名或密码错误，或服务器无法连接";
            tePassword.Text = "";
        }
    }
}
