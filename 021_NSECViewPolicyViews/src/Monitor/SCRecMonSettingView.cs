using NSEC.Controls;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Monitor;
using static NSEC.Core.Util.CommonEventHandler;
using NSEC.MP.Common;
using System;
using System.Windows.Forms;

namespace NSEC.View.Policy.Views.Monitor
{
	/// <summary>
	/// Settings page whose recording options round-trip through the policy's additional XML string.
	/// </summary>
	public class SCRecMonSettingView : BaseModule
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;

		private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;

		private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;

		private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;

		private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;

		private DevExpress.XtraEditors.PanelControl panelControl1;

		private CommonControls.PolicyNormalView normalView;

		private DevExpress.XtraEditors.TrackBarControl tbcQuality;

		private DevExpress.XtraEditors.LabelControl lcQuality;

		private DevExpress.XtraEditors.LabelControl labelControl8;

		private DevExpress.XtraEditors.TrackBarControl tbcCutOff;

		private DevExpress.XtraEditors.LabelControl lcBackup;

		private DevExpress.XtraEditors.CheckEdit ceBackup;

		private DevExpress.XtraEditors.LabelControl lcCutOff;

		private DevExpress.XtraEditors.LabelControl labelControl6;

		private DevExpress.XtraEditors.SpinEdit seKeep;

		private DevExpress.XtraEditors.TrackBarControl tbcSpeed;

		private DevExpress.XtraEditors.LabelControl labelControl2;

		private DevExpress.XtraEditors.LabelControl lcNote;

		private DevExpress.XtraEditors.LabelControl labelControl4;

		private DevExpress.XtraEditors.LabelControl labelControl3;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private DevExpress.XtraEditors.LabelControl lcTitle;

		private DevExpress.XtraEditors.LabelControl lcDes;

		private DevExpress.XtraEditors.CheckEdit ceShutDownload;

		public event AdditionalEventHandler ScRecEvent;

		public SCRecMonSettingView()
		{
			this.InitializeComponent();
			// Product type One shows different backup texts.
			if (AppProfile.GetInstance().ProductType == _ProductType.One)
			{
				this.ceBackup.Text = TextResources.SCRec001;
				this.lcBackup.Text = TextResources.SCRec002;
				return;
			}
			this.ceBackup.Text = TextResources.SCRec003;
			this.lcBackup.Text = TextResources.SCRec004;
		}

		public override void LoadLayout(object obj)
		{
			CommonParam commonParam = obj as CommonParam;
			if (commonParam == null)
			{
				return;
			}
			this.normalView.LoadLayout(commonParam);
			if (!string.IsNullOrEmpty(commonParam.additional))
			{
				ScSettingData scSettingData = ScreenVideo.GetScSettingData(commonParam.additional);
				this.tbcSpeed.Value = scSettingData.Speed;
				this.seKeep.Value = (decimal)scSettingData.Keep;
				this.ceBackup.EditValue = scSettingData.Backup;
				this.ceShutDownload.EditValue = scSettingData.shutdownupload;
				// Holding Shift while the page loads, or a stored cut-off of 2, lowers the minimum
				// to -1 and exposes the extra position whose label is added last with value -1.
				// Otherwise that position stays out of reach.
				this.tbcCutOff.Properties.Minimum = (((Control.ModifierKeys & Keys.Shift) == Keys.Shift || scSettingData.CutOff == 2) ? -1 : 0);
				// Stored levels are matched against label text, not slider positions. If no label
				// matches, the slider keeps its current value.
				foreach (DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel in this.tbcCutOff.Properties.Labels)
				{
					if (trackBarLabel.Label.ToString().Equals(scSettingData.CutOff.ToString()))
					{
						this.tbcCutOff.Value = trackBarLabel.Value;
						break;
					}
				}
				foreach (DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 in this.tbcQuality.Properties.Labels)
				{
					if (trackBarLabel2.Label.ToString().Equals(scSettingData.Quality.ToString()))
					{
						this.tbcQuality.Value = trackBarLabel2.Value;
						break;
					}
				}
			}
			else
			{
				// With no stored settings the designer defaults stay (speed 2, cut-off 1, quality
				// 2). These texts are the ones the change handlers show for those positions.
				this.ceShutDownload.EditValue = 0;
				this.lcNote.Text = TextResources.ScRecord005;
				this.lcCutOff.Text = TextResources.ScRecord013;
				this.lcQuality.Text = TextResources.ScRecord022;
			}
			// Shutdown upload can only be edited while backup is checked. This is set again after
			// loading so it matches the loaded state.
			this.ceShutDownload.Enabled = this.ceBackup.Checked;
		}

		private void tbcSpeed_EditValueChanged(object sender, EventArgs e)
		{
			switch (this.tbcSpeed.Value)
			{
			case 1:
				this.lcNote.Text = TextResources.ScRecord006;
				return;
			case 2:
				this.lcNote.Text = TextResources.ScRecord005;
				return;
			case 3:
				this.lcNote.Text = TextResources.ScRecord004;
				return;
			default:
				return;
			}
		}

		private void tbcCutOff_EditValueChanged(object sender, EventArgs e)
		{
			switch (this.tbcCutOff.Value)
			{
			case -1:
				this.lcCutOff.Text = TextResources.ScRecord019;
				return;
			case 0:
				this.lcCutOff.Text = TextResources.ScRecord018;
				break;
			case 1:
				this.lcCutOff.Text = TextResources.ScRecord013;
				return;
			case 2:
				this.lcCutOff.Text = TextResources.ScRecord014;
				return;
			case 3:
				this.lcCutOff.Text = TextResources.ScRecord015;
				return;
			case 4:
				this.lcCutOff.Text = TextResources.ScRecord016;
				return;
			case 5:
				this.lcCutOff.Text = TextResources.ScRecord017;
				break;
			default:
				return;
			}
		}

		private void tbcQuality_EditValueChanged(object sender, EventArgs e)
		{
			switch (this.tbcQuality.Value)
			{
			case 0:
				this.lcQuality.Text = TextResources.ScRecord024;
				return;
			case 1:
				this.lcQuality.Text = TextResources.ScRecord023;
				return;
			case 2:
				this.lcQuality.Text = TextResources.ScRecord022;
				return;
			case 3:
				this.lcQuality.Text = TextResources.ScRecord021;
				return;
			case 4:
				this.lcQuality.Text = TextResources.ScRecord020;
				return;
			default:
				this.lcQuality.Text = "";
				return;
			}
		}

		private string GetAdditional()
		{
			// Labels are indexed by list position, and positions 0..5 carry values 0..5, so value
			// 3 reads Labels[3]. The -1 label sits last, at index Count-1 (6).
			int labelIndex = (this.tbcCutOff.Value == -1) ? (this.tbcCutOff.Properties.Labels.Count - 1) : this.tbcCutOff.Value;
			int level = Convert.ToInt32(this.tbcCutOff.Properties.Labels[labelIndex].Label.ToString());
			// A quality value of -1 falls back to index 2, the designer default.
			labelIndex = ((this.tbcQuality.Value == -1) ? 2 : this.tbcQuality.Value);
			int quality = Convert.ToInt32(this.tbcQuality.Properties.Labels[labelIndex].Label.ToString());
			// Backup is checked as "1" and unchecked as "0" strings, while shutdown upload uses
			// the integers 1 and 0.
			return ScreenVideo.CreateXml(new ScSettingData(this.tbcSpeed.Value, (int)this.seKeep.Value, level, this.ceBackup.EditValue.ToString(), quality)
			{
				shutdownupload = Convert.ToInt16(this.ceShutDownload.EditValue)
			});
		}

		public override object GetSaveValue()
		{
			CommonParam commonParam = this.normalView.GetSaveValue() as CommonParam;
			if (commonParam == null)
			{
				// A fresh parameter still carries the recording settings when the common view
				// returns none.
				commonParam = new CommonParam();
			}
			string additional = this.GetAdditional();
			// Subscribers get the same XML that is stored in the returned parameter.
			if (this.ScRecEvent != null)
			{
				this.ScRecEvent(additional);
			}
			commonParam.retError = CommonError.Success;
			commonParam.additional = additional;
			return commonParam;
		}

		private void ceBackup_CheckedChanged(object sender, EventArgs e)
		{
			this.ceShutDownload.Enabled = this.ceBackup.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SCRecMonSettingView));
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel12 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
			this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.ceShutDownload = new DevExpress.XtraEditors.CheckEdit();
			this.lcDes = new DevExpress.XtraEditors.LabelControl();
			this.lcTitle = new DevExpress.XtraEditors.LabelControl();
			this.tbcQuality = new DevExpress.XtraEditors.TrackBarControl();
			this.lcQuality = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.tbcCutOff = new DevExpress.XtraEditors.TrackBarControl();
			this.lcBackup = new DevExpress.XtraEditors.LabelControl();
			this.ceBackup = new DevExpress.XtraEditors.CheckEdit();
			this.lcCutOff = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.seKeep = new DevExpress.XtraEditors.SpinEdit();
			this.tbcSpeed = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.lcNote = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.backstageViewTabItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.normalView = new NSEC.View.Policy.CommonControls.PolicyNormalView();
			((System.ComponentModel.ISupportInitialize)this.backstageViewControl1).BeginInit();
			this.backstageViewControl1.SuspendLayout();
			this.backstageViewClientControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			this.backstageViewClientControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ceShutDownload.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbcQuality).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbcQuality.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbcCutOff).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbcCutOff.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ceBackup.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.seKeep.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbcSpeed).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.tbcSpeed.Properties).BeginInit();
			base.SuspendLayout();
			this.backstageViewControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
			this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
			this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
			componentResourceManager.ApplyResources(this.backstageViewControl1, "backstageViewControl1");
			this.backstageViewControl1.Items.Add(this.backstageViewTabItem1);
			this.backstageViewControl1.Items.Add(this.backstageViewTabItem2);
			this.backstageViewControl1.Name = "backstageViewControl1";
			this.backstageViewControl1.SelectedTab = this.backstageViewTabItem2;
			this.backstageViewControl1.SelectedTabIndex = 1;
			this.backstageViewControl1.VisibleInDesignTime = true;
			this.backstageViewClientControl1.Controls.Add(this.panelControl1);
			componentResourceManager.ApplyResources(this.backstageViewClientControl1, "backstageViewClientControl1");
			this.backstageViewClientControl1.Name = "backstageViewClientControl1";
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.normalView);
			componentResourceManager.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			this.backstageViewClientControl2.Controls.Add(this.ceShutDownload);
			this.backstageViewClientControl2.Controls.Add(this.lcDes);
			this.backstageViewClientControl2.Controls.Add(this.lcTitle);
			this.backstageViewClientControl2.Controls.Add(this.tbcQuality);
			this.backstageViewClientControl2.Controls.Add(this.lcQuality);
			this.backstageViewClientControl2.Controls.Add(this.labelControl8);
			this.backstageViewClientControl2.Controls.Add(this.tbcCutOff);
			this.backstageViewClientControl2.Controls.Add(this.lcBackup);
			this.backstageViewClientControl2.Controls.Add(this.ceBackup);
			this.backstageViewClientControl2.Controls.Add(this.lcCutOff);
			this.backstageViewClientControl2.Controls.Add(this.labelControl6);
			this.backstageViewClientControl2.Controls.Add(this.seKeep);
			this.backstageViewClientControl2.Controls.Add(this.tbcSpeed);
			this.backstageViewClientControl2.Controls.Add(this.labelControl2);
			this.backstageViewClientControl2.Controls.Add(this.lcNote);
			this.backstageViewClientControl2.Controls.Add(this.labelControl4);
			this.backstageViewClientControl2.Controls.Add(this.labelControl3);
			this.backstageViewClientControl2.Controls.Add(this.labelControl1);
			componentResourceManager.ApplyResources(this.backstageViewClientControl2, "backstageViewClientControl2");
			this.backstageViewClientControl2.Name = "backstageViewClientControl2";
			componentResourceManager.ApplyResources(this.ceShutDownload, "ceShutDownload");
			this.ceShutDownload.Name = "ceShutDownload";
			this.ceShutDownload.Properties.AllowFocused = false;
			this.ceShutDownload.Properties.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("ceShutDownload.Properties.Appearance.Font");
			this.ceShutDownload.Properties.Appearance.Options.UseFont = true;
			this.ceShutDownload.Properties.AutoWidth = true;
			this.ceShutDownload.Properties.Caption = componentResourceManager.GetString("ceShutDownload.Properties.Caption");
			this.ceShutDownload.Properties.ValueChecked = 1;
			this.ceShutDownload.Properties.ValueUnchecked = 0;
			this.lcDes.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("lcDes.Appearance.Font");
			this.lcDes.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.lcDes, "lcDes");
			this.lcDes.Name = "lcDes";
			this.lcTitle.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("lcTitle.Appearance.Font");
			this.lcTitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 87, 154);
			this.lcTitle.Appearance.Options.UseFont = true;
			this.lcTitle.Appearance.Options.UseForeColor = true;
			componentResourceManager.ApplyResources(this.lcTitle, "lcTitle");
			this.lcTitle.Name = "lcTitle";
			componentResourceManager.ApplyResources(this.tbcQuality, "tbcQuality");
			this.tbcQuality.Name = "tbcQuality";
			this.tbcQuality.Properties.AutoSize = false;
			this.tbcQuality.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.tbcQuality.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			componentResourceManager.ApplyResources(trackBarLabel, "trackBarLabel13");
			componentResourceManager.ApplyResources(trackBarLabel2, "trackBarLabel14");
			trackBarLabel2.Value = 1;
			componentResourceManager.ApplyResources(trackBarLabel3, "trackBarLabel15");
			trackBarLabel3.Value = 2;
			componentResourceManager.ApplyResources(trackBarLabel4, "trackBarLabel16");
			trackBarLabel4.Value = 3;
			componentResourceManager.ApplyResources(trackBarLabel5, "trackBarLabel17");
			trackBarLabel5.Value = 4;
			this.tbcQuality.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[]
			{
				trackBarLabel,
				trackBarLabel2,
				trackBarLabel3,
				trackBarLabel4,
				trackBarLabel5
			});
			this.tbcQuality.Properties.Maximum = 4;
			this.tbcQuality.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbcQuality.Value = 2;
			this.tbcQuality.EditValueChanged += new System.EventHandler(this.tbcQuality_EditValueChanged);
			this.lcQuality.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("lcQuality.Appearance.Font");
			this.lcQuality.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.lcQuality, "lcQuality");
			this.lcQuality.Name = "lcQuality";
			this.labelControl8.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl8.Appearance.Font");
			this.labelControl8.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			componentResourceManager.ApplyResources(this.tbcCutOff, "tbcCutOff");
			this.tbcCutOff.Name = "tbcCutOff";
			this.tbcCutOff.Properties.AutoSize = false;
			this.tbcCutOff.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.tbcCutOff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			componentResourceManager.ApplyResources(trackBarLabel6, "trackBarLabel1");
			componentResourceManager.ApplyResources(trackBarLabel7, "trackBarLabel2");
			trackBarLabel7.Value = 1;
			componentResourceManager.ApplyResources(trackBarLabel8, "trackBarLabel3");
			trackBarLabel8.Value = 2;
			componentResourceManager.ApplyResources(trackBarLabel9, "trackBarLabel4");
			trackBarLabel9.Value = 3;
			componentResourceManager.ApplyResources(trackBarLabel10, "trackBarLabel5");
			trackBarLabel10.Value = 4;
			componentResourceManager.ApplyResources(trackBarLabel11, "trackBarLabel18");
			trackBarLabel11.Value = 5;
			componentResourceManager.ApplyResources(trackBarLabel12, "trackBarLabel19");
			trackBarLabel12.Value = -1;
			this.tbcCutOff.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[]
			{
				trackBarLabel6,
				trackBarLabel7,
				trackBarLabel8,
				trackBarLabel9,
				trackBarLabel10,
				trackBarLabel11,
				trackBarLabel12
			});
			this.tbcCutOff.Properties.Maximum = 5;
			this.tbcCutOff.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbcCutOff.Value = 1;
			this.tbcCutOff.EditValueChanged += new System.EventHandler(this.tbcCutOff_EditValueChanged);
			this.lcBackup.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("lcBackup.Appearance.Font");
			this.lcBackup.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.lcBackup.Appearance.Options.UseFont = true;
			this.lcBackup.Appearance.Options.UseForeColor = true;
			componentResourceManager.ApplyResources(this.lcBackup, "lcBackup");
			this.lcBackup.Name = "lcBackup";
			componentResourceManager.ApplyResources(this.ceBackup, "ceBackup");
			this.ceBackup.Name = "ceBackup";
			this.ceBackup.Properties.AllowFocused = false;
			this.ceBackup.Properties.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("ceBackup.Properties.Appearance.Font");
			this.ceBackup.Properties.Appearance.Options.UseFont = true;
			this.ceBackup.Properties.Caption = componentResourceManager.GetString("ceBackup.Properties.Caption");
			this.ceBackup.Properties.ValueChecked = "1";
			this.ceBackup.Properties.ValueUnchecked = "0";
			this.ceBackup.CheckedChanged += new System.EventHandler(this.ceBackup_CheckedChanged);
			this.lcCutOff.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("lcCutOff.Appearance.Font");
			this.lcCutOff.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.lcCutOff, "lcCutOff");
			this.lcCutOff.Name = "lcCutOff";
			this.labelControl6.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl6.Appearance.Font");
			this.labelControl6.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			componentResourceManager.ApplyResources(this.seKeep, "seKeep");
			this.seKeep.Name = "seKeep";
			this.seKeep.Properties.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("seKeep.Properties.Appearance.Font");
			this.seKeep.Properties.Appearance.Options.UseFont = true;
			this.seKeep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("seKeep.Properties.Buttons"))
			});
			this.seKeep.Properties.IsFloatValue = false;
			this.seKeep.Properties.Mask.EditMask = componentResourceManager.GetString("seKeep.Properties.Mask.EditMask");
			this.seKeep.Properties.MaxValue = new decimal(new int[]
			{
				180,
				0,
				0,
				0
			});
			this.seKeep.Properties.MinValue = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this.tbcSpeed, "tbcSpeed");
			this.tbcSpeed.Name = "tbcSpeed";
			this.tbcSpeed.Properties.AutoSize = false;
			this.tbcSpeed.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.tbcSpeed.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tbcSpeed.Properties.Maximum = 3;
			this.tbcSpeed.Properties.Minimum = 1;
			this.tbcSpeed.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbcSpeed.Value = 2;
			this.tbcSpeed.EditValueChanged += new System.EventHandler(this.tbcSpeed_EditValueChanged);
			this.labelControl2.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl2.Appearance.Font");
			this.labelControl2.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			this.lcNote.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("lcNote.Appearance.Font");
			this.lcNote.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.lcNote, "lcNote");
			this.lcNote.Name = "lcNote";
			this.labelControl4.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl4.Appearance.Font");
			this.labelControl4.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			this.labelControl3.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl3.Appearance.Font");
			this.labelControl3.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			this.labelControl1.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("labelControl1.Appearance.Font");
			this.labelControl1.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			this.backstageViewTabItem1.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem1.Appearance.Font");
			this.backstageViewTabItem1.Appearance.Options.UseFont = true;
			this.backstageViewTabItem1.AppearanceDisabled.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem1.AppearanceDisabled.Font");
			this.backstageViewTabItem1.AppearanceDisabled.Options.UseFont = true;
			this.backstageViewTabItem1.AppearanceHover.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem1.AppearanceHover.Font");
			this.backstageViewTabItem1.AppearanceHover.Options.UseFont = true;
			this.backstageViewTabItem1.AppearanceSelected.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem1.AppearanceSelected.Font");
			this.backstageViewTabItem1.AppearanceSelected.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.backstageViewTabItem1, "backstageViewTabItem1");
			this.backstageViewTabItem1.ContentControl = this.backstageViewClientControl1;
			this.backstageViewTabItem1.Name = "backstageViewTabItem1";
			this.backstageViewTabItem2.Appearance.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem2.Appearance.Font");
			this.backstageViewTabItem2.Appearance.Options.UseFont = true;
			this.backstageViewTabItem2.AppearanceDisabled.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem2.AppearanceDisabled.Font");
			this.backstageViewTabItem2.AppearanceDisabled.Options.UseFont = true;
			this.backstageViewTabItem2.AppearanceHover.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem2.AppearanceHover.Font");
			this.backstageViewTabItem2.AppearanceHover.Options.UseFont = true;
			this.backstageViewTabItem2.AppearanceSelected.Font = (System.Drawing.Font)componentResourceManager.GetObject("backstageViewTabItem2.AppearanceSelected.Font");
			this.backstageViewTabItem2.AppearanceSelected.Options.UseFont = true;
			componentResourceManager.ApplyResources(this.backstageViewTabItem2, "backstageViewTabItem2");
			this.backstageViewTabItem2.ContentControl = this.backstageViewClientControl2;
			this.backstageViewTabItem2.Name = "backstageViewTabItem2";
			this.backstageViewTabItem2.Selected = true;
			componentResourceManager.ApplyResources(this.normalView, "normalView");
			this.normalView.Name = "normalView";
			this.normalView.ZoomFactor = 1f;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.Controls.Add(this.backstageViewControl1);
			base.Name = "SCRecMonSettingView";
			((System.ComponentModel.ISupportInitialize)this.backstageViewControl1).EndInit();
			this.backstageViewControl1.ResumeLayout(false);
			this.backstageViewClientControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.backstageViewClientControl2.ResumeLayout(false);
			this.backstageViewClientControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ceShutDownload.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbcQuality.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbcQuality).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbcCutOff.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbcCutOff).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ceBackup.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.seKeep.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbcSpeed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tbcSpeed).EndInit();
			base.ResumeLayout(false);
		}
	}
}
