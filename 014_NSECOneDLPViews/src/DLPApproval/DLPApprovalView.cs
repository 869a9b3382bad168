using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NSEC.Core;
using NSEC.Core.Models.DLP;

namespace NSEC.OneDLP.Views.DLPApproval
{
    /// <summary>
    /// The decryption-approval list: requests of the chosen state from the server (DlpApproval,
    /// command 64), the files of the focused request (tbl_des_deapp_file), and this admin's
    /// decision on a request waiting for them (command 67).
    /// </summary>
    public class DLPApprovalView : XtraUserControl
    {
        private static readonly string[] StateTexts = { "已驳回", "已通过", "未处理" };
        private readonly ComboBoxEdit cbeState = new ComboBoxEdit();
        private readonly GridControl gcDeapp = new GridControl();
        private readonly GridView gvDeapp = new GridView();
        private readonly GridControl gcFiles = new GridControl();
        private readonly GridView gvFiles = new GridView();
        private readonly TextEdit teReason = new TextEdit();
        private readonly SimpleButton sbAccept = new SimpleButton();
        private readonly SimpleButton sbReject = new SimpleButton();

        public DLPApprovalView()
        {
            this.Font = new Font("微软雅黑", 9F);
            var pcTop = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            pcTop.Controls.Add(new LabelControl { Text = "状态：", Location = new Point(12, 12), AutoSize = true });
            cbeState.Properties.Items.AddRange(StateTexts);
            cbeState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbeState.Location = new Point(60, 8);
            cbeState.Width = 100;
            cbeState.SelectedIndex = (int)ProcessState.Pending;
            cbeState.SelectedIndexChanged += (s, e) => RefreshData();
            var sbRefresh = new SimpleButton { Text = "刷新", Location = new Point(175, 7), Size = new Size(75, 26) };
            sbRefresh.Click += (s, e) => RefreshData();
            var sbSetting = new SimpleButton { Text = "设置", Location = new Point(260, 7), Size = new Size(75, 26) };
            sbSetting.Click += (s, e) => { using (var f = new DLPApprovalSettingForm()) f.ShowDialog(this); };
            pcTop.Controls.AddRange(new Control[] { cbeState, sbRefresh, sbSetting });

            var pcBottom = new PanelControl { Dock = DockStyle.Bottom, Height = 210 };
            gcFiles.Dock = DockStyle.Top;
            gcFiles.Height = 160;
            gcFiles.MainView = gvFiles;
            AddColumns(gvFiles, "raw_path", "文件", "size", "大小");
            pcBottom.Controls.Add(new LabelControl { Text = "审批意见：", Location = new Point(12, 176), AutoSize = true });
            teReason.Location = new Point(85, 172);
            teReason.Width = 400;
            sbAccept.Text = "通过";
            sbAccept.Location = new Point(500, 171);
            sbAccept.Size = new Size(75, 26);
            sbAccept.Click += (s, e) => Approve(ProcessState.Accept);
            sbReject.Text = "驳回";
            sbReject.Location = new Point(585, 171);
            sbReject.Size = new Size(75, 26);
            sbReject.Click += (s, e) => Approve(ProcessState.Reject);
            pcBottom.Controls.AddRange(new Control[] { gcFiles, teReason, sbAccept, sbReject });

            gcDeapp.Dock = DockStyle.Fill;
            gcDeapp.MainView = gvDeapp;
            AddColumns(gvDeapp, "uname", "申请人", "deptName", "部门", "reason", "申请原因", "date", "申请时间", "fileCount", "文件数", "adminState", "我的审批");
            gvDeapp.OptionsBehavior.Editable = false;
            gvDeapp.FocusedRowChanged += (s, e) => ShowDetail();

            this.Controls.Add(gcDeapp);
            this.Controls.Add(pcBottom);
            this.Controls.Add(pcTop);
            this.Load += (s, e) => RefreshData();
        }

        private static void AddColumns(GridView view, params string[] fields)
        {
            for (int i = 0; i < fields.Length; i += 2)
            {
                view.Columns.Add(new GridColumn { FieldName = fields[i], Caption = fields[i + 1], Visible = true, VisibleIndex = i / 2 });
            }
            view.OptionsView.ShowGroupPanel = false;
        }

        /// <summary>
        /// Reloads the requests of the chosen state.
        /// </summary>
        public void RefreshData()
        {
            gcDeapp.DataSource = DlpApproval.DlpApprovalResult(cbeState.SelectedIndex);
            ShowDetail();
        }

        private void ShowDetail()
        {
            var item = gvDeapp.GetFocusedRow() as DeAppDatas;
            gcFiles.DataSource = item == null ? null : DlpApproval.GetDeappFile(item.guid);
            sbAccept.Enabled = sbReject.Enabled = item != null && item.isApprval;
        }

        /// <summary>
        /// Sends this admin's decision for the stage that waits for them (result 2), then reloads.
        /// </summary>
        private void Approve(ProcessState result)
        {
            var item = gvDeapp.GetFocusedRow() as DeAppDatas;
            if (item == null || !item.isApprval)
            {
                return;
            }
            var stage = item.ApprovalProcesses.FirstOrDefault(p => p.ProcessResults.Exists(r => r.result == 2 && r.processor == AppProfile.Token.ID));
            if (stage == null)
            {
                return;
            }
            var req = new ProcessReq { guid = item.guid, rank = stage.rank, processor = AppProfile.Token.ID, result = result, reason = teReason.Text.Trim() };
            if (!DlpApproval.DlpApprovalReq(req))
            {
                XtraMessageBox.Show("审批提交失败，请确认服务器是否正在运行。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            teReason.Text = "";
            RefreshData();
        }
    }
}
