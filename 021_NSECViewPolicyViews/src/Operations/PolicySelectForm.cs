using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.View.Policy.CommonControls;
using NSEC.View.Policy.Views.DesktopManagement;

namespace NSEC.View.Policy.Views.Operations
{
    /// <summary>
    /// The policy editor of a module (tbl_policy2). It shows the module's page, hands it the
    /// policy (LoadLayout with name, additional and common_para) and on OK takes GetSaveValue:
    /// an error keeps the dialog open with the page's message; otherwise the policy is inserted
    /// (new) or updated by id, the terminals holding it are notified (NSTP cmd 15) and the dialog
    /// returns OK. A module without a page of its own edits the common settings only and keeps
    /// its additional. Module 42 opens UDriverEncForm instead.
    /// </summary>
    public class PolicySelectForm : XtraForm
    {
        /// <summary>
        /// Module flag (policy id) and the page that edits it; created by name, as the frames do.
        /// </summary>
        private static readonly Dictionary<int, string> Pages = new Dictionary<int, string>
        {
            { 4, "NSEC.View.Policy.Views.NetManagement.WebBanView" },
            { 5, "NSEC.View.Policy.Views.DesktopManagement.GPolicyMonView" },
            { 6, "NSEC.View.Policy.Views.DesktopManagement.AppBanView" },
            { 8, "NSEC.View.Policy.Views.Monitor.SCRecMonSettingView" },
            { 9, "NSEC.View.Policy.Views.DocSecurity.UDiskMonView" },
            { 16, "NSEC.View.Policy.Views.NetManagement.MailCtrlView" },
            { 21, "NSEC.View.Policy.Views.NetManagement.NetTimeMonView" },
            { 23, "NSEC.View.Policy.Views.DesktopManagement.ChatAccountSettingView" },
            { 30, "NSEC.View.Policy.Views.Operations.PowerView" },
            { 38, "NSEC.View.Policy.Views.Operations.UserIDentityView" },
            { 43, "NSEC.View.Policy.Views.DocSecurity.WatermarkSettingView" },
        };

        private readonly int _flag;
        private readonly Hashtable _htPolicy2;
        private readonly Policy2Datas _item;
        private readonly BaseModule _page;
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public PolicySelectForm(string text, int flag, Hashtable htPolicy2, Policy2Datas item)
        {
            _flag = flag;
            _htPolicy2 = htPolicy2;
            _item = item;
            Text = text;
            Size = new System.Drawing.Size(760, 560);
            StartPosition = FormStartPosition.CenterParent;
            if (flag == 42)
            {
                return;
            }
            _page = CreatePage(flag);
            _page.Dock = DockStyle.Fill;
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            sbOK.Text = "确定";
            sbOK.SetBounds(570, 8, 75, 25);
            sbOK.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.SetBounds(655, 8, 75, 25);
            sbCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            sbCancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.AddRange(new Control[] { sbOK, sbCancel });
            Controls.Add(_page);
            Controls.Add(bottom);
            _page.LoadLayout(new CommonParam
            {
                name = item != null ? item.Name : text,
                additional = item != null ? item.Additional : "",
                commonpara = item != null ? item.CommonPara : ""
            });
        }

        /// <summary>
        /// The page of the module, or the common settings alone.
        /// </summary>
        public static BaseModule CreatePage(int flag)
        {
            string name;
            Type type = Pages.TryGetValue(flag, out name) ? typeof(PolicySelectForm).Assembly.GetType(name) : null;
            return type != null ? (BaseModule)Activator.CreateInstance(type) : new PolicyNormalView();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_flag == 42)
            {
                using (var form = new UDriverEncForm(_htPolicy2, _item))
                {
                    DialogResult = form.ShowDialog();
                }
            }
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            var cp = _page.GetSaveValue() as CommonParam;
            if (cp == null)
            {
                return;
            }
            if (cp.retError == CommonError.Error || cp.retError == CommonError.CANCEL)
            {
                if (!string.IsNullOrEmpty(cp.retValue))
                {
                    XtraMessageBox.Show(cp.retValue, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            if (Save(cp) <= 0)
            {
                XtraMessageBox.Show("保存失败", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the page's values to tbl_policy2; the affected row count.
        /// </summary>
        public int Save(CommonParam cp)
        {
            if (_item == null)
            {
                return CommonMonitorPolicyData.Policy2_Insert(new Policy2Datas
                {
                    PolicyId = _flag,
                    State = 1,
                    Name = cp.name,
                    Uid = "",
                    Additional = cp.additional ?? "",
                    CommonPara = cp.commonpara ?? ""
                });
            }
            _item.Name = cp.name;
            _item.Additional = cp.additional ?? _item.Additional;
            _item.CommonPara = cp.commonpara ?? _item.CommonPara;
            int result = CommonMonitorPolicyData.Policy2_UpdateById(_item);
            if (result > 0 && _item.UidList.Count > 0)
            {
                ClientNotify.PushClientNotify(1, _item.UidList);
            }
            return result;
        }
    }
}
