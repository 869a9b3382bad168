/*
 * A settings dialog for viewing and changing the folder of offline update packages, stored in
 * config as "wu_offline_dir" under "server". The constructor reads that value and, if it is empty,
 * writes a default folder before showing it. The "..." button fills the read-only text box from a
 * folder picker. OK writes the box's text back to config and closes; Cancel only closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using Common.Service;

namespace TSMgr
{
    /// <summary>
    /// 设置
    /// </summary>
    public class Setting : Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Label label_offlineWUFiles;
        private TextBox tbWUDir;
        private Button buttonSelect;
        private Button button_install;
        private Button button_unistall;
        private Label labelInstallService;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Setting()
        {
            this.InitializeComponent();

            Config.GetInstance().Refresh();
            string wUDirStr = "";
            Config.GetInstance().GetConfigData("server-wu_offline_dir", ref wUDirStr);
            if (string.IsNullOrEmpty(wUDirStr))
            {
                // The default is a "windows_updates" subfolder beside the running assembly, e.g.
                // C:\App\windows_updates for C:\App\TSMgr.exe. It is stored at once, so it stays
                // saved even if the dialog is cancelled.
                wUDirStr = string.Format("{0}\\windows_updates", System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                Config.UpdateConfigData("server", "wu_offline_dir", wUDirStr);
            }

            this.tbWUDir.Text = wUDirStr;
        }

        private bool IsAutorun()
        {
            return false;
        }

        private void SetAutoRun(bool auto)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The box is read-only, so this saves either the loaded value or the folder picked in
            // the picker.
            Config.UpdateConfigData("server", "wu_offline_dir", this.tbWUDir.Text);

            this.Close();
        }

        private void cbAutoRun_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbUKEY_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择离线补丁安装包路径";
            // A cancelled picker leaves the current path unchanged.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.tbWUDir.Text = fbd.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check keeps Dispose from
            // touching a null container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size 500x308 dialog centred on its parent, with absolutely positioned
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.label_offlineWUFiles = new Label();
            this.tbWUDir = new TextBox();
            this.buttonSelect = new Button();
            this.button_install = new Button();
            this.button_unistall = new Button();
            this.labelInstallService = new Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = SystemColors.Control;
            this.buttonOK.FlatStyle = FlatStyle.System;
            this.buttonOK.Location = new Point(336, 270);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(73, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = SystemColors.Control;
            this.buttonCancel.FlatStyle = FlatStyle.System;
            this.buttonCancel.Location = new Point(415, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(73, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // label_offlineWUFiles
            // 
            this.label_offlineWUFiles.AutoSize = true;
            this.label_offlineWUFiles.Location = new Point(12, 25);
            this.label_offlineWUFiles.Name = "label_offlineWUFiles";
            this.label_offlineWUFiles.Size = new Size(104, 17);
            this.label_offlineWUFiles.TabIndex = 3;
            this.label_offlineWUFiles.Text = "离线补丁安装包：";
            // 
            // tbWUDir
            // 
            this.tbWUDir.Location = new Point(113, 22);
            this.tbWUDir.Name = "tbWUDir";
            this.tbWUDir.ReadOnly = true;
            this.tbWUDir.Size = new Size(319, 23);
            this.tbWUDir.TabIndex = 4;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new Point(438, 22);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new Size(50, 23);
            this.buttonSelect.TabIndex = 5;
            this.buttonSelect.Text = "...";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);
            // 
            // button_install
            // 
            this.button_install.Location = new Point(15, 98);
            this.button_install.Name = "button_install";
            this.button_install.Size = new Size(73, 26);
            this.button_install.TabIndex = 6;
            this.button_install.Text = "安装服务";
            this.button_install.UseVisualStyleBackColor = true;
            this.button_install.Visible = false;
            // 
            // button_unistall
            // 
            this.button_unistall.Location = new Point(94, 98);
            this.button_unistall.Name = "button_unistall";
            this.button_unistall.Size = new Size(73, 26);
            this.button_unistall.TabIndex = 7;
            this.button_unistall.Text = "移除服务";
            this.button_unistall.UseVisualStyleBackColor = true;
            this.button_unistall.Visible = false;
            // 
            // labelInstallService
            // 
            this.labelInstallService.AutoSize = true;
            this.labelInstallService.ForeColor = Color.DimGray;
            this.labelInstallService.Location = new Point(13, 77);
            this.labelInstallService.Name = "labelInstallService";
            this.labelInstallService.Size = new Size(380, 17);
            this.labelInstallService.TabIndex = 8;
            this.labelInstallService.Text = "将服务器安装为系统服务，可以让服务器在系统启动时即可自动运行。";
            this.labelInstallService.Visible = false;
            // 
            // Setting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 308);
            this.Controls.Add(this.labelInstallService);
            this.Controls.Add(this.button_unistall);
            this.Controls.Add(this.button_install);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.tbWUDir);
            this.Controls.Add(this.label_offlineWUFiles);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
