/*
 * Builds and saves one whole-disk encryption or decryption task, chosen as value 1 or 2 in
 * rgTasks. The single _item record is the centre of the form: its FileType and FilePath lists are
 * bound directly to the two grids. The toolbar and double-click handlers edit those lists through
 * DLPAddTypeForm, DLPSuffixForm and DLPFilepathForm, then refresh the grids. The terminal link
 * fills _userConBasic through UserPolicyForm. sbOK_Click checks users, name, file types and the
 * timer in that order, copies the control values into _item, stores it with DLPTypeData.InsertTask
 * and then pushes a client notification.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using NSEC.Common.Controls.Views;
using NSEC.Controls.Views;
using NSEC.Core.Models.Backup;
using NSEC.Core.Models.DLP.Dao;
using NSEC.Core.Models.Operations;
using NSEC.Core.Models.Organization;
using NSEC.Core.Services;
using NSEC.Core2.Views.DLPSetting;
using NSEC.MP.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NSEC.OneDLP.Views.DLPSetting
{
    public class DLPLockerForm : XtraForm
    {
		/// <summary>
		/// Owned designer components; only these are disposed in Dispose, besides what the base
		/// form releases.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PanelControl pcBottom;
		private PanelControl pcUser;
		private NSEC.Common.Controls.Views.SelfLink userLink;
		private System.Windows.Forms.Splitter splitter1;
		private DevExpress.XtraEditors.SimpleButton sbOK;
		private DevExpress.XtraEditors.SimpleButton sbCancel;
		private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
		private DevExpress.XtraBars.Ribbon.BackstageViewClientControl normalview;
		private DevExpress.XtraBars.Ribbon.BackstageViewClientControl typeview;
		private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNormal;
		private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtitype;
		private LabelControl labelControl2;
		private TextEdit teName;
		private LabelControl labelControl4;
		private LabelControl labelControl3;
		private PanelControl panelControl1;
		private StandaloneBarDockControl standaloneBarDockControl1;
		private BarManager barManager1;
		private Bar bar1;
		private BarButtonItem bbiTypeAdd;
		private BarButtonItem bbiTypeDel;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private Bar bar2;
		private BarButtonItem bbiFileAdd;
		private BarButtonItem bbiFileDel;
		private DevExpress.XtraGrid.GridControl gcTypeInfo;
		private DevExpress.XtraGrid.Views.Grid.GridView gvTypeInfo;
		private DevExpress.XtraGrid.Columns.GridColumn gcDiv;
		private DevExpress.XtraGrid.Columns.GridColumn gcUName;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbImg;
		private DevExpress.XtraBars.Ribbon.BackstageViewClientControl settingview;
		private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtisetting;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.RadioGroup rgTasks;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.CheckEdit ceTimeon;
		private DevExpress.XtraEditors.CheckEdit ceusb;
		private DevExpress.XtraEditors.CheckEdit ceshutdown;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private StandaloneBarDockControl standaloneBarDockControl3;
		private Bar bar3;
		private BarButtonItem bbiApp;
		private DevExpress.XtraBars.Ribbon.BackstageViewClientControl fileview;
		private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiFile;
		private StandaloneBarDockControl standaloneBarDockControl2;
		private LabelControl labelControl12;
		private LabelControl labelControl11;
		private DevExpress.XtraGrid.GridControl gcFileInfo;
		private DevExpress.XtraGrid.Views.Grid.GridView gvFileInfo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private PanelControl panelControl2;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvpMsg;
		private DevExpress.XtraEditors.TimeEdit teDate;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxvptime;
		private Bar bar4;
		private BarButtonItem bbiFilepath;
		private StandaloneBarDockControl standaloneBarDockControl4;
		private PanelControl panelControl4;
		private DevExpress.XtraEditors.PictureEdit img;

		/// <summary>
		/// The task being built. Its FileType and FilePath list objects are the grids' data
		/// sources, so handlers mutate them in place and then call RefreshDataSource rather than
		/// rebinding.
		/// </summary>
		DLPTypeInfo _item = new DLPTypeInfo();

		/// <summary>
		/// Selected users. UserPolicyForm receives it by ref and may refill or replace it;
		/// sbOK_Click refuses to save while it is empty.
		/// </summary>
		List<UserConBasic> _userConBasic = new List<UserConBasic>();

		List<string> _apps = new List<string>();
		public DLPLockerForm()
        {
			this.InitializeComponent();
			// Overrides the designer's fixed EditValue so the timer defaults to the moment the
			// form opens.
			this.teDate.Time = DateTime.Now;
			// Text was set to the caption inside InitializeComponent, so the task name starts
			// non-empty and passes the IsNotBlank rule until the user clears it.
			this.teName.Text = this.Text;
			this.SetValidationRule();
			// Handlers are called with null arguments to bring teDate's enabled state and ceusb's
			// caption in line with the initial control values; neither handler reads its
			// arguments.
			this.ceTimeon_CheckedChanged(null, null);
			this.rgTasks_SelectedIndexChanged(null, null);
		}

        private void DLPLockerForm_Load(object sender, EventArgs e)
        {
			// Replaces the exclusion list before it is bound on the next lines; the grid would
			// keep showing the old list object if the order were swapped.
			_item.FilePath = DLPTypeData.GetFilePath();

			this.gcTypeInfo.DataSource = _item.FileType;
			this.gcFileInfo.DataSource = _item.FilePath;
		}

		/// <summary>
		/// SetValidationRule
		/// </summary>
		private void SetValidationRule()
		{
			//主体名称
			ConditionValidationRule radiusvalidation = new ConditionValidationRule();
			// IsNotBlank flags an empty or whitespace name; Information makes the marker an info
			// icon rather than an error icon.
			radiusvalidation.ConditionOperator = ConditionOperator.IsNotBlank;
			radiusvalidation.ErrorType = ErrorType.Information;
			radiusvalidation.ErrorText = TextResources.DlpRule044;
			dxvpMsg.SetValidationRule(this.teName, radiusvalidation);

			ConditionValidationRule timevalidation = new ConditionValidationRule();
			timevalidation.ConditionOperator = ConditionOperator.Greater;
			timevalidation.ErrorType = ErrorType.Information;
			// Value1 and Value2 are fixed at the moment this rule is created.
			timevalidation.Value1 = teDate.Time;
			timevalidation.Value2 = DateTime.Now;
			timevalidation.ErrorText = "设置时间必须大于当前时间。";
			dxvptime.SetValidationRule(this.teDate, timevalidation);
		}

		private void bbiApp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			// Clones are handed to the picker so that cancelling it leaves the bound rows
			// untouched.
			var _infos = _item.FileType.Select(info => info.Clone() as NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo).ToList();

			// Only rows that carry a guid take part in the merge below. Rows without one are
			// removed only when the list is rebuilt from the picker's result.
			var addtype = _item.FileType.Where(x => !string.IsNullOrEmpty(x.guid)).ToList();

			// Passed by ref, so _infos afterwards holds whatever list the picker produced.
			var f = new DLPSuffixForm(ref _infos);
			if (f.ShowDialog() == DialogResult.OK)
			{
				// With no guid rows, the list is rebuilt from every returned entry with a non-empty type.
				if (addtype.Count <= 0)
				{
					_infos = _infos.Where(x => !string.IsNullOrEmpty(x.type)).ToList();
					_item.FileType.Clear();
					_item.FileType.AddRange(_infos);
				}
				else {
					// Matching is by substring: a row is kept when its guid contains a returned
					// guid. Example: existing rows A and B, picker returns B and C, so del is [A]
					// and add is [C]; B stays as the original object, not its clone.
					var del = addtype.Where(a => !_infos.Exists(t => a.guid.Contains(t.guid))).ToList();
					var add = _infos.Where(a => !addtype.Exists(t => a.guid.Contains(t.guid))).ToList();

					foreach (var item in del)
					{
						_item.FileType.Remove(item);
					}

					foreach (var item in add)
					{
						// Returned entries with an empty type are dropped here, just as in the
						// rebuild branch.
						if (!string.IsNullOrEmpty(item.type))
							_item.FileType.Add(item);
					}
				}
				this.gcTypeInfo.RefreshDataSource();
			}
			// Disposed on both outcomes, because ShowDialog does not dispose a modal form.
			f.Dispose();
		}

		/// <summary>
		/// bbiTypeAdd_ItemClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bbiTypeAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			var apptype = new NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo();
			var form = new DLPAddTypeForm(apptype, DisplayTextInfo.Doc);
			if (form.ShowDialog() == DialogResult.OK)
			{
				// apptype was filled by the dialog in place, so it is only added after OK; on
				// Cancel it is discarded.
				_item.FileType.Add(apptype);
				this.gcTypeInfo.RefreshDataSource();
			}
			form.Dispose();
		}

		/// <summary>
		/// gvTypeInfo_DoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gvTypeInfo_DoubleClick(object sender, EventArgs e)
		{
			var apptype = this.gvTypeInfo.GetFocusedRow() as NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo;
			if (apptype == null) return;
			// The focused row itself is edited in place, so only a refresh is needed after OK.
			var form = new DLPAddTypeForm(apptype, DisplayTextInfo.Doc);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.gcTypeInfo.RefreshDataSource();
			}
		}

		/// <summary>
		/// bbiTypeDel_ItemClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bbiTypeDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var apptype = this.gvTypeInfo.GetFocusedRow() as NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo;
			if (apptype == null) return;
			// Remove uses the row object returned by the view, which is the same instance held in
			// the bound list.
			_item.FileType.Remove(apptype);
			this.gcTypeInfo.RefreshDataSource();
		}


		/// <summary>
		/// bbiFileAdd_ItemClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bbiFileAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var apptype = new NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo();
			var form = new DLPAddTypeForm(apptype, DisplayTextInfo.Path);
			if (form.ShowDialog() == DialogResult.OK)
			{
				_item.FilePath.Add(apptype);
			}
			form.Dispose();
			// The refresh runs whether or not OK was pressed.
			this.gcFileInfo.RefreshDataSource();
		}

		/// <summary>
		/// bbiFileDel_ItemClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bbiFileDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var apptype = this.gvFileInfo.GetFocusedRow() as NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo;
			if (apptype == null) return;
			_item.FilePath.Remove(apptype);
			this.gcFileInfo.RefreshDataSource();
		}
		private void bbiFilepath_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Same clone, pick and merge procedure as bbiApp_ItemClick, applied to the exclusion
			// paths and DLPFilepathForm.
			var _infos = _item.FilePath.Select(info => info.Clone() as NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo).ToList();

			var addtype = _item.FilePath.Where(x => !string.IsNullOrEmpty(x.guid)).ToList();

			var f = new DLPFilepathForm(ref _infos);
			if (f.ShowDialog() == DialogResult.OK)
			{
				if (addtype.Count <= 0)
				{
					_infos = _infos.Where(x => !string.IsNullOrEmpty(x.type)).ToList();
					_item.FilePath.Clear();
					_item.FilePath.AddRange(_infos);
				}
				else
				{
					// Same substring guid matching as the file-type merge: rows whose guid
					// contains no returned guid are removed.
					var del = addtype.Where(a => !_infos.Exists(t => a.guid.Contains(t.guid))).ToList();
					var add = _infos.Where(a => !addtype.Exists(t => a.guid.Contains(t.guid))).ToList();

					foreach (var item in del)
					{
						_item.FilePath.Remove(item);
					}

					foreach (var item in add)
					{
						if (!string.IsNullOrEmpty(item.type))
							_item.FilePath.Add(item);
					}
				}
				this.gcFileInfo.RefreshDataSource();
			}
			f.Dispose();
		}

		/// <summary>
		/// gvFileInfo_DoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gvFileInfo_DoubleClick(object sender, EventArgs e)
		{
			var apptype = this.gvFileInfo.GetFocusedRow() as NSEC.Core.Models.DLP.Dao.DLPFileTypeInfo;
			if (apptype == null) return;
			var form = new DLPAddTypeForm(apptype, DisplayTextInfo.Path);
			if (form.ShowDialog() == DialogResult.OK)
			{
				this.gcFileInfo.RefreshDataSource();
			}
			form.Dispose();
		}


		/// <summary>
		/// ceTimeon_CheckedChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ceTimeon_CheckedChanged(object sender, EventArgs e)
		{
			// The date is only editable while the timer is on; sbOK_Click and teDate_Validated
			// also skip the time check when it is off.
			this.teDate.Enabled = this.ceTimeon.Checked;
		}


        private void userLink_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            UserPolicyForm userPolicyForm = new UserPolicyForm(ref _userConBasic, new List<string>(), NSEC.Core.Models.Common.UserType.User);
            // The result of the dialog is ignored; the link text is rebuilt from whatever
            // _userConBasic holds afterwards.
            userPolicyForm.ShowDialog();

            if (_userConBasic.Count > 0)
            {
                // Selecting at least as many users as GetDesComputers returns is shown as "all".
                // sbOK_Click later compares the link text with AllUserNote to decide whether Uids
                // becomes "*".
                if (_userConBasic.Count >= TerminalPool.GetInstance().GetDesComputers().Count)
                {
                    this.userLink.Text = TextResources.AllUserNote;
                    this.userLink.Width = 92;
                }
                else
                {
                    this.userLink.Text = string.Format(TextResources.UserSelect, _userConBasic.Count);
                    this.userLink.Width = 140;
                }
            }
            else
            {
                this.userLink.Text = TextResources.UserSelect1;
                this.userLink.Width = 92;
            }
        }

		/// <summary>
		/// The OK button carries DialogResult.OK, so each failed check below resets DialogResult to
		/// None to keep the form open, and switches to the tab that holds the problem.
		/// </summary>
		private void sbOK_Click(object sender, EventArgs e)
		{
			//选中用户
			if (_userConBasic.Count <= 0)
            {
                this.userLink.LinkTick();
                this.DialogResult = DialogResult.None;
                return;
            }
			//主体名称
			if (string.IsNullOrEmpty(this.teName.Text))
			{
				this.dxvpMsg.Validate(this.teName);
				this.teName.Focus();
				// Tab indices follow the order of the Items in InitializeComponent: 0 general, 1
				// task settings, 2 file types, 3 exclusion paths.
				this.backstageViewControl1.SelectedTabIndex = 0;
				this.backstageViewControl1.SelectedTab = this.bvtiNormal;
				this.DialogResult = DialogResult.None;
				return;
			}

			if (this._item.FileType.Count <= 0)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("至少设置一个文件类型。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.backstageViewControl1.SelectedTabIndex = 2;
				this.backstageViewControl1.SelectedTab = this.bvtitype;
				this.DialogResult = DialogResult.None;
				return;
			}

			// Index 0 is the encryption item (value 1). A "*.*" pattern is only rejected for
			// encryption, not for decryption.
			if (this.rgTasks.SelectedIndex == 0)
			{
				foreach (var item in _item.FileType)
				{
					if (item.type.Contains("*.*"))
					{
						DevExpress.XtraEditors.XtraMessageBox.Show("你输入的格式不合法。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.backstageViewControl1.SelectedTabIndex = 2;
						this.backstageViewControl1.SelectedTab = this.bvtitype;
						this.DialogResult = DialogResult.None;
						return;
					}
				}
			}

			//时间任务
			if (this.ceTimeon.Checked && DateTime.Compare(teDate.Time, DateTime.Now) < 0)
			{
				this.dxvptime.Validate(this.teDate);
				this.teDate.Focus();
				this.backstageViewControl1.SelectedTabIndex = 1;
				this.backstageViewControl1.SelectedTab = this.bvtisetting;
				this.DialogResult = DialogResult.None;
				return;
			}

			// Users whose Uid is null or empty are skipped, both here and in UidList.
			var uids = _userConBasic.Select(basic => basic.Uid).Where(s => !string.IsNullOrEmpty(s)).ToList();

			_item.UidList = _userConBasic.Select(basic => basic.Uid).Where(s => !string.IsNullOrEmpty(s)).ToList();
			// Example: Uids u1 and u2 give "u1;u2;" with a trailing separator; an "all" selection
			// gives "*" instead.
			_item.Uids = this.userLink.Text.Equals(TextResources.AllUserNote) ? "*" :  uids.Aggregate(string.Empty, (current, s) => current + $"{s};");
			_item.taskName = this.teName.Text;
			// EditValue holds the short value of the selected radio item, 1 or 2.
			_item.taskType = Convert.ToInt16(this.rgTasks.EditValue);
			// Convert.ToInt16 on a bool gives 1 for true and 0 for false.
			_item.shutdown = Convert.ToInt16( this.ceshutdown.Checked );
			_item.usb = Convert.ToInt16(this.ceusb.Checked);
			_item.ontime = Convert.ToInt16(this.ceTimeon.Checked);
			_item.timestart = teDate.Time;
			_item.insertask = DateTime.Now;
			_item.taskGuid = Guid.NewGuid().ToString();
			// CreateXml runs after every other field is set, so the XML it builds can read the
			// completed record.
			_item.additional = DLPTypeData.CreateXml(_item);

			NSEC.Core2.Views.DLPSetting.DLPTypeData.InsertTask(_item);

			//发送策略通知
			ClientNotify.PushClientNotify(32, uids);
		}

		private void teName_Validated(object sender, EventArgs e)
		{
			// Guards the handler body when teName is null.
			if (this.teName == null) return;
			if (string.IsNullOrEmpty(this.teName.Text))
			{
				this.dxvpMsg.Validate(this.teName);
				return;
			}
			dxvpMsg.RemoveControlError(this.teName);
		}

		private void rgTasks_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Values other than 1 or 2 leave the caption unchanged.
			if (Convert.ToInt16(this.rgTasks.EditValue) == 1)
				this.ceusb.Text = "加密U盘";
			if (Convert.ToInt16(this.rgTasks.EditValue) == 2)
				this.ceusb.Text = "解密U盘";
		}

		private void teDate_Validated(object sender, EventArgs e)
		{
			// While the timer is off, neither check nor clear runs, so an earlier marker remains.
			if (!this.ceTimeon.Checked) return;
			if (DateTime.Compare(teDate.Time, DateTime.Now) < 0)
			{
				this.dxvptime.Validate(this.teDate);
				return;
			}
			dxvptime.RemoveControlError(this.teDate);
		}

		/// <summary>
		/// Standard designer disposal of the owned components, followed by the base form's cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The four backstage tabs each own one view, and the four standalone bars
		/// hold the add, delete, type-picker and path-picker buttons. BeginInit and SuspendLayout
		/// calls are paired with the EndInit and ResumeLayout calls at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLPLockerForm));
			this.pcBottom = new DevExpress.XtraEditors.PanelControl();
			this.pcUser = new DevExpress.XtraEditors.PanelControl();
			this.img = new DevExpress.XtraEditors.PictureEdit();
			this.userLink = new NSEC.Common.Controls.Views.SelfLink();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.sbOK = new DevExpress.XtraEditors.SimpleButton();
			this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
			this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
			this.normalview = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.teName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.settingview = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.teDate = new DevExpress.XtraEditors.TimeEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.bbiTypeAdd = new DevExpress.XtraBars.BarButtonItem();
			this.bbiTypeDel = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.bbiFileAdd = new DevExpress.XtraBars.BarButtonItem();
			this.bbiFileDel = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.bar3 = new DevExpress.XtraBars.Bar();
			this.bbiApp = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl3 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.bar4 = new DevExpress.XtraBars.Bar();
			this.bbiFilepath = new DevExpress.XtraBars.BarButtonItem();
			this.standaloneBarDockControl4 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.ceTimeon = new DevExpress.XtraEditors.CheckEdit();
			this.ceusb = new DevExpress.XtraEditors.CheckEdit();
			this.ceshutdown = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.rgTasks = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.typeview = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.gcTypeInfo = new DevExpress.XtraGrid.GridControl();
			this.gvTypeInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcDiv = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcUName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riicbImg = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.fileview = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.gcFileInfo = new DevExpress.XtraGrid.GridControl();
			this.gvFileInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.bvtiNormal = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.bvtisetting = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.bvtitype = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.bvtiFile = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.dxvpMsg = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
			this.dxvptime = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
			((System.ComponentModel.ISupportInitialize)(this.pcBottom)).BeginInit();
			this.pcBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcUser)).BeginInit();
			this.pcUser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.img.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
			this.backstageViewControl1.SuspendLayout();
			this.normalview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
			this.settingview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.teDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceTimeon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceusb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceshutdown.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgTasks.Properties)).BeginInit();
			this.typeview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcTypeInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTypeInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riicbImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.fileview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcFileInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFileInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxvptime)).BeginInit();
			this.SuspendLayout();
			// 
			// pcBottom
			// 
			this.pcBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pcBottom.Controls.Add(this.pcUser);
			this.pcBottom.Controls.Add(this.splitter1);
			this.pcBottom.Controls.Add(this.sbOK);
			this.pcBottom.Controls.Add(this.sbCancel);
			this.pcBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pcBottom.Location = new System.Drawing.Point(0, 456);
			this.pcBottom.Margin = new System.Windows.Forms.Padding(0);
			this.pcBottom.Name = "pcBottom";
			this.pcBottom.Size = new System.Drawing.Size(807, 50);
			this.pcBottom.TabIndex = 3;
			// 
			// pcUser
			// 
			this.pcUser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pcUser.Controls.Add(this.img);
			this.pcUser.Controls.Add(this.userLink);
			this.pcUser.Location = new System.Drawing.Point(0, 2);
			this.pcUser.Name = "pcUser";
			this.pcUser.Size = new System.Drawing.Size(238, 47);
			this.pcUser.TabIndex = 68;
			// 
			// img
			// 
			this.img.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.img.EditValue = resources.GetObject("img.EditValue");
			this.img.Location = new System.Drawing.Point(12, 11);
			this.img.Name = "img";
			this.img.Properties.AllowFocused = false;
			this.img.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.img.Properties.ShowMenu = false;
			this.img.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
			this.img.Size = new System.Drawing.Size(24, 24);
			this.img.TabIndex = 67;
			// 
			// userLink
			// 
			this.userLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.userLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.userLink.EditValue = "请选择终端";
			this.userLink.Location = new System.Drawing.Point(35, 13);
			this.userLink.Name = "userLink";
			this.userLink.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.userLink.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.userLink.Properties.Appearance.Options.UseFont = true;
			this.userLink.Properties.Appearance.Options.UseForeColor = true;
			this.userLink.Size = new System.Drawing.Size(72, 20);
			this.userLink.TabIndex = 66;
			this.userLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.userLink_OpenLink);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.FromArgb(194, 196, 203);
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(807, 1);
			this.splitter1.TabIndex = 4;
			this.splitter1.TabStop = false;
			// 
			// sbOK
			// 
			this.sbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.sbOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sbOK.Appearance.Options.UseFont = true;
			this.sbOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sbOK.Location = new System.Drawing.Point(602, 11);
			this.sbOK.Name = "sbOK";
			this.sbOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.sbOK.Size = new System.Drawing.Size(95, 30);
			this.sbOK.TabIndex = 2;
			this.sbOK.Text = "确定";
			this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
			// 
			// sbCancel
			// 
			this.sbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.sbCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sbCancel.Appearance.Options.UseFont = true;
			this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbCancel.Location = new System.Drawing.Point(703, 11);
			this.sbCancel.Name = "sbCancel";
			this.sbCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.sbCancel.Size = new System.Drawing.Size(95, 30);
			this.sbCancel.TabIndex = 3;
			this.sbCancel.Text = "取消";
			// 
			// backstageViewControl1
			// 
			this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Yellow;
			this.backstageViewControl1.Controls.Add(this.normalview);
			this.backstageViewControl1.Controls.Add(this.settingview);
			this.backstageViewControl1.Controls.Add(this.typeview);
			this.backstageViewControl1.Controls.Add(this.fileview);
			this.backstageViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backstageViewControl1.Items.Add(this.bvtiNormal);
			this.backstageViewControl1.Items.Add(this.bvtisetting);
			this.backstageViewControl1.Items.Add(this.bvtitype);
			this.backstageViewControl1.Items.Add(this.bvtiFile);
			this.backstageViewControl1.Location = new System.Drawing.Point(0, 0);
			this.backstageViewControl1.Name = "backstageViewControl1";
			this.backstageViewControl1.SelectedTab = this.bvtiNormal;
			this.backstageViewControl1.SelectedTabIndex = 0;
			this.backstageViewControl1.Size = new System.Drawing.Size(807, 456);
			this.backstageViewControl1.TabIndex = 4;
			this.backstageViewControl1.Text = "backstageViewControl1";
			// 
			// normalview
			// 
			this.normalview.Controls.Add(this.labelControl2);
			this.normalview.Controls.Add(this.teName);
			this.normalview.Controls.Add(this.labelControl4);
			this.normalview.Location = new System.Drawing.Point(132, 0);
			this.normalview.Name = "normalview";
			this.normalview.Size = new System.Drawing.Size(675, 456);
			this.normalview.TabIndex = 1;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(29, 60);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(51, 17);
			this.labelControl2.TabIndex = 87;
			this.labelControl2.Text = "任务名称:";
			// 
			// teName
			// 
			this.teName.EditValue = "";
			this.dxvptime.SetIconAlignment(this.teName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.dxvpMsg.SetIconAlignment(this.teName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.teName.Location = new System.Drawing.Point(86, 57);
			this.teName.Name = "teName";
			this.teName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.teName.Properties.Appearance.Options.UseFont = true;
			this.teName.Size = new System.Drawing.Size(501, 24);
			this.teName.TabIndex = 88;
			this.teName.Tag = "";
			this.teName.Validated += new System.EventHandler(this.teName_Validated);
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.labelControl4.Appearance.Options.UseFont = true;
			this.labelControl4.Appearance.Options.UseForeColor = true;
			this.labelControl4.Location = new System.Drawing.Point(29, 26);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(48, 17);
			this.labelControl4.TabIndex = 86;
			this.labelControl4.Text = "常规设置";
			// 
			// settingview
			// 
			this.settingview.Controls.Add(this.teDate);
			this.settingview.Controls.Add(this.labelControl8);
			this.settingview.Controls.Add(this.ceTimeon);
			this.settingview.Controls.Add(this.ceusb);
			this.settingview.Controls.Add(this.ceshutdown);
			this.settingview.Controls.Add(this.labelControl7);
			this.settingview.Controls.Add(this.labelControl5);
			this.settingview.Controls.Add(this.rgTasks);
			this.settingview.Controls.Add(this.labelControl1);
			this.settingview.Location = new System.Drawing.Point(132, 0);
			this.settingview.Name = "settingview";
			this.settingview.Size = new System.Drawing.Size(675, 456);
			this.settingview.TabIndex = 3;
			// 
			// teDate
			// 
			this.teDate.EditValue = new System.DateTime(2018, 11, 12, 0, 0, 0, 0);
			this.dxvpMsg.SetIconAlignment(this.teDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.dxvptime.SetIconAlignment(this.teDate, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.teDate.Location = new System.Drawing.Point(139, 290);
			this.teDate.MenuManager = this.barManager1;
			this.teDate.Name = "teDate";
			this.teDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.teDate.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
			this.teDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.teDate.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
			this.teDate.Size = new System.Drawing.Size(207, 20);
			this.teDate.TabIndex = 106;
			this.teDate.Validated += new System.EventHandler(this.teDate_Validated);
			// 
			// barManager1
			// 
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar1,
			this.bar2,
			this.bar3,
			this.bar4});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl3);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl2);
			this.barManager1.DockControls.Add(this.standaloneBarDockControl4);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.bbiTypeAdd,
			this.bbiTypeDel,
			this.bbiFileAdd,
			this.bbiFileDel,
			this.bbiApp,
			this.bbiFilepath});
			this.barManager1.MaxItemId = 6;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar1.FloatLocation = new System.Drawing.Point(231, 335);
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiTypeAdd),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiTypeDel)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
			this.bar1.Text = "Tools";
			// 
			// bbiTypeAdd
			// 
			this.bbiTypeAdd.Caption = "添加";
			this.bbiTypeAdd.Id = 0;
			this.bbiTypeAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiTypeAdd.ImageOptions.Image")));
			this.bbiTypeAdd.Name = "bbiTypeAdd";
			this.bbiTypeAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTypeAdd_ItemClick);
			// 
			// bbiTypeDel
			// 
			this.bbiTypeDel.Caption = "删除";
			this.bbiTypeDel.Id = 1;
			this.bbiTypeDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiTypeDel.ImageOptions.Image")));
			this.bbiTypeDel.Name = "bbiTypeDel";
			this.bbiTypeDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTypeDel_ItemClick);
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.CausesValidation = false;
			this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
			this.standaloneBarDockControl1.Manager = this.barManager1;
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			this.standaloneBarDockControl1.Size = new System.Drawing.Size(62, 26);
			this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			// 
			// bar2
			// 
			this.bar2.BarName = "Custom 2";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar2.FloatLocation = new System.Drawing.Point(261, 446);
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiFileAdd),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiFileDel)});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.AllowRename = true;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl2;
			this.bar2.Text = "Custom 2";
			// 
			// bbiFileAdd
			// 
			this.bbiFileAdd.Caption = "添加";
			this.bbiFileAdd.Id = 2;
			this.bbiFileAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiFileAdd.ImageOptions.Image")));
			this.bbiFileAdd.Name = "bbiFileAdd";
			this.bbiFileAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFileAdd_ItemClick);
			// 
			// bbiFileDel
			// 
			this.bbiFileDel.Caption = "删除";
			this.bbiFileDel.Id = 3;
			this.bbiFileDel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiFileDel.ImageOptions.Image")));
			this.bbiFileDel.Name = "bbiFileDel";
			this.bbiFileDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFileDel_ItemClick);
			// 
			// standaloneBarDockControl2
			// 
			this.standaloneBarDockControl2.CausesValidation = false;
			this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standaloneBarDockControl2.Location = new System.Drawing.Point(0, 0);
			this.standaloneBarDockControl2.Manager = this.barManager1;
			this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
			this.standaloneBarDockControl2.Size = new System.Drawing.Size(62, 26);
			this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
			// 
			// bar3
			// 
			this.bar3.BarName = "Custom 3";
			this.bar3.DockCol = 0;
			this.bar3.DockRow = 0;
			this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar3.FloatLocation = new System.Drawing.Point(701, 186);
			this.bar3.FloatSize = new System.Drawing.Size(46, 29);
			this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiApp)});
			this.bar3.OptionsBar.AllowQuickCustomization = false;
			this.bar3.OptionsBar.AllowRename = true;
			this.bar3.OptionsBar.DrawDragBorder = false;
			this.bar3.StandaloneBarDockControl = this.standaloneBarDockControl3;
			this.bar3.Text = "Custom 3";
			// 
			// bbiApp
			// 
			this.bbiApp.Caption = "选择文件类型";
			this.bbiApp.Id = 4;
			this.bbiApp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiApp.ImageOptions.Image")));
			this.bbiApp.Name = "bbiApp";
			this.bbiApp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiApp_ItemClick);
			// 
			// standaloneBarDockControl3
			// 
			this.standaloneBarDockControl3.CausesValidation = false;
			this.standaloneBarDockControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standaloneBarDockControl3.Location = new System.Drawing.Point(0, 0);
			this.standaloneBarDockControl3.Manager = this.barManager1;
			this.standaloneBarDockControl3.Name = "standaloneBarDockControl3";
			this.standaloneBarDockControl3.Size = new System.Drawing.Size(27, 27);
			this.standaloneBarDockControl3.Text = "standaloneBarDockControl3";
			// 
			// bar4
			// 
			this.bar4.BarName = "Custom 4";
			this.bar4.DockCol = 0;
			this.bar4.DockRow = 0;
			this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.bar4.FloatLocation = new System.Drawing.Point(801, 229);
			this.bar4.FloatSize = new System.Drawing.Size(46, 40);
			this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiFilepath)});
			this.bar4.OptionsBar.AllowQuickCustomization = false;
			this.bar4.OptionsBar.AllowRename = true;
			this.bar4.OptionsBar.DrawDragBorder = false;
			this.bar4.StandaloneBarDockControl = this.standaloneBarDockControl4;
			this.bar4.Text = "Custom 4";
			// 
			// bbiFilepath
			// 
			this.bbiFilepath.Caption = "排除文件路径";
			this.bbiFilepath.Id = 5;
			this.bbiFilepath.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiFilepath.ImageOptions.Image")));
			this.bbiFilepath.Name = "bbiFilepath";
			this.bbiFilepath.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.bbiFilepath.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFilepath_ItemClick);
			// 
			// standaloneBarDockControl4
			// 
			this.standaloneBarDockControl4.CausesValidation = false;
			this.standaloneBarDockControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.standaloneBarDockControl4.Location = new System.Drawing.Point(0, 0);
			this.standaloneBarDockControl4.Manager = this.barManager1;
			this.standaloneBarDockControl4.Name = "standaloneBarDockControl4";
			this.standaloneBarDockControl4.Size = new System.Drawing.Size(27, 27);
			this.standaloneBarDockControl4.Text = "standaloneBarDockControl4";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(807, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 506);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(807, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 506);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(807, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 506);
			// 
			// labelControl8
			// 
			this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelControl8.Appearance.Options.UseFont = true;
			this.labelControl8.Location = new System.Drawing.Point(29, 190);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(60, 17);
			this.labelControl8.TabIndex = 102;
			this.labelControl8.Text = "详细设置：";
			// 
			// ceTimeon
			// 
			this.ceTimeon.Location = new System.Drawing.Point(29, 290);
			this.ceTimeon.MenuManager = this.barManager1;
			this.ceTimeon.Name = "ceTimeon";
			this.ceTimeon.Properties.AllowFocused = false;
			this.ceTimeon.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceTimeon.Properties.Appearance.Options.UseFont = true;
			this.ceTimeon.Properties.Caption = "开启定时任务";
			this.ceTimeon.Size = new System.Drawing.Size(104, 21);
			this.ceTimeon.TabIndex = 101;
			this.ceTimeon.CheckedChanged += new System.EventHandler(this.ceTimeon_CheckedChanged);
			// 
			// ceusb
			// 
			this.ceusb.Location = new System.Drawing.Point(29, 252);
			this.ceusb.MenuManager = this.barManager1;
			this.ceusb.Name = "ceusb";
			this.ceusb.Properties.AllowFocused = false;
			this.ceusb.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceusb.Properties.Appearance.Options.UseFont = true;
			this.ceusb.Properties.Caption = "加密U盘";
			this.ceusb.Size = new System.Drawing.Size(109, 21);
			this.ceusb.TabIndex = 100;
			// 
			// ceshutdown
			// 
			this.ceshutdown.Location = new System.Drawing.Point(29, 213);
			this.ceshutdown.MenuManager = this.barManager1;
			this.ceshutdown.Name = "ceshutdown";
			this.ceshutdown.Properties.AllowFocused = false;
			this.ceshutdown.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ceshutdown.Properties.Appearance.Options.UseFont = true;
			this.ceshutdown.Properties.Caption = "完成任务关闭计算机";
			this.ceshutdown.Size = new System.Drawing.Size(142, 21);
			this.ceshutdown.TabIndex = 99;
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.labelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.labelControl7.Appearance.Options.UseFont = true;
			this.labelControl7.Appearance.Options.UseForeColor = true;
			this.labelControl7.Location = new System.Drawing.Point(29, 26);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(48, 17);
			this.labelControl7.TabIndex = 98;
			this.labelControl7.Text = "任务设置";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelControl5.Appearance.Options.UseFont = true;
			this.labelControl5.Location = new System.Drawing.Point(29, 60);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(132, 17);
			this.labelControl5.TabIndex = 97;
			this.labelControl5.Text = "对加解密任务进行设置。";
			// 
			// rgTasks
			// 
			this.rgTasks.EditValue = ((short)(1));
			this.rgTasks.Location = new System.Drawing.Point(29, 128);
			this.rgTasks.Name = "rgTasks";
			this.rgTasks.Properties.AllowFocused = false;
			this.rgTasks.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgTasks.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rgTasks.Properties.Appearance.Options.UseBackColor = true;
			this.rgTasks.Properties.Appearance.Options.UseFont = true;
			this.rgTasks.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgTasks.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "全盘加密"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(2)), "全盘解密")});
			this.rgTasks.Size = new System.Drawing.Size(308, 28);
			this.rgTasks.TabIndex = 96;
			this.rgTasks.SelectedIndexChanged += new System.EventHandler(this.rgTasks_SelectedIndexChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(28, 105);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(51, 17);
			this.labelControl1.TabIndex = 95;
			this.labelControl1.Text = "任务类型:";
			// 
			// typeview
			// 
			this.typeview.Controls.Add(this.panelControl3);
			this.typeview.Controls.Add(this.gcTypeInfo);
			this.typeview.Controls.Add(this.labelControl6);
			this.typeview.Controls.Add(this.panelControl1);
			this.typeview.Controls.Add(this.labelControl3);
			this.typeview.Location = new System.Drawing.Point(132, 0);
			this.typeview.Name = "typeview";
			this.typeview.Size = new System.Drawing.Size(675, 456);
			this.typeview.TabIndex = 2;
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.standaloneBarDockControl3);
			this.panelControl3.Location = new System.Drawing.Point(620, 92);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(27, 27);
			this.panelControl3.TabIndex = 139;
			// 
			// gcTypeInfo
			// 
			this.gcTypeInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.gcTypeInfo.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gcTypeInfo.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcTypeInfo.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcTypeInfo.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcTypeInfo.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gcTypeInfo.Location = new System.Drawing.Point(29, 120);
			this.gcTypeInfo.MainView = this.gvTypeInfo;
			this.gcTypeInfo.Name = "gcTypeInfo";
			this.gcTypeInfo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riicbImg,
			this.repositoryItemImageComboBox1});
			this.gcTypeInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gcTypeInfo.ShowOnlyPredefinedDetails = true;
			this.gcTypeInfo.Size = new System.Drawing.Size(618, 308);
			this.gcTypeInfo.TabIndex = 137;
			this.gcTypeInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvTypeInfo});
			// 
			// gvTypeInfo
			// 
			this.gvTypeInfo.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.gvTypeInfo.Appearance.Empty.Options.UseBackColor = true;
			this.gvTypeInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.gvTypeInfo.Appearance.EvenRow.Options.UseBackColor = true;
			this.gvTypeInfo.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gvTypeInfo.Appearance.GroupRow.Options.UseFont = true;
			this.gvTypeInfo.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gvTypeInfo.Appearance.HeaderPanel.Options.UseFont = true;
			this.gvTypeInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
			this.gvTypeInfo.Appearance.HorzLine.Options.UseBackColor = true;
			this.gvTypeInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcDiv,
			this.gcUName});
			this.gvTypeInfo.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gvTypeInfo.GridControl = this.gcTypeInfo;
			this.gvTypeInfo.Name = "gvTypeInfo";
			this.gvTypeInfo.OptionsBehavior.Editable = false;
			this.gvTypeInfo.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvTypeInfo.OptionsView.EnableAppearanceEvenRow = true;
			this.gvTypeInfo.OptionsView.ShowGroupPanel = false;
			this.gvTypeInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gvTypeInfo.OptionsView.ShowIndicator = false;
			this.gvTypeInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvTypeInfo.DoubleClick += new System.EventHandler(this.gvTypeInfo_DoubleClick);
			// 
			// gcDiv
			// 
			this.gcDiv.Caption = "文件类型";
			this.gcDiv.FieldName = "type";
			this.gcDiv.Name = "gcDiv";
			this.gcDiv.OptionsColumn.AllowFocus = false;
			this.gcDiv.OptionsColumn.AllowShowHide = false;
			this.gcDiv.Visible = true;
			this.gcDiv.VisibleIndex = 0;
			this.gcDiv.Width = 411;
			// 
			// gcUName
			// 
			this.gcUName.Caption = "备注";
			this.gcUName.FieldName = "mark";
			this.gcUName.Name = "gcUName";
			this.gcUName.OptionsColumn.AllowFocus = false;
			this.gcUName.OptionsColumn.AllowShowHide = false;
			this.gcUName.Visible = true;
			this.gcUName.VisibleIndex = 1;
			this.gcUName.Width = 205;
			// 
			// riicbImg
			// 
			this.riicbImg.AutoHeight = false;
			this.riicbImg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riicbImg.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.riicbImg.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("和工作无关的网站", ((short)(0)), 1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("和工作相关的网站", ((short)(1)), 0)});
			this.riicbImg.Name = "riicbImg";
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.AutoHeight = false;
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("其他", 0, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("蓝牙", 1, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("光驱", 2, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("媒体", 3, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("网络", 4, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("打印机", 5, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("声音", 6, -1),
			new DevExpress.XtraEditors.Controls.ImageComboBoxItem("便携设备", 7, -1)});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelControl6.Appearance.Options.UseFont = true;
			this.labelControl6.Location = new System.Drawing.Point(29, 60);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(120, 17);
			this.labelControl6.TabIndex = 95;
			this.labelControl6.Text = "设置加解密文件类型。";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.standaloneBarDockControl1);
			this.panelControl1.Location = new System.Drawing.Point(27, 92);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(62, 26);
			this.panelControl1.TabIndex = 92;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Appearance.Options.UseForeColor = true;
			this.labelControl3.Location = new System.Drawing.Point(29, 26);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(48, 17);
			this.labelControl3.TabIndex = 90;
			this.labelControl3.Text = "文件类型";
			// 
			// fileview
			// 
			this.fileview.Controls.Add(this.panelControl4);
			this.fileview.Controls.Add(this.labelControl12);
			this.fileview.Controls.Add(this.labelControl11);
			this.fileview.Controls.Add(this.gcFileInfo);
			this.fileview.Controls.Add(this.panelControl2);
			this.fileview.Location = new System.Drawing.Point(132, 0);
			this.fileview.Name = "fileview";
			this.fileview.Size = new System.Drawing.Size(675, 456);
			this.fileview.TabIndex = 4;
			// 
			// panelControl4
			// 
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.standaloneBarDockControl4);
			this.panelControl4.Location = new System.Drawing.Point(620, 92);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(27, 27);
			this.panelControl4.TabIndex = 146;
			// 
			// labelControl12
			// 
			this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.labelControl12.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.labelControl12.Appearance.Options.UseFont = true;
			this.labelControl12.Appearance.Options.UseForeColor = true;
			this.labelControl12.Location = new System.Drawing.Point(29, 26);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(48, 17);
			this.labelControl12.TabIndex = 145;
			this.labelControl12.Text = "排除路径";
			// 
			// labelControl11
			// 
			this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			this.labelControl11.Appearance.Options.UseFont = true;
			this.labelControl11.Appearance.Options.UseForeColor = true;
			this.labelControl11.Location = new System.Drawing.Point(29, 60);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(144, 17);
			this.labelControl11.TabIndex = 144;
			this.labelControl11.Text = "设置加解密文件排除路径。";
			// 
			// gcFileInfo
			// 
			this.gcFileInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.gcFileInfo.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gcFileInfo.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcFileInfo.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcFileInfo.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcFileInfo.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gcFileInfo.Location = new System.Drawing.Point(29, 120);
			this.gcFileInfo.MainView = this.gvFileInfo;
			this.gcFileInfo.Name = "gcFileInfo";
			this.gcFileInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gcFileInfo.ShowOnlyPredefinedDetails = true;
			this.gcFileInfo.Size = new System.Drawing.Size(618, 308);
			this.gcFileInfo.TabIndex = 143;
			this.gcFileInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvFileInfo});
			// 
			// gvFileInfo
			// 
			this.gvFileInfo.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.gvFileInfo.Appearance.Empty.Options.UseBackColor = true;
			this.gvFileInfo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.gvFileInfo.Appearance.EvenRow.Options.UseBackColor = true;
			this.gvFileInfo.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gvFileInfo.Appearance.GroupRow.Options.UseFont = true;
			this.gvFileInfo.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gvFileInfo.Appearance.HeaderPanel.Options.UseFont = true;
			this.gvFileInfo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
			this.gvFileInfo.Appearance.HorzLine.Options.UseBackColor = true;
			this.gvFileInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1,
			this.gridColumn2});
			this.gvFileInfo.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gvFileInfo.GridControl = this.gcFileInfo;
			this.gvFileInfo.Name = "gvFileInfo";
			this.gvFileInfo.OptionsBehavior.Editable = false;
			this.gvFileInfo.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvFileInfo.OptionsView.EnableAppearanceEvenRow = true;
			this.gvFileInfo.OptionsView.ShowGroupPanel = false;
			this.gvFileInfo.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gvFileInfo.OptionsView.ShowIndicator = false;
			this.gvFileInfo.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gvFileInfo.DoubleClick += new System.EventHandler(this.gvFileInfo_DoubleClick);
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "文件路径";
			this.gridColumn1.FieldName = "type";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.AllowShowHide = false;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 411;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "备注";
			this.gridColumn2.FieldName = "mark";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.AllowShowHide = false;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 205;
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.standaloneBarDockControl2);
			this.panelControl2.Location = new System.Drawing.Point(27, 92);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(62, 26);
			this.panelControl2.TabIndex = 142;
			// 
			// bvtiNormal
			// 
			this.bvtiNormal.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bvtiNormal.Appearance.Options.UseFont = true;
			this.bvtiNormal.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtiNormal.AppearanceDisabled.Options.UseFont = true;
			this.bvtiNormal.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtiNormal.AppearanceHover.Options.UseFont = true;
			this.bvtiNormal.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtiNormal.AppearanceSelected.Options.UseFont = true;
			this.bvtiNormal.Caption = "常规设置";
			this.bvtiNormal.ContentControl = this.normalview;
			this.bvtiNormal.Name = "bvtiNormal";
			this.bvtiNormal.Selected = true;
			// 
			// bvtisetting
			// 
			this.bvtisetting.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bvtisetting.Appearance.Options.UseFont = true;
			this.bvtisetting.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtisetting.AppearanceDisabled.Options.UseFont = true;
			this.bvtisetting.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtisetting.AppearanceHover.Options.UseFont = true;
			this.bvtisetting.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtisetting.AppearanceSelected.Options.UseFont = true;
			this.bvtisetting.Caption = "任务设置";
			this.bvtisetting.ContentControl = this.settingview;
			this.bvtisetting.Name = "bvtisetting";
			// 
			// bvtitype
			// 
			this.bvtitype.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtitype.Appearance.Options.UseFont = true;
			this.bvtitype.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtitype.AppearanceDisabled.Options.UseFont = true;
			this.bvtitype.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtitype.AppearanceHover.Options.UseFont = true;
			this.bvtitype.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bvtitype.AppearanceSelected.Options.UseFont = true;
			this.bvtitype.Caption = "文件类型";
			this.bvtitype.ContentControl = this.typeview;
			this.bvtitype.Name = "bvtitype";
			// 
			// bvtiFile
			// 
			this.bvtiFile.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bvtiFile.Appearance.Options.UseFont = true;
			this.bvtiFile.AppearanceDisabled.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtiFile.AppearanceDisabled.Options.UseFont = true;
			this.bvtiFile.AppearanceHover.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtiFile.AppearanceHover.Options.UseFont = true;
			this.bvtiFile.AppearanceSelected.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.bvtiFile.AppearanceSelected.Options.UseFont = true;
			this.bvtiFile.Caption = "排除路径";
			this.bvtiFile.ContentControl = this.fileview;
			this.bvtiFile.Name = "bvtiFile";
			// 
			// DLPLockerForm
			// 
			this.AcceptButton = this.sbOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.sbCancel;
			this.ClientSize = new System.Drawing.Size(807, 506);
			this.Controls.Add(this.backstageViewControl1);
			this.Controls.Add(this.pcBottom);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLPLockerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "全盘加解密";
			this.Load += new System.EventHandler(this.DLPLockerForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pcBottom)).EndInit();
			this.pcBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pcUser)).EndInit();
			this.pcUser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.img.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
			this.backstageViewControl1.ResumeLayout(false);
			this.normalview.ResumeLayout(false);
			this.normalview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
			this.settingview.ResumeLayout(false);
			this.settingview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.teDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceTimeon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceusb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceshutdown.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgTasks.Properties)).EndInit();
			this.typeview.ResumeLayout(false);
			this.typeview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcTypeInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvTypeInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riicbImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.fileview.ResumeLayout(false);
			this.fileview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcFileInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFileInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dxvpMsg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxvptime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
