using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using NSEC.Common.Controls.Core;
using NSEC.Common.Controls.Enum;
using NSEC.Common.Controls.Views;
using NSEC.Controls.Views.UserView;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NSEC.View.Collection3.Views.Ultimate.Net {
    partial class NetCtrlView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.bar = new NSEC.Common.Controls.Views.NavigationBar(this.components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBar = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.pcdetail = new NSEC.Controls.Views.UserView.CPanelFrame();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcdetail)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.bar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(258, 584, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(210, 458);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // bar
            // 
            this.bar.BarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar.BarHeight = 40;
            this.bar.DataBind = null;
            this.bar.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar.Location = new System.Drawing.Point(0, 0);
            this.bar.Margin = new System.Windows.Forms.Padding(0);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(209, 458);
            this.bar.TabIndex = 8;
            this.bar.ItemClickEvent += new NSEC.Common.Controls.Views.NavigationBar.ItemClick2(this.navigation1_ItemClickEvent);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBar,
            this.simpleSeparator1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(210, 458);
            this.Root.TextVisible = false;
            // 
            // lciBar
            // 
            this.lciBar.Control = this.bar;
            this.lciBar.Location = new System.Drawing.Point(0, 0);
            this.lciBar.Name = "lciBar";
            this.lciBar.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciBar.Size = new System.Drawing.Size(209, 458);
            this.lciBar.TextSize = new System.Drawing.Size(0, 0);
            this.lciBar.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(209, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1, 458);
            // 
            // pcdetail
            // 
            this.pcdetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcdetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcdetail.Location = new System.Drawing.Point(210, 0);
            this.pcdetail.Margin = new System.Windows.Forms.Padding(0);
            this.pcdetail.Name = "pcdetail";
            this.pcdetail.Size = new System.Drawing.Size(704, 458);
            this.pcdetail.TabIndex = 1;
            // 
            // NetCtrlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pcdetail);
            this.Controls.Add(this.layoutControl1);
            this.Name = "NetCtrlView";
            this.Size = new System.Drawing.Size(914, 458);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcdetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private NSEC.Common.Controls.Views.NavigationBar bar;
        private LayoutControlItem lciBar;
        private SimpleSeparator simpleSeparator1;
        private CPanelFrame pcdetail;

    }

}
