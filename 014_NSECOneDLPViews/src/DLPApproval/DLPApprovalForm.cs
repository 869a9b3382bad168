/*
 * Hosts a DLPApprovalView that fills the whole window and exposes the open instance through the
 * static FormDeapp field, which the constructor sets and the FormClosed handler clears. When the
 * form is first shown and the Token.OnlyAgent or AgentAdmin check passes, it enables minimizing
 * and starts a one-second timer that asks the shared AlertPopForm to pop an alert for this form.
 * It also hooks the alert's click so that the window is restored and brought to the foreground.
 * The timer lives only until the form closes.
 */
using NSEC.Controls.Views;
using static NSEC.Core.AppProfile;
using NSEC.Core.Models.Others;
using NSEC.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.OneDLP.Views.DLPApproval {
    public class DLPApprovalForm : DevExpress.XtraEditors.XtraForm {
        public static System.Windows.Forms.Form FormDeapp;
        private System.ComponentModel.IContainer components;
        private readonly NSEC.Controls.Views.AlertPopForm _alertPopForm = new NSEC.Controls.Views.AlertPopForm();
        public DLPApprovalForm(DLPArrovalStartPosition position) {
            this.InitializeComponent();
            // This runs after InitializeComponent, so it replaces the CenterScreen value set
            // there: Center maps to CenterParent and any other value maps to CenterScreen.
            base.StartPosition = (position == DLPArrovalStartPosition.Center) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            DLPApprovalForm.FormDeapp = this;
            DLPApprovalView dLPApprovalView = new DLPApprovalView();
            dLPApprovalView.Dock = DockStyle.Fill;
            dLPApprovalView.Location = new Point(0, 0);
            DLPApprovalView view = dLPApprovalView;
            base.Controls.Add(view);
        }
        private void DLPApprovalForm_Shown(object sender, System.EventArgs e) {
            if (Token.OnlyAgent || LocalConfig.GetInstance().AgentAdmin) {
                base.MinimizeBox = true;
                _alertPopForm.AlertClickEvent += new AlertPopForm.AlertClickEventHandler(AlertClickEvent);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 1000;
                timer.Tick += new System.EventHandler(RefreshWindowTimer);
                timer.Start();
                // The timer is a local variable, so this close handler is the only place where it
                // is stopped and disposed.
                this.FormClosed += (s, args) => { timer.Stop(); timer.Dispose(); };
            }
        }
        private void AlertClickEvent() {
            if (base.WindowState != FormWindowState.Normal) {
                base.WindowState = FormWindowState.Normal;
            }
            // The window is restored through the static FormDeapp rather than this, then given the
            // foreground by the native call.
            FormDeapp.WindowState = FormWindowState.Normal;
            NativeMethod.SetForegroundWindow(FormDeapp.Handle);
        }
        private void RefreshWindowTimer(object sender, System.EventArgs e) {
            // Runs every 1000 ms while the form is open, handing this form to the alert popup on
            // each tick.
            _alertPopForm.PopAlertMessage(this);
        }
        private void DLPApprovalForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            DLPApprovalForm.FormDeapp = null;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            base.SuspendLayout();
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(907, 559);
            base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DLPApprovalForm";
            base.ShowIcon = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "解密审批";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(DLPApprovalForm_FormClosed);
            this.Shown += new System.EventHandler(DLPApprovalForm_Shown);
            base.ResumeLayout(false);
        }
    }
}
