/*
 * Dialog that loads an AlarmInfo's word text into a multi-line box; when OK is clicked, it writes
 * the edited text back into that same object and raises ChangedEvent with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core2.Views.Setting;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    public class SensitivewordsForm : XtraForm
    {
        public delegate void AlarmEventHandler(object sender, AlarmInfo de);

        public event AlarmEventHandler ChangedEvent;
        private readonly AlarmInfo _data;

        private IContainer components;
        private MemoEdit meImkeywords;
        private PanelControl panelControl1;
        private Splitter splitter1;
        private SimpleButton sbSave;
        private LabelControl labelControl7;

        public SensitivewordsForm(AlarmInfo data)
        {
            InitializeComponent();
            // With null data, the box stays empty and _data stays null, so sbSave_Click does
            // nothing.
            if (data==null) return;
            this.meImkeywords.EditValue = data.word;
            this._data = data;
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            if (this._data == null) return;
            // A null edit value is stored as an empty string; the label asks for one keyword per
            // line, so the line breaks are kept in word.
            this._data.word = this.meImkeywords.EditValue?.ToString() ?? string.Empty;
            // Handlers receive the same instance the constructor was given, already updated.
            this.ChangedEvent?.Invoke(this, this._data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.meImkeywords = new MemoEdit();
            this.panelControl1 = new PanelControl();
            this.splitter1 = new Splitter();
            this.sbSave = new SimpleButton();
            this.labelControl7 = new LabelControl();
            ((ISupportInitialize)(this.meImkeywords.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // meImkeywords
            // 
            this.meImkeywords.Location = new Point(12, 53);
            this.meImkeywords.Name = "meImkeywords";
            this.meImkeywords.Properties.Appearance.BackColor = Color.Transparent;
            this.meImkeywords.Properties.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meImkeywords.Properties.Appearance.Options.UseBackColor = true;
            this.meImkeywords.Properties.Appearance.Options.UseFont = true;
            this.meImkeywords.Size = new Size(477, 168);
            this.meImkeywords.TabIndex = 189;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitter1);
            this.panelControl1.Controls.Add(this.sbSave);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 244);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(501, 50);
            this.panelControl1.TabIndex = 191;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = Color.FromArgb(194, 196, 203);
            this.splitter1.BorderStyle = BorderStyle.Fixed3D;
            this.splitter1.Cursor = Cursors.Default;
            this.splitter1.Dock = DockStyle.Top;
            this.splitter1.ImeMode = ImeMode.NoControl;
            this.splitter1.Location = new Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(501, 1);
            this.splitter1.TabIndex = 70;
            this.splitter1.TabStop = false;
            // 
            // sbSave
            // 
            this.sbSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.sbSave.Appearance.Font = new Font("微软雅黑", 9F);
            this.sbSave.Appearance.Options.UseFont = true;
            this.sbSave.DialogResult = DialogResult.OK;
            this.sbSave.Location = new Point(394, 10);
            this.sbSave.Name = "sbSave";
            this.sbSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbSave.Size = new Size(95, 30);
            this.sbSave.TabIndex = 3;
            this.sbSave.Text = "确定";
            this.sbSave.Click += new EventHandler(this.sbSave_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new Font("微软雅黑", 9F);
            this.labelControl7.Appearance.ForeColor = Color.FromArgb(59, 59, 59);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new Point(12, 30);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(408, 17);
            this.labelControl7.TabIndex = 193;
            this.labelControl7.Text = "如果聊天内容包含以下关键词，管理员将会收到报警通知，每个关键词一行。";
            // 
            // SensitivewordsForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(501, 294);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.meImkeywords);
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensitivewordsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "聊天敏感关键词报警";
            ((ISupportInitialize)(this.meImkeywords.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
