using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Common;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Operations;
using NSEC.MP.Common;
using NSEC.View.Collection3.Views.Ultimate.Net;

namespace NSEC.View.Collection2.Views.CommonControls
{
    /// <summary>
    /// The policy editor CommonPolicy2View opens for a module (flag = policy_id of tbl_policy2):
    /// a null policy adds one, otherwise the policy is edited. It shows the module's page (a
    /// BaseModule that takes the policy through PaintLayout and gives back a CommonParam through
    /// GetSaveValue); a module without a page of its own gets the name page. OK saves the row
    /// (insert or update), notifies the policy's terminals and closes with DialogResult.OK.
    /// </summary>
    public class PolicySelectForm : XtraForm
    {
        /// <summary>Module pages by policy id.</summary>
        private static readonly Dictionary<int, Type> Pages = new Dictionary<int, Type>
        {
            { PolicyID.POLICY_NET, typeof(NetCtrlView) },
            { PolicyID.POLICY_DLP_UPDATE, typeof(DesktopManagement.DlpPolicyView) }
        };

        private readonly Policy2Datas _item;
        private readonly BaseModule _page;
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        /// <summary>The module page the form shows.</summary>
        protected BaseModule Page
        {
            get { return _page; }
        }

        public PolicySelectForm(string text, int flag, Hashtable policies, Policy2Datas item)
        {
            // The caller's row is left as it is until the save succeeds; a new row starts on,
            // with no terminals, named after the module.
            _item = item == null
                ? new Policy2Datas { PolicyId = flag, State = 1, Name = text, Uid = "", UidModify = "", Additional = "", CommonPara = "", Flg = Policy2Flg.Insert }
                : (Policy2Datas)item.Clone();
            if (item != null)
                _item.Flg = Policy2Flg.Update;

            Type type;
            _page = Pages.TryGetValue(flag, out type) ? (BaseModule)Activator.CreateInstance(type) : new GeneralSettingView();
            Text = text;
            ClientSize = new Size(Math.Max(_page.Width, 480), Math.Max(_page.Height, 160) + 52);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            var pcButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 52 };
            sbOK.Text = "确定";
            sbOK.Size = new Size(80, 30);
            sbOK.Location = new Point(ClientSize.Width - 180, 11);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.Size = new Size(80, 30);
            sbCancel.Location = new Point(ClientSize.Width - 92, 11);
            sbCancel.DialogResult = DialogResult.Cancel;
            pcButtons.Controls.Add(sbOK);
            pcButtons.Controls.Add(sbCancel);
            _page.Dock = DockStyle.Fill;
            Controls.Add(_page);
            Controls.Add(pcButtons);
            CancelButton = sbCancel;

            if (_page is GeneralSettingView)
                _page.LoadLayout(_item.Name);
            else
                _page.PaintLayout(_item);
        }

        /// <summary>
        /// Writes the page's values into the row and saves it; false keeps the form open.
        /// </summary>
        public bool SavePolicy()
        {
            var value = _page.GetSaveValue();
            var param = value as CommonParam ?? new CommonParam { name = value as string, additional = _item.Additional, commonpara = _item.CommonPara, retError = CommonError.OK };
            if (param.retError != CommonError.OK)
            {
                XtraMessageBox.Show(param.retValue ?? "", TextResources.Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (!string.IsNullOrEmpty(param.name))
                _item.Name = param.name;
            _item.Additional = param.additional ?? "";
            if (!string.IsNullOrEmpty(param.commonpara))
                _item.CommonPara = param.commonpara;

            if (Save(_item) <= 0)
            {
                XtraMessageBox.Show(TextResources.EDatabase003_Error, TextResources.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (_item.UidList.Count > 0)
                ClientNotify.PushClientNotify(0x01, _item.UidList);
            return true;
        }

        /// <summary>Stores the row in tbl_policy2; the affected row count, or -1.</summary>
        protected virtual int Save(Policy2Datas item)
        {
            return CommonMonitorPolicyData.UpdatePolicy(new Hashtable { { item.Id, item } }, null, null);
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            if (SavePolicy())
                DialogResult = DialogResult.OK;
        }
    }
}
