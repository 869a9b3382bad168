/*
 * Edits the email-control part of a policy: LoadLayout fills two checkboxes and two address memos
 * from the policy's additional string, and GetSaveValue validates them and writes them back into
 * that string. General settings are loaded into and read back from normalView, which also supplies
 * the CommonParam that both methods use. Address lists are stored as ';'-terminated strings and
 * shown one address per memo line. Each memo is editable only while its checkbox is ticked.
 */
using NSEC.Core.Models.Common;
using System;
using System.Linq;
using NSEC.Core.Models.NetManagement;

namespace NSEC.View.Policy.Views.NetManagement
{
    public partial class MailCtrlView : Controls.BaseModule
    {
        public MailCtrlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns without loading anything when obj is not a CommonParam; an empty additional
        /// string leaves the boxes and memos at their designer defaults.
        /// </summary>
        public override void LoadLayout(object obj)
        {
            CommonParam p = obj as CommonParam;
            if (p == null)
            {
                return;
            }
            normalView.LoadLayout(p);
            if (!string.IsNullOrEmpty(p.additional))
            {
                MailCtrlData data = MailCtrl.GetMailCtrlData(p.additional);
                ceFrom.EditValue = data.FromOn;
                this.meFrom.Lines = data.From.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray();
                ceTo.EditValue = data.ToOn;
                this.meTo.Lines = data.To.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToArray();
            }
            // Runs after the optional load so the memos' enabled state matches the checkboxes even
            // when additional is empty.
            meFrom.Enabled = ceFrom.Checked;
            meTo.Enabled = ceTo.Checked;
        }

        private void ceFrom_CheckedChanged(object sender, EventArgs e)
        {
            meFrom.Enabled = ceFrom.Checked;
        }

        private void ceTo_CheckedChanged(object sender, EventArgs e)
        {
            meTo.Enabled = ceTo.Checked;
        }

        //转换值
        private string GetAdditional(string from, string to)
        {
            // EditValue holds the "1"/"0" strings set by ValueChecked and ValueUnchecked, and they
            // are stored as-is.
            MailCtrlData data = new MailCtrlData()
            {
                FromOn = ceFrom.EditValue.ToString(),
                ToOn = ceTo.EditValue.ToString(),
                From = from,
                To = to
            };
            return MailCtrl.CreateXml(data);
        }

        /// <summary>
        /// Every failed check returns at once with retError set to Exception, a message in
        /// retValue, and the mail tab selected so the user sees it; additional is set only when all
        /// checks pass.
        /// </summary>
        public override object GetSaveValue()
        {
            bool flag = true;
            CommonParam result = normalView.GetSaveValue() as CommonParam;
            if (result == null)
            {
                result = new CommonParam();
            }
            string from = string.Empty;
            string to = string.Empty;

            if (!ceFrom.Checked && !ceTo.Checked)
            {
                flag = false;
                result.retError = CommonError.Exception;
                result.retValue = MP.Common.TextResources.MailCtrl003;
                backstageViewControl1.SelectedTab = backstageViewTabItem2;
                return result;
            }

            if (ceFrom.Checked && meFrom.Text.Trim().Length <= 0)
            {
                flag = false;
                result.retError = CommonError.Exception;
                result.retValue = MP.Common.TextResources.MailCtrl001;
                backstageViewControl1.SelectedTab = backstageViewTabItem2;
                return result;
            }

            foreach (string s in meFrom.Lines.Where(line => !string.IsNullOrEmpty(line)))
            {
                if (s.Contains("@"))
                {
                    from += string.Format("{0};", s);
                }
                else
                {
                    flag = false;
                    result.retError = CommonError.Exception;
                    result.retValue = MP.Common.TextResources.MailCtrl002;
                    backstageViewControl1.SelectedTab = backstageViewTabItem2;
                    return result;
                }
            }

            if (ceTo.Checked && meTo.Text.Trim().Length <= 0)
            {
                flag = false;
                result.retError = CommonError.Exception;
                result.retValue = MP.Common.TextResources.MailCtrl001;
                backstageViewControl1.SelectedTab = backstageViewTabItem2;
                return result;
            }

            // Same collection for recipients, also run whether or not ceTo is checked.
            foreach (string s in meTo.Lines.Where(line => !string.IsNullOrEmpty(line)))
            {
                if (s.Contains("@"))
                {
                    to += string.Format("{0};", s);
                }
                else
                {
                    flag = false;
                    result.retError = CommonError.Exception;
                    result.retValue = MP.Common.TextResources.MailCtrl002;
                    backstageViewControl1.SelectedTab = backstageViewTabItem2;
                    return result;
                }
            }


            if (flag)
            {
                result.retError = CommonError.None;
                result.additional = GetAdditional(from, to);
            }
            return result;
        }
    }
}
