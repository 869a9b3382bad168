namespace NSEC.Controls
{
    partial class BackImageView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pePrompt = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pePrompt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pePrompt
            // 
            this.pePrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePrompt.Location = new System.Drawing.Point(0, 0);
            this.pePrompt.Name = "pePrompt";
            this.pePrompt.Properties.AccessibleDescription = "";
            this.pePrompt.Properties.AllowFocused = false;
            this.pePrompt.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.pePrompt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pePrompt.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.pePrompt.Properties.ReadOnly = true;
            this.pePrompt.Properties.ShowMenu = false;
            this.pePrompt.Size = new System.Drawing.Size(257, 146);
            this.pePrompt.TabIndex = 5;
            // 
            // BackImageView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pePrompt);
            this.Name = "BackImageView";
            this.Size = new System.Drawing.Size(257, 146);
            ((System.ComponentModel.ISupportInitialize)(this.pePrompt.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PictureEdit pePrompt;
    }
}
