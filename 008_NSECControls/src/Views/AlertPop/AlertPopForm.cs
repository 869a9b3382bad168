using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.DLP;
using NSEC.Core.Models.Others;

namespace NSEC.Controls.Views
{
    /// <summary>
    /// The console's reminder popup at the bottom right of the screen. Each PopAlertMessage asks
    /// for pending decryption requests and shows the next queued reminder (Popups) for a few
    /// seconds; clicking it raises AlertClickEvent.
    /// </summary>
    public class AlertPopForm : XtraForm
    {
        public delegate void AlertClickEventHandler();
        public event AlertClickEventHandler AlertClickEvent;

        private readonly LabelControl lcTitle = new LabelControl();
        private readonly LabelControl lcContent = new LabelControl();
        private readonly Timer hideTimer = new Timer { Interval = 5000 };

        public AlertPopForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 110);
            BackColor = Color.White;
            lcTitle.Appearance.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            lcTitle.Dock = DockStyle.Top;
            lcTitle.Height = 28;
            lcContent.Appearance.Font = new Font("微软雅黑", 9F);
            lcContent.Dock = DockStyle.Fill;
            Controls.Add(lcContent);
            Controls.Add(lcTitle);
            foreach (Control c in new Control[] { this, lcTitle, lcContent })
            {
                c.Cursor = Cursors.Hand;
                c.Click += OnAlertClick;
            }
            hideTimer.Tick += (s, e) => { hideTimer.Stop(); Hide(); };
        }

        /// <summary>
        /// Shows the next reminder over owner unless one is showing.
        /// </summary>
        public void PopAlertMessage(Form owner)
        {
            if (Visible)
            {
                return;
            }
            // The check runs in the background; what it queues shows on a later call.
            DLPMessage.GetBitDeapp();
            var info = Popups.GetInstance().GetPopups();
            if (info == null)
            {
                return;
            }
            lcTitle.Text = info.title;
            lcContent.Text = info.content;
            var area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            if (owner != null && !owner.IsDisposed)
            {
                Show(owner);
            }
            else
            {
                Show();
            }
            hideTimer.Start();
        }

        private void OnAlertClick(object sender, EventArgs e)
        {
            hideTimer.Stop();
            Hide();
            AlertClickEvent?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hideTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
