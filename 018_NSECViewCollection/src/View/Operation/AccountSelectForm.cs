using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Operations;

namespace NSEC.View.Collection.View.Operation
{
    /// <summary>
    /// Picks login accounts (tbl_om_accounts) for the identity policy. OK raises UserEvent with the
    /// ticked sids and 1 when every account is ticked, else 0.
    /// </summary>
    public class AccountSelectForm : XtraForm
    {
        public delegate void UserEventHandler(object list, object allFlag);
        public event UserEventHandler UserEvent;

        private readonly List<AccountsInfo> _accounts;
        private readonly CheckedListBox clbUsers = new CheckedListBox();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public AccountSelectForm(List<string> sids, List<AccountsInfo> accounts)
        {
            _accounts = accounts ?? new List<AccountsInfo>();
            Text = "选择用户";
            Size = new System.Drawing.Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            clbUsers.CheckOnClick = true;
            clbUsers.SetBounds(12, 12, 320, 320);
            foreach (var a in _accounts)
            {
                clbUsers.Items.Add($"{a.name} ({a.deptName})", sids != null && sids.Contains(a.sid));
            }
            sbOK.Text = "确定";
            sbOK.SetBounds(172, 342, 75, 25);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.SetBounds(257, 342, 75, 25);
            sbCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { clbUsers, sbOK, sbCancel });
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            var sids = clbUsers.CheckedIndices.Cast<int>().Select(i => _accounts[i].sid).ToList();
            UserEvent?.Invoke(sids, sids.Count > 0 && sids.Count == _accounts.Count ? 1 : 0);
            DialogResult = DialogResult.OK;
        }
    }
}
