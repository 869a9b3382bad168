/*
 * Edits the document-control settings of a FileInfo in a modal dialog. The Load handler copies the
 * Control flags, size range and type list into check boxes, two spin editors and a memo. The OK
 * handler validates those inputs and writes them back into the same FileInfo. Three CheckedChanged
 * handlers keep the dependent editors (the customize link, the size range and the type list)
 * enabled only while their box is ticked. The customize dialog opened from the link receives the
 * same FileInfo, and the OK check on OtherList reads it from there.
 */
namespace NSEC.View.Collection3.Views.Ultimate.Doc
{
    using DevExpress.XtraEditors;
    using NSEC.Core3.Module;
    using NSEC.Core3.policy2Info;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class setDocControlForm : XtraForm
    {
        /// <summary>
        /// The caller's policy object, edited in place: it is read on Load and overwritten only
        /// when OK passes validation.
        /// </summary>
        private FileInfo _info;
        private IContainer components;
        private LabelControl labelControl1;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit4;
        private LabelControl labelControl3;
        private CheckEdit checkEdit5;
        private CheckEdit checkEdit6;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private SpinEdit spinEdit1;
        private SpinEdit spinEdit2;
        private MemoEdit memoEdit1;
        private LabelControl labelControl7;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private HyperlinkLabelControl hyperlinkLabelControl1;

        /// <summary>
        /// info must be non-null before the form is shown, because the Load and OK handlers
        /// dereference it without a check.
        /// </summary>
        public setDocControlForm(FileInfo info)
        {
            this.InitializeComponent();
            this._info = info;
        }

        /// <summary>
        /// InitializeComponent starts the link disabled. When Load ticks this box through SetState,
        /// this handler runs and enables the link.
        /// </summary>
        private void checkEdit4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit4.Checked)
            {
                this.hyperlinkLabelControl1.Enabled = true;
            }
            else
            {
                this.hyperlinkLabelControl1.Enabled = false;
            }
        }

        /// <summary>
        /// Both range editors follow the one box, so a saved range is editable only while size
        /// limiting is ticked.
        /// </summary>
        private void checkEdit5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit5.Checked)
            {
                this.spinEdit1.Enabled = true;
                this.spinEdit2.Enabled = true;
            }
            else
            {
                this.spinEdit1.Enabled = false;
                this.spinEdit2.Enabled = false;
            }
        }

        private void checkEdit6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit6.Checked)
            {
                this.memoEdit1.Enabled = true;
            }
            else
            {
                this.memoEdit1.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called once at the start of the OK handler. The same list decides the empty-list check
        /// and becomes Types.
        /// </summary>
        private List<string> GetAllowList()
        {
            List<string> list = new List<string>();
            // The split is on CR, LF and the ';'/'；' the hint names, with empty entries removed,
            // so "*.doc;*.pdf\r\n\r\n*.txt" gives ["*.doc", "*.pdf", "*.txt"]. Entries are not
            // trimmed, so a line of spaces is kept as an entry.
            foreach (string str in this.memoEdit1.Text.Split(new char[] { '\r', '\n', ';', '；' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(str);
            }
            return list;
        }

        /// <summary>
        /// Checked gives 1 and anything else gives 0, so an indeterminate box is saved as 0.
        /// </summary>
        private int GetCheckState(CheckEdit checkEdit)
        {
            if (checkEdit.Checked)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, hence the explicit Dispose.
        /// </summary>
        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            SetCustomizeListForm form = new SetCustomizeListForm(this._info);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// The spin editors, memo and link start disabled. Both buttons carry a DialogResult, so a
        /// click closes the form unless the OK handler resets it to None.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.checkEdit1 = new CheckEdit();
            this.checkEdit2 = new CheckEdit();
            this.checkEdit3 = new CheckEdit();
            this.checkEdit4 = new CheckEdit();
            this.labelControl3 = new LabelControl();
            this.checkEdit5 = new CheckEdit();
            this.checkEdit6 = new CheckEdit();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.spinEdit1 = new SpinEdit();
            this.spinEdit2 = new SpinEdit();
            this.memoEdit1 = new MemoEdit();
            this.labelControl7 = new LabelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.hyperlinkLabelControl1 = new HyperlinkLabelControl();
            this.checkEdit1.Properties.BeginInit();
            this.checkEdit2.Properties.BeginInit();
            this.checkEdit3.Properties.BeginInit();
            this.checkEdit4.Properties.BeginInit();
            this.checkEdit5.Properties.BeginInit();
            this.checkEdit6.Properties.BeginInit();
            this.spinEdit1.Properties.BeginInit();
            this.spinEdit2.Properties.BeginInit();
            this.memoEdit1.Properties.BeginInit();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.Root.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.emptySpaceItem2.BeginInit();
            this.emptySpaceItem3.BeginInit();
            this.emptySpaceItem4.BeginInit();
            this.emptySpaceItem5.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.simpleSeparator1.BeginInit();
            base.SuspendLayout();
            this.labelControl1.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(40, 0x19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0xd8, 0x11);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "选中后，选中的程序外发文件将会被禁止";
            this.checkEdit1.Location = new Point(40, 0x38);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AllowFocused = false;
            this.checkEdit1.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEdit1.Properties.Appearance.Options.UseFont = true;
            this.checkEdit1.Properties.Caption = "聊天软件";
            this.checkEdit1.Size = new Size(0x4b, 0x15);
            this.checkEdit1.TabIndex = 2;
            this.checkEdit2.Location = new Point(0x79, 0x38);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.AllowFocused = false;
            this.checkEdit2.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEdit2.Properties.Appearance.Options.UseFont = true;
            this.checkEdit2.Properties.Caption = "浏览器";
            this.checkEdit2.Size = new Size(0x4b, 0x15);
            this.checkEdit2.TabIndex = 3;
            this.checkEdit3.Location = new Point(190, 0x38);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.AllowFocused = false;
            this.checkEdit3.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEdit3.Properties.Appearance.Options.UseFont = true;
            this.checkEdit3.Properties.Caption = "邮件客户端";
            this.checkEdit3.Size = new Size(0x5f, 0x15);
            this.checkEdit3.TabIndex = 4;
            this.checkEdit4.Location = new Point(0x11b, 0x38);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.AllowFocused = false;
            this.checkEdit4.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEdit4.Properties.Appearance.Options.UseFont = true;
            this.checkEdit4.Properties.Caption = "其他";
            this.checkEdit4.Size = new Size(0x30, 0x15);
            this.checkEdit4.TabIndex = 5;
            this.checkEdit4.CheckedChanged += new EventHandler(this.checkEdit4_CheckedChanged);
            this.labelControl3.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new Point(40, 0x74);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0x60, 0x11);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "外发文件其他设置";
            this.checkEdit5.Location = new Point(40, 0x93);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.AllowFocused = false;
            this.checkEdit5.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEdit5.Properties.Appearance.Options.UseFont = true;
            this.checkEdit5.Properties.Caption = "限制外发文件大小";
            this.checkEdit5.Size = new Size(0x79, 0x15);
            this.checkEdit5.TabIndex = 15;
            this.checkEdit5.CheckedChanged += new EventHandler(this.checkEdit5_CheckedChanged);
            this.checkEdit6.Location = new Point(40, 0xe2);
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.AllowFocused = false;
            this.checkEdit6.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.checkEdit6.Properties.Appearance.Options.UseFont = true;
            this.checkEdit6.Properties.Caption = "允许外发文件类型";
            this.checkEdit6.Size = new Size(0x79, 0x15);
            this.checkEdit6.TabIndex = 0x10;
            this.checkEdit6.CheckedChanged += new EventHandler(this.checkEdit6_CheckedChanged);
            this.labelControl4.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl4.Appearance.ForeColor = Color.DimGray;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new Point(0x92, 0x74);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(0xd1, 0x11);
            this.labelControl4.TabIndex = 0x11;
            this.labelControl4.Text = "*勾选后，以下范围大小的文件禁止外发";
            this.labelControl5.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new Point(0x73, 0xb5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(0x1d, 0x11);
            this.labelControl5.TabIndex = 0x12;
            this.labelControl5.Text = "KB - ";
            this.labelControl6.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new Point(0xdd, 0xb5);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(0x10, 0x11);
            this.labelControl6.TabIndex = 0x13;
            this.labelControl6.Text = "KB";
            this.spinEdit1.EditValue = decimal.Zero;
            this.spinEdit1.Enabled = false;
            this.spinEdit1.Location = new Point(40, 0xb2);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.spinEdit1.Properties.Appearance.Options.UseFont = true;
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEdit1.Properties.Mask.EditMask = "[0-9]*";
            this.spinEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spinEdit1.Properties.MaxValue = 2147483647M;
            this.spinEdit1.Size = new Size(70, 0x18);
            this.spinEdit1.TabIndex = 20;
            this.spinEdit2.EditValue = decimal.Zero;
            this.spinEdit2.Enabled = false;
            this.spinEdit2.Location = new Point(0x92, 0xb2);
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.spinEdit2.Properties.Appearance.Options.UseFont = true;
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEdit2.Properties.Mask.EditMask = "[0-9]*";
            this.spinEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spinEdit2.Properties.MaxValue = 2147483647M;
            this.spinEdit2.Size = new Size(70, 0x18);
            this.spinEdit2.TabIndex = 0x15;
            this.memoEdit1.Enabled = false;
            this.memoEdit1.Location = new Point(40, 0x102);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new Size(0x342, 210);
            this.memoEdit1.TabIndex = 0x16;
            this.labelControl7.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelControl7.Appearance.ForeColor = Color.DimGray;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new Point(0xa3, 0xe4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(0x189, 0x11);
            this.labelControl7.TabIndex = 0x18;
            this.labelControl7.Text = "*勾选后，始终允许外发以下类型文件，多种类型用；分隔，如:*.doc;*.pdf";
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Dock = DockStyle.Bottom;
            this.layoutControl1.Location = new Point(0, 0x1ec);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(0x25d, 0x4b, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(0x392, 0x33);
            this.layoutControl1.TabIndex = 0x19;
            this.layoutControl1.Text = "layoutControl1";
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.DialogResult = DialogResult.Cancel;
            this.simpleButton2.Location = new Point(0x329, 11);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(0x5f, 30);
            this.simpleButton2.StyleController = this.layoutControl1;
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "取消";
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.DialogResult = DialogResult.OK;
            this.simpleButton1.Location = new Point(0x2c0, 11);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(0x5f, 30);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.emptySpaceItem2, this.emptySpaceItem3, this.emptySpaceItem4, this.emptySpaceItem5, this.layoutControlItem2, this.emptySpaceItem1, this.simpleSeparator1 });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new Size(0x392, 0x33);
            this.Root.TextVisible = false;
            this.layoutControlItem1.Control = this.simpleButton1;
            this.layoutControlItem1.Location = new Point(0x2c0, 11);
            this.layoutControlItem1.MaxSize = new Size(0x5f, 30);
            this.layoutControlItem1.MinSize = new Size(0x5f, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new Size(0x5f, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(0, 0x29);
            this.emptySpaceItem2.MaxSize = new Size(0, 10);
            this.emptySpaceItem2.MinSize = new Size(0x68, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem2.Size = new Size(0x392, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(0, 11);
            this.emptySpaceItem3.MinSize = new Size(0x68, 0x18);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(0x2c0, 30);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(0x31f, 11);
            this.emptySpaceItem4.MaxSize = new Size(10, 0);
            this.emptySpaceItem4.MinSize = new Size(10, 30);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(10, 30);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new Point(0x388, 11);
            this.emptySpaceItem5.MaxSize = new Size(10, 0);
            this.emptySpaceItem5.MinSize = new Size(10, 30);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem5.Size = new Size(10, 30);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new Size(0, 0);
            this.layoutControlItem2.Control = this.simpleButton2;
            this.layoutControlItem2.Location = new Point(0x329, 11);
            this.layoutControlItem2.MaxSize = new Size(0x5f, 0);
            this.layoutControlItem2.MinSize = new Size(0x5f, 0x1a);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new Size(0x5f, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(0x392, 10);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new Point(0, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new Size(0x392, 1);
            this.hyperlinkLabelControl1.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.hyperlinkLabelControl1.Appearance.ForeColor = Color.FromArgb(30, 0x8b, 0xcd);
            this.hyperlinkLabelControl1.Appearance.Options.UseFont = true;
            this.hyperlinkLabelControl1.Appearance.Options.UseForeColor = true;
            this.hyperlinkLabelControl1.Enabled = false;
            this.hyperlinkLabelControl1.Location = new Point(340, 0x3a);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new Size(0x24, 0x11);
            this.hyperlinkLabelControl1.TabIndex = 0x1a;
            this.hyperlinkLabelControl1.Text = "自定义";
            this.hyperlinkLabelControl1.Click += new EventHandler(this.hyperlinkLabelControl1_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(0x392, 0x21f);
            base.Controls.Add(this.hyperlinkLabelControl1);
            base.Controls.Add(this.layoutControl1);
            base.Controls.Add(this.labelControl7);
            base.Controls.Add(this.memoEdit1);
            base.Controls.Add(this.spinEdit2);
            base.Controls.Add(this.spinEdit1);
            base.Controls.Add(this.labelControl6);
            base.Controls.Add(this.labelControl5);
            base.Controls.Add(this.labelControl4);
            base.Controls.Add(this.checkEdit6);
            base.Controls.Add(this.checkEdit5);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.checkEdit4);
            base.Controls.Add(this.checkEdit3);
            base.Controls.Add(this.checkEdit2);
            base.Controls.Add(this.checkEdit1);
            base.Controls.Add(this.labelControl1);
            base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.IconOptions.ShowIcon = false;
            base.MaximizeBox = false;
            base.Name = "setDocControlForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文件管控";
            base.Load += new EventHandler(this.setDocControlForm_Load);
            this.checkEdit1.Properties.EndInit();
            this.checkEdit2.Properties.EndInit();
            this.checkEdit3.Properties.EndInit();
            this.checkEdit4.Properties.EndInit();
            this.checkEdit5.Properties.EndInit();
            this.checkEdit6.Properties.EndInit();
            this.spinEdit1.Properties.EndInit();
            this.spinEdit2.Properties.EndInit();
            this.memoEdit1.Properties.EndInit();
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.Root.EndInit();
            this.layoutControlItem1.EndInit();
            this.emptySpaceItem2.EndInit();
            this.emptySpaceItem3.EndInit();
            this.emptySpaceItem4.EndInit();
            this.emptySpaceItem5.EndInit();
            this.layoutControlItem2.EndInit();
            this.emptySpaceItem1.EndInit();
            this.simpleSeparator1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The check boxes are set before the values so their CheckedChanged handlers enable the
        /// matching editors first. Types must be non-null, because SetAllowList reads its Count.
        /// </summary>
        private void setDocControlForm_Load(object sender, EventArgs e)
        {
            this.SetState(this.checkEdit1, this._info.DocumentInfo.Control.Im);
            this.SetState(this.checkEdit2, this._info.DocumentInfo.Control.Browser);
            this.SetState(this.checkEdit3, this._info.DocumentInfo.Control.Mail);
            this.SetState(this.checkEdit4, this._info.DocumentInfo.Control.Other);
            this.SetState(this.checkEdit5, this._info.DocumentInfo.Control.Size);
            this.SetState(this.checkEdit6, this._info.DocumentInfo.Control.File_type);
            this.spinEdit1.Value = this._info.DocumentInfo.Control.Size_Start;
            this.spinEdit2.Value = this._info.DocumentInfo.Control.Size_Stop;
            this.SetAllowList(this._info.DocumentInfo.Control.Types);
        }

        /// <summary>
        /// Joins entries one per line, so ["*.doc", "*.pdf"] shows as two lines, and GetAllowList
        /// splits them back into the same two entries. The guard tests _info, not list.
        /// </summary>
        private void SetAllowList(List<string> list)
        {
            if (this._info != null)
            {
                List<string> list2 = new List<string>();
                for (int i = 0; i < list.Count; i++)
                {
                    list2.Add(list[i]);
                }
                this.memoEdit1.Text = string.Join(Environment.NewLine, list2.ToArray());
            }
        }

        /// <summary>
        /// Only the exact value 1 ticks the box. 0, 2 and -1 all leave it unchecked, and saving
        /// then writes 0.
        /// </summary>
        private void SetState(CheckEdit checkEdit, int t)
        {
            if (t.Equals(1))
            {
                checkEdit.CheckState = CheckState.Checked;
            }
            else
            {
                checkEdit.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Validation runs in a fixed order and stops at the first failure. Each failure shows a
        /// message and sets DialogResult to None, which keeps the dialog open instead of letting
        /// the OK button close it.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            List<string> allowList = this.GetAllowList();
            // At least one channel box must be ticked. If all four are clear, nothing is saved.
            if (((this.checkEdit1.CheckState == CheckState.Unchecked) && (this.checkEdit2.CheckState == CheckState.Unchecked)) && ((this.checkEdit3.CheckState == CheckState.Unchecked) && (this.checkEdit4.CheckState == CheckState.Unchecked)))
            {
                XtraMessageBox.Show(TextResources1.DocControl001, TextResources1.FileApproval021, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.DialogResult = DialogResult.None;
            }
            else if (((this.checkEdit1.CheckState == CheckState.Unchecked) && (this.checkEdit2.CheckState == CheckState.Unchecked)) && (((this.checkEdit3.CheckState == CheckState.Unchecked) && (this.checkEdit4.CheckState == CheckState.Checked)) && (this._info.DocumentInfo.Control.OtherList.Count == 0)))
            {
                XtraMessageBox.Show(TextResources1.DocControl001, TextResources1.FileApproval021, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.DialogResult = DialogResult.None;
            }
            else
            {
                // Equal bounds are rejected too. With the default 0 and 0, ticking the size box
                // alone fails until the upper bound is raised, for example 0 to 1024 passes.
                if (this.checkEdit5.Checked && (this.spinEdit1.Value >= this.spinEdit2.Value))
                {
                    XtraMessageBox.Show(TextResources1.FileApproval026, TextResources1.FileApproval021, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.DialogResult = DialogResult.None;
                }
                else if (this.checkEdit6.Checked && (allowList.Count == 0))
                {
                    XtraMessageBox.Show(TextResources1.FileApproval027, TextResources1.FileApproval021, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.DialogResult = DialogResult.None;
                }
                else
                {
                    // Everything is written only after every check passes, so a failed check
                    // followed by Cancel leaves the caller's FileInfo as it was. Types and both
                    // sizes are saved even when their boxes are unticked.
                    this._info.DocumentInfo.Control.File_type = this.GetCheckState(this.checkEdit6);
                    this._info.DocumentInfo.Control.Size = this.GetCheckState(this.checkEdit5);
                    this._info.DocumentInfo.Control.Im = this.GetCheckState(this.checkEdit1);
                    this._info.DocumentInfo.Control.Browser = this.GetCheckState(this.checkEdit2);
                    this._info.DocumentInfo.Control.Mail = this.GetCheckState(this.checkEdit3);
                    this._info.DocumentInfo.Control.Other = this.GetCheckState(this.checkEdit4);
                    this._info.DocumentInfo.Control.Types = allowList;
                    // Convert.ToInt32 rounds to the nearest integer; the editors stop at
                    // 2,147,483,647.
                    this._info.DocumentInfo.Control.Size_Start = Convert.ToInt32(this.spinEdit1.Value);
                    this._info.DocumentInfo.Control.Size_Stop = Convert.ToInt32(this.spinEdit2.Value);
                }
            }
        }
    }
}
