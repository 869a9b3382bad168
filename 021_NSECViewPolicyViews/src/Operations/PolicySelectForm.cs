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
    /// its additional. Module 42 opens UDriverEncForm instead. The pages of other folders
    /// (NetCtrlView, DlpPolicyView) read the policy row through PaintLayout.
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
            { 52, typeof(NSEC.View.Collection3.Views.Ultimate.Net.NetCtrlView).AssemblyQualifiedName },
            // NSEC.OneDLP (DLPPolicyForm) builds on this assembly, so its page is named with its assembly.
            { 28, "NSEC.OneDLP.Views.DlpPolicyView, NSEC.OneDLP" },
        };

        private readonly int _flag;
        private readonly Hashtable _htPolicy2;
        private readonly Policy2Datas _item;
        private readonly BaseModule _page;
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        /// <summary>The module page the form shows.</summary>
        protected BaseModule Page
        {
            get { return _page; }
        }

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
            var bottom = new Panel { Dock = DockStyle.Bottom, Width = ClientSize.Width, Height = 40 };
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
            _page.PaintLayout(item ?? NewRow(text, "", ""));
        }

        private Policy2Datas NewRow(string name, string additional, string commonPara)
        {
            return new Policy2Datas { PolicyId = _flag, State = 1, Name = name, Uid = "", Additional = additional, CommonPara = commonPara, Flg = Policy2Flg.Insert };
        }

        /// <summary>
        /// The page of the module, or the common settings alone.
        /// </summary>
        public static BaseModule CreatePage(int flag)
        {
            string name;
            Type type = Pages.TryGetValue(flag, out name) ? (name.Contains(",") ? Type.GetType(name) : typeof(PolicySelectForm).Assembly.GetType(name)) : null;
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
            if (SavePolicy())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Takes the page's values and saves them; false keeps the dialog open.
        /// </summary>
        public bool SavePolicy()
        {
            var cp = _page.GetSaveValue() as CommonParam;
            if (cp == null)
            {
                return false;
            }
            if (cp.retError == CommonError.Error || cp.retError == CommonError.CANCEL)
            {
                if (!string.IsNullOrEmpty(cp.retValue))
                {
                    XtraMessageBox.Show(cp.retValue, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            if (Save(cp) <= 0)
            {
                XtraMessageBox.Show("保存失败", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the page's values to tbl_policy2; the affected row count.
        /// </summary>
        public int Save(CommonParam cp)
        {
            if (_item == null)
            {
                return Save(NewRow(cp.name, cp.additional ?? "", cp.commonpara ?? ""));
            }
            _item.Name = cp.name;
            _item.Additional = cp.additional ?? _item.Additional;
            _item.CommonPara = cp.commonpara ?? _item.CommonPara;
            _item.Flg = Policy2Flg.Update;
            int result = Save(_item);
            if (result > 0 && _item.UidList.Count > 0)
            {
                ClientNotify.PushClientNotify(1, _item.UidList);
            }
            return result;
        }

        /// <summary>
        /// Stores the row in tbl_policy2: a new one is inserted, any other updated by id.
        /// </summary>
        protected virtual int Save(Policy2Datas item)
        {
            return item.Flg == Policy2Flg.Insert
                ? CommonMonitorPolicyData.Policy2_Insert(item)
                : CommonMonitorPolicyData.Policy2_UpdateById(item);
        }
    }
}
