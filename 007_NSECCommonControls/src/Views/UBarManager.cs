/*
 * A bar manager that gives all its items one fixed color scheme. On each custom-draw event it sets
 * the back and fore colors of the normal, hovered and pressed states on every item, and switches
 * on the matching Use flags. Both constructors call InitializeComponent, which attaches the
 * handler.
 */
using DevExpress.XtraBars;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{
    /// <summary>
	/// 统一菜单项外观的 BarManager
	/// </summary>
	public class UBarManager : DevExpress.XtraBars.BarManager
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private  System.ComponentModel.IContainer components;

        public UBarManager()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public UBarManager(System.ComponentModel.IContainer container)
        {

            // Registering with the container lets the container dispose this manager along with
            // its other components.
            container.Add(this);
            InitializeComponent();
        }

        private void SefBarItemCustomDrawEvent(object sender, BarItemCustomDrawEventArgs e)
        {

            // Each item draw restyles every item in Items, not just the sender. e.Handled is not
            // set, so default drawing still runs with these colors.
            foreach (BarItem barItem in Items)
            {
                barItem.ItemAppearance.Normal.BackColor = System.Drawing.Color.White;
                // Each Use flag must be true, or DevExpress ignores the color and falls back to
                // the skin's defaults.
                barItem.ItemAppearance.Normal.Options.UseBackColor = true;
                barItem.ItemAppearance.Normal.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
                barItem.ItemAppearance.Normal.Options.UseForeColor = true;
                barItem.ItemAppearance.Hovered.BackColor = System.Drawing.Color.FromArgb(230, 242, 250);
                barItem.ItemAppearance.Hovered.Options.UseBackColor = true;
                barItem.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
                barItem.ItemAppearance.Hovered.Options.UseForeColor = true;
                barItem.ItemAppearance.Pressed.BackColor = System.Drawing.Color.FromArgb(16, 110, 190);
                barItem.ItemAppearance.Pressed.Options.UseBackColor = true;
                barItem.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.White;
                barItem.ItemAppearance.Pressed.Options.UseForeColor = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private  void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CustomDrawItem += new DevExpress.XtraBars.BarItemCustomDrawEventHandler(this.SefBarItemCustomDrawEvent);
        }
	}
}
