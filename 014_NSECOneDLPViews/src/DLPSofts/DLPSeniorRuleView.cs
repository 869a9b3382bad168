/*
 * A modal dialog for creating or editing one advanced encryption rule (AppRuleData) over three
 * backstage tabs: general settings, the kernel and application rule lines, and control-attribute
 * check boxes. The constructor fills the prefix lists and validation rules, then loads an existing
 * rule when one is passed. Check-box handlers keep dependent options enabled or cleared as a
 * group. On OK, CheckValidationRule gates the save. If it passes, the form state is packed into a
 * new AppRuleData and handed to RulesEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Common.Controls.Views;
using NSEC.Core.Models.DLP;
using NSEC.Core.Util;
using NSEC.MP.Common;

namespace NSEC.OneDLP.Views.DLPSofts
{
	public class DLPSeniorRuleView : XtraForm
	{
		/// <summary>
		/// Signature of RulesEvent, which receives the assembled rule when OK succeeds.
		/// </summary>
		public delegate void RulesEventHandler(AppRuleData arg);

		/// <summary>
		/// True when the constructor got null, meaning a new rule; it chooses Create or Edit as the
		/// outgoing operation.
		/// </summary>
		private readonly bool _addOrModify;

		/// <summary>
		/// SHA256 values for verification mode; it is replaced wholesale by the Sha256Form
		/// callback, not merged.
		/// </summary>
		private List<string> _sha256 = new List<string>();

		/// <summary>
		/// Allowed first characters of each non-empty kernel line, filled by GetKernals.
		/// </summary>
		private readonly List<string> _kernelList = new List<string>();

		/// <summary>
		/// Allowed first characters of each non-empty application line, filled by GetApplication.
		/// </summary>
		private readonly List<string> _appList = new List<string>();

		private IContainer components;

		private PanelControl pcBottom;

		private SimpleButton sbOK;

		private SimpleButton sbCancel;

		private PanelControl panelControl1;

		private BackstageViewControl bvcsenior;

		private BackstageViewClientControl backstageViewClientControl1;

		private BackstageViewTabItem bvtiGeneral;

		private SelfLink hleType;

		private TextEdit teDes;

		private TextEdit teProcess;

		private LabelControl lcValidation_type;

		private LabelControl labelControl1;

		private LabelControl labelControl6;

		private LabelControl lcTitle;

		private CheckedComboBoxEdit ccbeOS;

		private LabelControl labelControl5;

		private ImageComboBoxEdit icbetype;

		private BackstageViewClientControl backstageViewClientControl2;

		private BackstageViewTabItem bvtiRule;

		private LabelControl labelControl2;

		private MemoEdit meApplication;

		private MemoEdit meKernel;

		private LabelControl lcApp;

		private LabelControl lcKernel;

		private BackstageViewClientControl backstageViewClientControl3;

		private BackstageViewTabItem bvtiControl;

		private LabelControl labelControl7;

		private CheckEdit ceDirectoryQuery;

		private LabelControl labelControl8;

		private LabelControl labelControl9;

		private CheckEdit ceSvchost;

		private CheckEdit ceChildRemove;

		private CheckEdit ceChildClose;

		private CheckEdit ceOpenFile;

		private CheckEdit ceProcessDir;

		private CheckEdit ceGlobal;

		private CheckEdit ceExplorer;

		private CheckEdit ceParentInherit;

		private CheckEdit ceChildInherit;

		private CheckEdit ceTrigger;

		private CheckEdit ceParentVerify;

		private DXValidationProvider dxvpMsg;

		private Splitter splitter1;

		private LabelControl labelControl3;

		private ImageComboBoxEdit icbRuleType;

		/// <summary>
		/// Raised from sbOK_Click only after validation passes, and only if someone has subscribed.
		/// </summary>
		public event RulesEventHandler RulesEvent;

		public DLPSeniorRuleView(AppRuleData detail)
		{
			InitializeComponent();
			// Prefix lists are filled here once per form; CheckValidationRule depends on them.
			GetKernals();
			GetApplication();
			_addOrModify = detail == null;
			// teProcess.Tag carries the rule's identity: a fresh GUID for a new rule, or the
			// existing Guid when editing; sbOK_Click writes it back.
			teProcess.Tag = ((detail == null) ? Guid.NewGuid().ToString() : detail.Guid);
			SetValidationRule();
			if (!_addOrModify)
			{
				InitDetails(detail);
			}
		}

		private void DLPSeniorRuleView_Load(object sender, EventArgs e)
		{
		}

		private void GetKernals()
		{
			_kernelList.Add("-");
			_kernelList.Add("+");
			_kernelList.Add("~");
			_kernelList.Add(">");
		}

		private void GetApplication()
		{
			_appList.Add("!");
			_appList.Add("&");
			_appList.Add("@");
			_appList.Add("#");
			_appList.Add("$");
			_appList.Add("%");
			_appList.Add("^");
			_appList.Add("=");
			_appList.Add("{");
			_appList.Add("_");
		}

		/// <summary>
		/// Copies a stored rule into the controls; stored strings are semicolon-separated and are
		/// split back into lists or lines here.
		/// </summary>
		private void InitDetails(AppRuleData data)
		{
			teProcess.Text = data.Process;
			teDes.Text = data.Des;
			icbRuleType.EditValue = data.Ruletype;
			icbetype.SelectedIndex = data.ValidationType;
			if (!string.IsNullOrEmpty(data.Sha256Official))
			{
				// A stored value like "a;b;" splits into "a", "b" and a trailing empty entry;
				// sbOK_Click drops empty entries before saving.
				_sha256 = data.Sha256Official.Split(';').ToList();
			}
			ControlAttributes controlAttributes = DLPType.GetControlAttributes(data.ControlAttributes);
			// Adds a space after each separator ("5.1;6.1" becomes "5.1; 6.1") for the checked
			// combo; sbOK_Click strips spaces again on save.
			ccbeOS.SetEditValue(controlAttributes.Os.Replace(";", "; "));
			ceDirectoryQuery.EditValue = controlAttributes.DirQuery;
			ceChildInherit.EditValue = controlAttributes.ChildInherit;
			ceChildClose.EditValue = controlAttributes.ChildClose;
			ceParentInherit.EditValue = controlAttributes.ParentInherit;
			ceChildRemove.EditValue = controlAttributes.ChildRemove;
			ceParentVerify.EditValue = controlAttributes.ParentVerify;
			// Svchost is set before Explorer: Explorer's handler recomputes ParentVerify from both.
			ceSvchost.EditValue = controlAttributes.Svchost;
			ceExplorer.EditValue = controlAttributes.Explorer;
			ceTrigger.EditValue = controlAttributes.Trigger;
			ceGlobal.EditValue = controlAttributes.Global;
			ceProcessDir.EditValue = controlAttributes.ProcessDir;
			ceOpenFile.EditValue = controlAttributes.OpenFile;
			// Each semicolon-separated entry becomes one memo line.
			meKernel.Lines = data.L1Ctrl.Split(';').ToArray();
			meApplication.Lines = data.L2Ctrl.Split(';').ToArray();
		}

		/// <summary>
		/// Registers not-blank rules for the process name and the OS selection only; the
		/// description has none.
		/// </summary>
		private void SetValidationRule()
		{
			ConditionValidationRule conditionValidationRule = new ConditionValidationRule();
			conditionValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidationRule.ErrorType = ErrorType.Information;
			conditionValidationRule.ErrorText = TextResources.DlpRule010;
			dxvpMsg.SetValidationRule(teProcess, conditionValidationRule);
			conditionValidationRule = new ConditionValidationRule { ConditionOperator = ConditionOperator.IsNotBlank, ErrorType = ErrorType.Information };
			conditionValidationRule.ErrorText = TextResources.Distribution005;
			dxvpMsg.SetValidationRule(ccbeOS, conditionValidationRule);
		}

		/// <summary>
		/// Runs after teProcess or teDes loses focus; it shows the provider's error when the text
		/// is empty and clears it otherwise.
		/// </summary>
		private void Text_Validate(object sender, EventArgs e)
		{
			if (!(sender is Control control))
			{
				return;
			}
			if (string.IsNullOrEmpty(control.Text))
			{
				dxvpMsg.Validate(control);
			}
			else
			{
				dxvpMsg.RemoveControlError(control);
			}
		}

		/// <summary>
		/// The SHA256 link is shown only in verification mode (index 1).
		/// </summary>
		private void icbetype_SelectedIndexChanged(object sender, EventArgs e)
		{
			hleType.Visible = icbetype.SelectedIndex == 1;
		}

		/// <summary>
		/// Checking ParentVerify checks Explorer and enables both Explorer and Svchost; unchecking
		/// clears and disables both.
		/// </summary>
		private void ceParentVerify_CheckedChanged(object sender, EventArgs e)
		{
			if (ceParentVerify.Checked)
			{
				ceExplorer.Checked = true;
				ceExplorer.Enabled = (ceSvchost.Enabled = true);
				return;
			}
			ceExplorer.Checked = (ceSvchost.Checked = false);
			ceExplorer.Enabled = (ceSvchost.Enabled = false);
		}

		/// <summary>
		/// Trigger gates Global, ProcessDir and OpenFile: checking enables them, and unchecking
		/// clears and disables all three.
		/// </summary>
		private void ceTrigger_CheckedChanged(object sender, EventArgs e)
		{
			if (ceTrigger.Checked)
			{
				CheckEdit checkEdit = ceGlobal;
				bool enabled = (ceProcessDir.Enabled = (ceOpenFile.Enabled = true));
				checkEdit.Enabled = enabled;
				return;
			}
			CheckEdit checkEdit3 = ceGlobal;
			ceProcessDir.Checked = (ceOpenFile.Checked = false);
			checkEdit3.Checked = false;
			CheckEdit checkEdit4 = ceGlobal;
			bool disabled = (ceProcessDir.Enabled = (ceOpenFile.Enabled = false));
			checkEdit4.Enabled = disabled;
		}

		/// <summary>
		/// ParentVerify follows Explorer OR Svchost. For example, if Explorer is unchecked while
		/// Svchost is still checked, ParentVerify stays on; if Svchost is unchecked too,
		/// ParentVerify turns off, and its own handler clears and disables both.
		/// </summary>
		private void ceExplorer_CheckedChanged(object sender, EventArgs e)
		{
			ceParentVerify.Checked = (ceExplorer.Checked || ceSvchost.Checked);
			ceExplorer.Enabled = (ceSvchost.Enabled = ceParentVerify.Checked);
			if (!ceParentVerify.Checked)
			{
				ceParentVerify.Focus();
			}
		}

		/// <summary>
		/// Opens the SHA256 editor modally on the current list; GetSha256 receives whatever list
		/// the dialog sends back.
		/// </summary>
		private void hleType_OpenLink(object sender, OpenLinkEventArgs e)
		{
			Sha256Form sha256Form = new Sha256Form(_sha256);
			sha256Form.Sha256Event += GetSha256;
			sha256Form.ShowDialog();
			sha256Form.Dispose();
		}

		private void GetSha256(List<string> datas)
		{
			_sha256 = datas;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, switching to the tab that holds the
		/// bad field. For example, kernel line "+x" passes, but "*x" or a line of spaces fails,
		/// because the first character must be in the allowed list.
		/// </summary>
		private bool CheckValidationRule()
		{
			if (string.IsNullOrEmpty(teProcess.Text))
			{
				bvcsenior.SelectedTab = bvtiGeneral;
				teProcess.Focus();
				dxvpMsg.Validate();
				return false;
			}
			// Verification mode needs at least one SHA256 entry; LinkTick draws attention to the
			// link instead of showing a message.
			if (icbetype.SelectedIndex == 1 && _sha256.Count <= 0)
			{
				bvcsenior.SelectedTab = bvtiGeneral;
				hleType.LinkTick();
				return false;
			}
			if (string.IsNullOrEmpty(ccbeOS.Text))
			{
				bvcsenior.SelectedTab = bvtiGeneral;
				ccbeOS.Focus();
				dxvpMsg.Validate();
				return false;
			}
			if (meKernel.Lines.Where((string s) => !string.IsNullOrEmpty(s)).ToArray().Any((string s) => !_kernelList.Contains(s.Substring(0, 1))))
			{
				bvcsenior.SelectedTab = bvtiRule;
				XtraMessageBox.Show(TextResources.DlpRule037, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			// Unlike the kernel memo, the application memo must hold some non-whitespace text.
			if (string.IsNullOrEmpty(meApplication.Text.Trim()))
			{
				bvcsenior.SelectedTab = bvtiRule;
				XtraMessageBox.Show(string.Format(TextResources.DlpRule009, lcApp.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if (meApplication.Lines.Where((string s) => !string.IsNullOrEmpty(s)).ToArray().Any((string s) => !_appList.Contains(s.Substring(0, 1))))
			{
				bvcsenior.SelectedTab = bvtiRule;
				XtraMessageBox.Show(TextResources.DlpRule038, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// sbOK already has DialogResult.OK, so a failed validation resets it to None to keep the
		/// dialog open.
		/// </summary>
		private void sbOK_Click(object sender, EventArgs e)
		{
			if (!CheckValidationRule())
			{
				base.DialogResult = DialogResult.None;
				return;
			}
			AppRuleData appRuleData = new AppRuleData
			{
				Guid = teProcess.Tag.ToString(),
				Process = teProcess.Text.Trim(),
				Des = teDes.Text.Trim(),
				ValidationType = icbetype.SelectedIndex
			};
			string text = string.Empty;
			// Hashes are kept only in verification mode; otherwise an empty string is stored. For
			// example, ["a","","b"] becomes "a;b;".
			if (icbetype.SelectedIndex == 1)
			{
				_sha256 = _sha256.Where((string s) => !string.IsNullOrEmpty(s)).ToList();
				text = _sha256.Aggregate(text, (string current, string s) => current + $"{s};");
			}
			appRuleData.Sha256Official = text;
			// Blank memo lines are dropped, and each kept line gets a trailing ';', so lines "+a"
			// and "-b" become "+a;-b;".
			string[] kernelLines = meKernel.Lines.Where((string s) => !string.IsNullOrEmpty(s)).ToArray();
			string[] applicationLines = meApplication.Lines.Where((string s) => !string.IsNullOrEmpty(s)).ToArray();
			foreach (string line in kernelLines)
			{
				appRuleData.L1Ctrl += $"{line};";
			}
			foreach (string line in applicationLines)
			{
				appRuleData.L2Ctrl += $"{line};";
			}
			ControlAttributes controlAttributes = new ControlAttributes
			{
				DirQuery = ceDirectoryQuery.EditValue.ToString(),
				Os = ccbeOS.EditValue.ToString().Replace(" ", ""),
				ChildInherit = ceChildInherit.EditValue.ToString(),
				ChildClose = ceChildClose.EditValue.ToString(),
				ParentInherit = ceParentInherit.EditValue.ToString(),
				ChildRemove = ceChildRemove.EditValue.ToString(),
				ParentVerify = ceParentVerify.EditValue.ToString(),
				Explorer = ceExplorer.EditValue.ToString(),
				Svchost = ceSvchost.EditValue.ToString(),
				Trigger = ceTrigger.EditValue.ToString(),
				Global = ceGlobal.EditValue.ToString(),
				ProcessDir = ceProcessDir.EditValue.ToString(),
				OpenFile = ceOpenFile.EditValue.ToString()
			};
			// The check-box values are the strings "1" or "0" (ValueChecked/ValueUnchecked) and
			// are serialized by DLPType.CreateXml.
			appRuleData.ControlAttributes = DLPType.CreateXml(controlAttributes);
			appRuleData.Ruletype = Convert.ToInt16(icbRuleType.EditValue);
			// Without a subscriber, the Operation field is left unset and the rule is not handed
			// anywhere, though the dialog still closes with OK.
			if (this.RulesEvent != null)
			{
				appRuleData.Operation = (_addOrModify ? RuleOperation.Create : RuleOperation.Edit);
				this.RulesEvent(appRuleData);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout. All control-attribute boxes start at "0", and Svchost, Explorer,
		/// Global, ProcessDir and OpenFile start disabled until their gating box is checked. All OS
		/// versions start checked.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			pcBottom = new PanelControl();
			splitter1 = new Splitter();
			sbOK = new SimpleButton();
			sbCancel = new SimpleButton();
			panelControl1 = new PanelControl();
			bvcsenior = new BackstageViewControl();
			backstageViewClientControl1 = new BackstageViewClientControl();
			icbRuleType = new ImageComboBoxEdit();
			labelControl3 = new LabelControl();
			icbetype = new ImageComboBoxEdit();
			ccbeOS = new CheckedComboBoxEdit();
			labelControl5 = new LabelControl();
			lcTitle = new LabelControl();
			hleType = new SelfLink();
			teDes = new TextEdit();
			teProcess = new TextEdit();
			lcValidation_type = new LabelControl();
			labelControl1 = new LabelControl();
			labelControl6 = new LabelControl();
			backstageViewClientControl2 = new BackstageViewClientControl();
			meApplication = new MemoEdit();
			meKernel = new MemoEdit();
			lcApp = new LabelControl();
			lcKernel = new LabelControl();
			labelControl2 = new LabelControl();
			backstageViewClientControl3 = new BackstageViewClientControl();
			ceTrigger = new CheckEdit();
			ceParentVerify = new CheckEdit();
			ceSvchost = new CheckEdit();
			ceChildRemove = new CheckEdit();
			ceChildClose = new CheckEdit();
			ceOpenFile = new CheckEdit();
			ceProcessDir = new CheckEdit();
			ceGlobal = new CheckEdit();
			ceExplorer = new CheckEdit();
			ceParentInherit = new CheckEdit();
			ceChildInherit = new CheckEdit();
			ceDirectoryQuery = new CheckEdit();
			labelControl8 = new LabelControl();
			labelControl9 = new LabelControl();
			labelControl7 = new LabelControl();
			bvtiGeneral = new BackstageViewTabItem();
			bvtiRule = new BackstageViewTabItem();
			bvtiControl = new BackstageViewTabItem();
			dxvpMsg = new DXValidationProvider(components);
			((ISupportInitialize)pcBottom).BeginInit();
			pcBottom.SuspendLayout();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((ISupportInitialize)bvcsenior).BeginInit();
			bvcsenior.SuspendLayout();
			backstageViewClientControl1.SuspendLayout();
			((ISupportInitialize)icbRuleType.Properties).BeginInit();
			((ISupportInitialize)icbetype.Properties).BeginInit();
			((ISupportInitialize)ccbeOS.Properties).BeginInit();
			((ISupportInitialize)hleType.Properties).BeginInit();
			((ISupportInitialize)teDes.Properties).BeginInit();
			((ISupportInitialize)teProcess.Properties).BeginInit();
			backstageViewClientControl2.SuspendLayout();
			((ISupportInitialize)meApplication.Properties).BeginInit();
			((ISupportInitialize)meKernel.Properties).BeginInit();
			backstageViewClientControl3.SuspendLayout();
			((ISupportInitialize)ceTrigger.Properties).BeginInit();
			((ISupportInitialize)ceParentVerify.Properties).BeginInit();
			((ISupportInitialize)ceSvchost.Properties).BeginInit();
			((ISupportInitialize)ceChildRemove.Properties).BeginInit();
			((ISupportInitialize)ceChildClose.Properties).BeginInit();
			((ISupportInitialize)ceOpenFile.Properties).BeginInit();
			((ISupportInitialize)ceProcessDir.Properties).BeginInit();
			((ISupportInitialize)ceGlobal.Properties).BeginInit();
			((ISupportInitialize)ceExplorer.Properties).BeginInit();
			((ISupportInitialize)ceParentInherit.Properties).BeginInit();
			((ISupportInitialize)ceChildInherit.Properties).BeginInit();
			((ISupportInitialize)ceDirectoryQuery.Properties).BeginInit();
			((ISupportInitialize)dxvpMsg).BeginInit();
			SuspendLayout();
			pcBottom.BorderStyle = BorderStyles.NoBorder;
			pcBottom.Controls.Add(splitter1);
			pcBottom.Controls.Add(sbOK);
			pcBottom.Controls.Add(sbCancel);
			pcBottom.Dock = DockStyle.Bottom;
			pcBottom.Location = new Point(0, 456);
			pcBottom.Margin = new Padding(0);
			pcBottom.Name = "pcBottom";
			pcBottom.Size = new Size(807, 50);
			pcBottom.TabIndex = 3;
			splitter1.BackColor = Color.FromArgb(194, 196, 203);
			splitter1.BorderStyle = BorderStyle.Fixed3D;
			splitter1.Cursor = Cursors.Default;
			splitter1.Dock = DockStyle.Top;
			splitter1.Enabled = false;
			splitter1.ImeMode = ImeMode.NoControl;
			splitter1.Location = new Point(0, 0);
			splitter1.Name = "splitter1";
			splitter1.Size = new Size(807, 1);
			splitter1.TabIndex = 4;
			splitter1.TabStop = false;
			sbOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			sbOK.Appearance.Font = new Font("微软雅黑", 9f);
			sbOK.Appearance.Options.UseFont = true;
			sbOK.DialogResult = DialogResult.OK;
			sbOK.Location = new Point(602, 11);
			sbOK.Name = "sbOK";
			sbOK.ShowFocusRectangle = DefaultBoolean.False;
			sbOK.Size = new Size(95, 30);
			sbOK.TabIndex = 2;
			sbOK.Text = "确定";
			sbOK.Click += sbOK_Click;
			sbCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			sbCancel.Appearance.Font = new Font("微软雅黑", 9f);
			sbCancel.Appearance.Options.UseFont = true;
			sbCancel.DialogResult = DialogResult.Cancel;
			sbCancel.Location = new Point(703, 11);
			sbCancel.Name = "sbCancel";
			sbCancel.ShowFocusRectangle = DefaultBoolean.False;
			sbCancel.Size = new Size(95, 30);
			sbCancel.TabIndex = 3;
			sbCancel.Text = "取消";
			panelControl1.BorderStyle = BorderStyles.NoBorder;
			panelControl1.Controls.Add(bvcsenior);
			panelControl1.Dock = DockStyle.Fill;
			panelControl1.Location = new Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Size = new Size(807, 456);
			panelControl1.TabIndex = 4;
			bvcsenior.Controls.Add(backstageViewClientControl1);
			bvcsenior.Controls.Add(backstageViewClientControl2);
			bvcsenior.Controls.Add(backstageViewClientControl3);
			bvcsenior.Dock = DockStyle.Fill;
			bvcsenior.Items.Add(bvtiGeneral);
			bvcsenior.Items.Add(bvtiRule);
			bvcsenior.Items.Add(bvtiControl);
			bvcsenior.Location = new Point(0, 0);
			bvcsenior.Name = "bvcsenior";
			bvcsenior.SelectedTab = bvtiGeneral;
			bvcsenior.SelectedTabIndex = 0;
			bvcsenior.Size = new Size(807, 456);
			bvcsenior.TabIndex = 0;
			bvcsenior.Text = "backstageViewControl1";
			backstageViewClientControl1.Controls.Add(icbRuleType);
			backstageViewClientControl1.Controls.Add(labelControl3);
			backstageViewClientControl1.Controls.Add(icbetype);
			backstageViewClientControl1.Controls.Add(ccbeOS);
			backstageViewClientControl1.Controls.Add(labelControl5);
			backstageViewClientControl1.Controls.Add(lcTitle);
			backstageViewClientControl1.Controls.Add(hleType);
			backstageViewClientControl1.Controls.Add(teDes);
			backstageViewClientControl1.Controls.Add(teProcess);
			backstageViewClientControl1.Controls.Add(lcValidation_type);
			backstageViewClientControl1.Controls.Add(labelControl1);
			backstageViewClientControl1.Controls.Add(labelControl6);
			backstageViewClientControl1.Location = new Point(132, 0);
			backstageViewClientControl1.Name = "backstageViewClientControl1";
			backstageViewClientControl1.Size = new Size(675, 456);
			backstageViewClientControl1.TabIndex = 1;
			icbRuleType.EditValue = 0;
			icbRuleType.Location = new Point(100, 221);
			icbRuleType.Name = "icbRuleType";
			icbRuleType.Properties.AllowFocused = false;
			icbRuleType.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			icbRuleType.Properties.Appearance.Options.UseFont = true;
			icbRuleType.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			icbRuleType.Properties.Items.AddRange(new ImageComboBoxItem[]
			{
				new ImageComboBoxItem("内核规则", 0, -1),
				new ImageComboBoxItem("应用规则", 1, -1)
			});
			icbRuleType.Size = new Size(485, 24);
			icbRuleType.TabIndex = 147;
			labelControl3.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			labelControl3.Appearance.Options.UseFont = true;
			labelControl3.Location = new Point(29, 224);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new Size(60, 17);
			labelControl3.TabIndex = 145;
			labelControl3.Text = "规则类型：";
			icbetype.EditValue = (short)0;
			icbetype.Location = new Point(100, 139);
			icbetype.Name = "icbetype";
			icbetype.Properties.AllowFocused = false;
			icbetype.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			icbetype.Properties.Appearance.Options.UseFont = true;
			icbetype.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			icbetype.Properties.Items.AddRange(new ImageComboBoxItem[]
			{
				new ImageComboBoxItem("不验证进程特征", (short)0, -1),
				new ImageComboBoxItem("验证进程特征 SHA256", (short)1, -1)
			});
			icbetype.Size = new Size(485, 24);
			icbetype.TabIndex = 144;
			icbetype.SelectedIndexChanged += icbetype_SelectedIndexChanged;
			ccbeOS.EditValue = "5.1;6.0;6.1;6.2;6.3;10.0;5.2-Server;6.0-Server;6.1-Server;6.2-Server;6.3-Server;10.0-Server";
			dxvpMsg.SetIconAlignment(ccbeOS, ErrorIconAlignment.MiddleRight);
			ccbeOS.Location = new Point(100, 180);
			ccbeOS.Name = "ccbeOS";
			ccbeOS.Properties.AllowFocused = false;
			ccbeOS.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ccbeOS.Properties.Appearance.Options.UseFont = true;
			ccbeOS.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			ccbeOS.Properties.Items.AddRange(new CheckedListBoxItem[]
			{
				new CheckedListBoxItem("5.1", "Windows XP", CheckState.Checked),
				new CheckedListBoxItem("6.0", "Windows Vista", CheckState.Checked),
				new CheckedListBoxItem("6.1", "Windows 7", CheckState.Checked),
				new CheckedListBoxItem("6.2", "Windows 8", CheckState.Checked),
				new CheckedListBoxItem("6.3", "Windows 8.1", CheckState.Checked),
				new CheckedListBoxItem("10.0", "Windows 10", CheckState.Checked),
				new CheckedListBoxItem("5.2-Server", "Windows Server 2003", CheckState.Checked),
				new CheckedListBoxItem("6.0-Server", "Windows Server 2008", CheckState.Checked),
				new CheckedListBoxItem("6.1-Server", "Windows Server 2008 R2", CheckState.Checked),
				new CheckedListBoxItem("6.2-Server", "Windows Server 2012", CheckState.Checked),
				new CheckedListBoxItem("6.3-Server", "Windows Server 2012 R2", CheckState.Checked),
				new CheckedListBoxItem("10.0-Server", "Windows Server 2016", CheckState.Checked)
			});
			ccbeOS.Properties.SelectAllItemCaption = "全选";
			ccbeOS.Properties.SeparatorChar = ';';
			ccbeOS.Size = new Size(485, 24);
			ccbeOS.TabIndex = 143;
			labelControl5.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			labelControl5.Appearance.Options.UseFont = true;
			labelControl5.Location = new Point(29, 183);
			labelControl5.Name = "labelControl5";
			labelControl5.Size = new Size(60, 17);
			labelControl5.TabIndex = 142;
			labelControl5.Text = "操作系统：";
			lcTitle.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			lcTitle.Appearance.ForeColor = Color.FromArgb(43, 87, 154);
			lcTitle.Appearance.Options.UseFont = true;
			lcTitle.Appearance.Options.UseForeColor = true;
			lcTitle.Location = new Point(29, 26);
			lcTitle.Name = "lcTitle";
			lcTitle.Size = new Size(48, 17);
			lcTitle.TabIndex = 141;
			lcTitle.Text = "常规设置";
			hleType.Cursor = Cursors.Hand;
			hleType.EditValue = "特征值";
			hleType.Location = new Point(591, 139);
			hleType.Name = "hleType";
			hleType.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			hleType.Properties.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
			hleType.Properties.Appearance.Options.UseFont = true;
			hleType.Properties.Appearance.Options.UseForeColor = true;
			hleType.Size = new Size(48, 24);
			hleType.TabIndex = 19;
			hleType.Visible = false;
			hleType.OpenLink += hleType_OpenLink;
			dxvpMsg.SetIconAlignment(teDes, ErrorIconAlignment.MiddleRight);
			teDes.ImeMode = ImeMode.KatakanaHalf;
			teDes.Location = new Point(100, 99);
			teDes.Name = "teDes";
			teDes.Size = new Size(485, 20);
			teDes.TabIndex = 17;
			teDes.Validated += Text_Validate;
			dxvpMsg.SetIconAlignment(teProcess, ErrorIconAlignment.MiddleRight);
			teProcess.ImeMode = ImeMode.KatakanaHalf;
			teProcess.Location = new Point(100, 58);
			teProcess.Name = "teProcess";
			teProcess.Size = new Size(485, 20);
			teProcess.TabIndex = 16;
			teProcess.Validated += Text_Validate;
			lcValidation_type.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lcValidation_type.Appearance.Options.UseFont = true;
			lcValidation_type.Location = new Point(29, 142);
			lcValidation_type.Name = "lcValidation_type";
			lcValidation_type.Size = new Size(60, 17);
			lcValidation_type.TabIndex = 22;
			lcValidation_type.Text = "验证模式：";
			labelControl1.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelControl1.Appearance.Options.UseFont = true;
			labelControl1.Location = new Point(29, 101);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(36, 17);
			labelControl1.TabIndex = 20;
			labelControl1.Text = "描述：";
			labelControl6.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelControl6.Appearance.Options.UseFont = true;
			labelControl6.Location = new Point(29, 60);
			labelControl6.Name = "labelControl6";
			labelControl6.Size = new Size(36, 17);
			labelControl6.TabIndex = 21;
			labelControl6.Text = "进程：";
			backstageViewClientControl2.Controls.Add(meApplication);
			backstageViewClientControl2.Controls.Add(meKernel);
			backstageViewClientControl2.Controls.Add(lcApp);
			backstageViewClientControl2.Controls.Add(lcKernel);
			backstageViewClientControl2.Controls.Add(labelControl2);
			backstageViewClientControl2.Location = new Point(132, 0);
			backstageViewClientControl2.Name = "backstageViewClientControl2";
			backstageViewClientControl2.Size = new Size(675, 456);
			backstageViewClientControl2.TabIndex = 2;
			meApplication.ImeMode = ImeMode.KatakanaHalf;
			meApplication.Location = new Point(29, 278);
			meApplication.Name = "meApplication";
			meApplication.Properties.Appearance.BackColor = Color.Transparent;
			meApplication.Properties.Appearance.Options.UseBackColor = true;
			meApplication.Size = new Size(618, 151);
			meApplication.TabIndex = 144;
			meKernel.EditValue = "";
			meKernel.ImeMode = ImeMode.KatakanaHalf;
			meKernel.Location = new Point(29, 83);
			meKernel.Name = "meKernel";
			meKernel.Properties.Appearance.BackColor = Color.Transparent;
			meKernel.Properties.Appearance.Options.UseBackColor = true;
			meKernel.Size = new Size(618, 151);
			meKernel.TabIndex = 143;
			lcApp.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lcApp.Appearance.Options.UseFont = true;
			lcApp.Location = new Point(29, 255);
			lcApp.Name = "lcApp";
			lcApp.Size = new Size(67, 17);
			lcApp.TabIndex = 145;
			lcApp.Text = "应用层处理 :";
			lcKernel.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lcKernel.Appearance.Options.UseFont = true;
			lcKernel.Location = new Point(29, 60);
			lcKernel.Name = "lcKernel";
			lcKernel.Size = new Size(55, 17);
			lcKernel.TabIndex = 146;
			lcKernel.Text = "内核处理 :";
			labelControl2.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			labelControl2.Appearance.ForeColor = Color.FromArgb(43, 87, 154);
			labelControl2.Appearance.Options.UseFont = true;
			labelControl2.Appearance.Options.UseForeColor = true;
			labelControl2.Location = new Point(29, 26);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new Size(48, 17);
			labelControl2.TabIndex = 142;
			labelControl2.Text = "加密规则";
			backstageViewClientControl3.Controls.Add(ceTrigger);
			backstageViewClientControl3.Controls.Add(ceParentVerify);
			backstageViewClientControl3.Controls.Add(ceSvchost);
			backstageViewClientControl3.Controls.Add(ceChildRemove);
			backstageViewClientControl3.Controls.Add(ceChildClose);
			backstageViewClientControl3.Controls.Add(ceOpenFile);
			backstageViewClientControl3.Controls.Add(ceProcessDir);
			backstageViewClientControl3.Controls.Add(ceGlobal);
			backstageViewClientControl3.Controls.Add(ceExplorer);
			backstageViewClientControl3.Controls.Add(ceParentInherit);
			backstageViewClientControl3.Controls.Add(ceChildInherit);
			backstageViewClientControl3.Controls.Add(ceDirectoryQuery);
			backstageViewClientControl3.Controls.Add(labelControl8);
			backstageViewClientControl3.Controls.Add(labelControl9);
			backstageViewClientControl3.Controls.Add(labelControl7);
			backstageViewClientControl3.Location = new Point(132, 0);
			backstageViewClientControl3.Name = "backstageViewClientControl3";
			backstageViewClientControl3.Size = new Size(675, 456);
			backstageViewClientControl3.TabIndex = 3;
			ceTrigger.EditValue = "0";
			ceTrigger.Location = new Point(29, 246);
			ceTrigger.Name = "ceTrigger";
			ceTrigger.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceTrigger.Properties.Appearance.Options.UseFont = true;
			ceTrigger.Properties.Caption = "条件触发强制加密";
			ceTrigger.Properties.ValueChecked = "1";
			ceTrigger.Properties.ValueUnchecked = "0";
			ceTrigger.Size = new Size(122, 21);
			ceTrigger.TabIndex = 168;
			ceTrigger.CheckedChanged += ceTrigger_CheckedChanged;
			ceParentVerify.EditValue = "0";
			ceParentVerify.Location = new Point(29, 216);
			ceParentVerify.Name = "ceParentVerify";
			ceParentVerify.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceParentVerify.Properties.Appearance.Options.UseFont = true;
			ceParentVerify.Properties.Caption = "验证父进程";
			ceParentVerify.Properties.ValueChecked = "1";
			ceParentVerify.Properties.ValueUnchecked = "0";
			ceParentVerify.Size = new Size(133, 21);
			ceParentVerify.TabIndex = 167;
			ceParentVerify.CheckedChanged += ceParentVerify_CheckedChanged;
			ceSvchost.EditValue = "0";
			ceSvchost.Enabled = false;
			ceSvchost.Location = new Point(375, 216);
			ceSvchost.Name = "ceSvchost";
			ceSvchost.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceSvchost.Properties.Appearance.Options.UseFont = true;
			ceSvchost.Properties.Caption = "允许Svchost(COM调用)";
			ceSvchost.Properties.ValueChecked = "1";
			ceSvchost.Properties.ValueUnchecked = "0";
			ceSvchost.Size = new Size(153, 21);
			ceSvchost.TabIndex = 163;
			ceChildRemove.EditValue = "0";
			ceChildRemove.Location = new Point(223, 186);
			ceChildRemove.Name = "ceChildRemove";
			ceChildRemove.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceChildRemove.Properties.Appearance.Options.UseFont = true;
			ceChildRemove.Properties.Caption = "退出时移除子进程授权";
			ceChildRemove.Properties.ValueChecked = "1";
			ceChildRemove.Properties.ValueUnchecked = "0";
			ceChildRemove.Size = new Size(145, 21);
			ceChildRemove.TabIndex = 161;
			ceChildClose.EditValue = "0";
			ceChildClose.Location = new Point(29, 186);
			ceChildClose.Name = "ceChildClose";
			ceChildClose.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceChildClose.Properties.Appearance.Options.UseFont = true;
			ceChildClose.Properties.Caption = "退出时强制结束子进程";
			ceChildClose.Properties.ValueChecked = "1";
			ceChildClose.Properties.ValueUnchecked = "0";
			ceChildClose.Size = new Size(145, 21);
			ceChildClose.TabIndex = 159;
			ceOpenFile.EditValue = "0";
			ceOpenFile.Enabled = false;
			ceOpenFile.Location = new Point(527, 246);
			ceOpenFile.Name = "ceOpenFile";
			ceOpenFile.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceOpenFile.Properties.Appearance.Options.UseFont = true;
			ceOpenFile.Properties.Caption = "打开加密文件";
			ceOpenFile.Properties.ValueChecked = "1";
			ceOpenFile.Properties.ValueUnchecked = "0";
			ceOpenFile.Size = new Size(97, 21);
			ceOpenFile.TabIndex = 166;
			ceProcessDir.EditValue = "0";
			ceProcessDir.Enabled = false;
			ceProcessDir.Location = new Point(375, 246);
			ceProcessDir.Name = "ceProcessDir";
			ceProcessDir.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceProcessDir.Properties.Appearance.Options.UseFont = true;
			ceProcessDir.Properties.Caption = "进程路径";
			ceProcessDir.Properties.ValueChecked = "1";
			ceProcessDir.Properties.ValueUnchecked = "0";
			ceProcessDir.Size = new Size(80, 21);
			ceProcessDir.TabIndex = 165;
			ceGlobal.EditValue = "0";
			ceGlobal.Enabled = false;
			ceGlobal.Location = new Point(223, 246);
			ceGlobal.Name = "ceGlobal";
			ceGlobal.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceGlobal.Properties.Appearance.Options.UseFont = true;
			ceGlobal.Properties.Caption = "全局路径";
			ceGlobal.Properties.ValueChecked = "1";
			ceGlobal.Properties.ValueUnchecked = "0";
			ceGlobal.Size = new Size(80, 21);
			ceGlobal.TabIndex = 164;
			ceExplorer.EditValue = "0";
			ceExplorer.Enabled = false;
			ceExplorer.Location = new Point(223, 216);
			ceExplorer.Name = "ceExplorer";
			ceExplorer.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceExplorer.Properties.Appearance.Options.UseFont = true;
			ceExplorer.Properties.Caption = "允许Explorer";
			ceExplorer.Properties.ValueChecked = "1";
			ceExplorer.Properties.ValueUnchecked = "0";
			ceExplorer.Size = new Size(100, 21);
			ceExplorer.TabIndex = 162;
			ceExplorer.CheckedChanged += ceExplorer_CheckedChanged;
			ceParentInherit.EditValue = "0";
			ceParentInherit.Location = new Point(223, 156);
			ceParentInherit.Name = "ceParentInherit";
			ceParentInherit.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceParentInherit.Properties.Appearance.Options.UseFont = true;
			ceParentInherit.Properties.Caption = "允许继承父进程权限";
			ceParentInherit.Properties.ValueChecked = "1";
			ceParentInherit.Properties.ValueUnchecked = "0";
			ceParentInherit.Size = new Size(133, 21);
			ceParentInherit.TabIndex = 160;
			ceChildInherit.EditValue = "0";
			ceChildInherit.Location = new Point(29, 156);
			ceChildInherit.Name = "ceChildInherit";
			ceChildInherit.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceChildInherit.Properties.Appearance.Options.UseFont = true;
			ceChildInherit.Properties.Caption = "允许子进程继承权限";
			ceChildInherit.Properties.ValueChecked = "1";
			ceChildInherit.Properties.ValueUnchecked = "0";
			ceChildInherit.Size = new Size(133, 21);
			ceChildInherit.TabIndex = 158;
			ceDirectoryQuery.EditValue = "0";
			ceDirectoryQuery.Location = new Point(29, 83);
			ceDirectoryQuery.Name = "ceDirectoryQuery";
			ceDirectoryQuery.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ceDirectoryQuery.Properties.Appearance.Options.UseFont = true;
			ceDirectoryQuery.Properties.Caption = "过滤目录查询请求";
			ceDirectoryQuery.Properties.ValueChecked = "1";
			ceDirectoryQuery.Properties.ValueUnchecked = "0";
			ceDirectoryQuery.Size = new Size(125, 21);
			ceDirectoryQuery.TabIndex = 146;
			labelControl8.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelControl8.Appearance.Options.UseFont = true;
			labelControl8.Location = new Point(29, 131);
			labelControl8.Name = "labelControl8";
			labelControl8.Size = new Size(72, 17);
			labelControl8.TabIndex = 144;
			labelControl8.Text = "权限继承逻辑";
			labelControl9.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelControl9.Appearance.Options.UseFont = true;
			labelControl9.Location = new Point(29, 60);
			labelControl9.Name = "labelControl9";
			labelControl9.Size = new Size(48, 17);
			labelControl9.TabIndex = 145;
			labelControl9.Text = "常规属性";
			labelControl7.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			labelControl7.Appearance.ForeColor = Color.FromArgb(43, 87, 154);
			labelControl7.Appearance.Options.UseFont = true;
			labelControl7.Appearance.Options.UseForeColor = true;
			labelControl7.Location = new Point(29, 26);
			labelControl7.Name = "labelControl7";
			labelControl7.Size = new Size(48, 17);
			labelControl7.TabIndex = 143;
			labelControl7.Text = "控制属性";
			bvtiGeneral.Appearance.Font = new Font("微软雅黑", 9f);
			bvtiGeneral.Appearance.Options.UseFont = true;
			bvtiGeneral.AppearanceDisabled.Font = new Font("微软雅黑", 9f);
			bvtiGeneral.AppearanceDisabled.Options.UseFont = true;
			bvtiGeneral.AppearanceHover.Font = new Font("微软雅黑", 9f);
			bvtiGeneral.AppearanceHover.Options.UseFont = true;
			bvtiGeneral.AppearanceSelected.Font = new Font("微软雅黑", 9f);
			bvtiGeneral.AppearanceSelected.Options.UseFont = true;
			bvtiGeneral.Caption = "常规设置";
			bvtiGeneral.ContentControl = backstageViewClientControl1;
			bvtiGeneral.Name = "bvtiGeneral";
			bvtiGeneral.Selected = true;
			bvtiRule.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			bvtiRule.Appearance.Options.UseFont = true;
			bvtiRule.AppearanceDisabled.Font = new Font("微软雅黑", 9f);
			bvtiRule.AppearanceDisabled.Options.UseFont = true;
			bvtiRule.AppearanceHover.Font = new Font("微软雅黑", 9f);
			bvtiRule.AppearanceHover.Options.UseFont = true;
			bvtiRule.AppearanceSelected.Font = new Font("微软雅黑", 9f);
			bvtiRule.AppearanceSelected.Options.UseFont = true;
			bvtiRule.Caption = "加密规则";
			bvtiRule.ContentControl = backstageViewClientControl2;
			bvtiRule.Name = "bvtiRule";
			bvtiControl.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			bvtiControl.Appearance.Options.UseFont = true;
			bvtiControl.AppearanceDisabled.Font = new Font("微软雅黑", 9f);
			bvtiControl.AppearanceDisabled.Options.UseFont = true;
			bvtiControl.AppearanceHover.Font = new Font("微软雅黑", 9f);
			bvtiControl.AppearanceHover.Options.UseFont = true;
			bvtiControl.AppearanceSelected.Font = new Font("微软雅黑", 9f);
			bvtiControl.AppearanceSelected.Options.UseFont = true;
			bvtiControl.Caption = "控制属性";
			bvtiControl.ContentControl = backstageViewClientControl3;
			bvtiControl.Name = "bvtiControl";
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(807, 506);
			Controls.Add(panelControl1);
			Controls.Add(pcBottom);
			FormBorderEffect = FormBorderEffect.Shadow;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DLPSeniorRuleView";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "加密规则 - 高级";
			Load += DLPSeniorRuleView_Load;
			((ISupportInitialize)pcBottom).EndInit();
			pcBottom.ResumeLayout(false);
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((ISupportInitialize)bvcsenior).EndInit();
			bvcsenior.ResumeLayout(false);
			backstageViewClientControl1.ResumeLayout(false);
			backstageViewClientControl1.PerformLayout();
			((ISupportInitialize)icbRuleType.Properties).EndInit();
			((ISupportInitialize)icbetype.Properties).EndInit();
			((ISupportInitialize)ccbeOS.Properties).EndInit();
			((ISupportInitialize)hleType.Properties).EndInit();
			((ISupportInitialize)teDes.Properties).EndInit();
			((ISupportInitialize)teProcess.Properties).EndInit();
			backstageViewClientControl2.ResumeLayout(false);
			backstageViewClientControl2.PerformLayout();
			((ISupportInitialize)meApplication.Properties).EndInit();
			((ISupportInitialize)meKernel.Properties).EndInit();
			backstageViewClientControl3.ResumeLayout(false);
			backstageViewClientControl3.PerformLayout();
			((ISupportInitialize)ceTrigger.Properties).EndInit();
			((ISupportInitialize)ceParentVerify.Properties).EndInit();
			((ISupportInitialize)ceSvchost.Properties).EndInit();
			((ISupportInitialize)ceChildRemove.Properties).EndInit();
			((ISupportInitialize)ceChildClose.Properties).EndInit();
			((ISupportInitialize)ceOpenFile.Properties).EndInit();
			((ISupportInitialize)ceProcessDir.Properties).EndInit();
			((ISupportInitialize)ceGlobal.Properties).EndInit();
			((ISupportInitialize)ceExplorer.Properties).EndInit();
			((ISupportInitialize)ceParentInherit.Properties).EndInit();
			((ISupportInitialize)ceChildInherit.Properties).EndInit();
			((ISupportInitialize)ceDirectoryQuery.Properties).EndInit();
			((ISupportInitialize)dxvpMsg).EndInit();
			ResumeLayout(false);
		}
	}
}
