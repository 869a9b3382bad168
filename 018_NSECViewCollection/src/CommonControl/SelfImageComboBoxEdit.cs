/*
 * Wraps one DevExpress ImageComboBoxEdit, docked to fill this user control, and exposes its items,
 * selected index and small images as properties that read and write the inner editor. The control
 * re-raises the editor's SelectedIndexChanged as SelectIndexChangeds, passing the inner editor as
 * sender. Two flags, popup and move, track hover and drop-down state. Mouse move applies a
 * highlighted look, mouse leave restores the normal look unless the list is open, and CloseUp
 * restores it once the list that was opened closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.ImageComboBox;
using DevExpress.XtraEditors.ViewInfo;
using NSEC.Controls;
namespace NSEC.View.Collection.CommonControl
{
    public partial  class SelfImageComboBoxEdit : XtraUserControl
    {
        #region 定义委托事件
        /// <summary>
        /// 定义一个委托
        /// </summary>
        public delegate void SelectIndexChanged(object sender, EventArgs e);

        /// <summary>
        /// 委托事件
        /// </summary>
        public event SelectIndexChanged SelectIndexChangeds;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SelfImageComboBoxEdit()
		{
			// InitializeComponent must run first because it creates imageComboBoxEdit2. The next
			// line then replaces the designer's Hand cursor with the one DXCursors returns.
			InitializeComponent();
			this.imageComboBoxEdit2.Cursor = DXCursors.GetCursor(Cursors.Hand);
		}

        /// <summary>
        /// Set by the Popup handler and cleared when the list closes. While it is true, MouseLeave
        /// keeps the highlighted look.
        /// </summary>
        private bool popup = false;
        /// <summary>
        /// Makes MouseMove apply the highlight once after the last reset, instead of on every mouse
        /// move event.
        /// </summary>
        private bool move = false;
        /// <summary>
        /// Backing field for SmallImages, holding the value last forwarded to the editor.
        /// </summary>
        private object smallImages;

        /// <summary>
        /// 下拉项集合
        /// </summary>
        [Localizable(true)]
        [DevExpress.XtraEditors.DXCategory("Data")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(DXInstantUpdateCollectionEditor), typeof(UITypeEditor))]
        public ImageComboBoxItemCollection Items
        {
            get
            {
                return this.imageComboBoxEdit2.Properties.Items;
            }
            set
            {
                // Appends the given items to the existing collection rather than replacing it,
                // then selects the first item.
                this.imageComboBoxEdit2.Properties.Items.AddRange((ICollection)value);
                this.imageComboBoxEdit2.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 当前选中项索引
        /// </summary>
        [DevExpress.XtraEditors.DXCategory("Appearance")]
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return this.imageComboBoxEdit2.SelectedIndex;
            }
            set
            {
                // Out-of-range indices clear the selection instead of throwing. For example, with
                // 3 items a value of 3 or -1 sets SelectedItem to null.
                if (value < 0 || value >= this.imageComboBoxEdit2.Properties.Items.Count)
                {
                    this.imageComboBoxEdit2.SelectedItem = null;
                    return;
                }
                this.imageComboBoxEdit2.SelectedItem = this.imageComboBoxEdit2.Properties.Items[value];
            }
        }

        /// <summary>
        /// 下拉项图片集合
        /// </summary>
        [DevExpress.XtraEditors.DXCategory("Appearance")]
        [TypeConverter(typeof(ImageCollectionImagesConverter))]
        [DefaultValue((string)null)]
        [SmartTagProperty("Small Images", "", SmartTagActionType.RefreshBoundsAfterExecute)]
        public virtual object SmallImages
        {
            get
            {
                return this.smallImages;
            }
            set
            {
                // This is an object reference comparison, so assigning the same instance again
                // skips forwarding it to the editor.
                if (this.SmallImages == value)
                {
                    return;
                }
                this.smallImages = value;
                this.imageComboBoxEdit2.Properties.SmallImages = value;
            }
        }

        /// <summary>
        /// imageComboBoxEdit2上弹时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBoxEdit1_Properties_Popup(object sender, EventArgs e)
        {
            // Read by MouseLeave and CloseUp to decide whether the hover look may be reset.
            this.popup = true;
        }

        /// <summary>
        /// imageComboBoxEdit2移动中触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBoxEdit2_MouseMove(object sender, MouseEventArgs e)
        {
            ////鼠标移动段消除边缘闪动问题，可按以下代码
            if (this.move)
            {
                return;
            }
            // Setting the flag before restyling stops later move events from redoing the work
            // until MouseLeave or CloseUp clears it.
            this.move = true;
            this.imageComboBoxEdit2.Properties.ContextImageOptions.SvgImage = NSEC.View.Collection.Properties.Resources.down_focus;
            this.imageComboBoxEdit2.ForeColor = Color.FromArgb(16, 110, 190);
            this.BackColor = Color.FromArgb(240, 240, 240);
        }


        /// <summary>
        /// imageComboBoxEdit2移动Leave触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBoxEdit2_MouseLeave(object sender, EventArgs e)
        {
            // Does nothing if no highlight was applied, or if the pointer leaves while the
            // drop-down is open. In the second case CloseUp restores the look later.
            if (!this.move || this.popup)
            {
                return;
            }
            this.move = false;
            // popup is already false here because of the guard, so this only restates the reset
            // state.
            this.popup = false;
            this.imageComboBoxEdit2.ForeColor = Color.FromArgb(72, 60, 70);
            this.imageComboBoxEdit2.Properties.ContextImageOptions.SvgImage = NSEC.View.Collection.Properties.Resources.down_normal;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// imageComboBoxEdit2选项改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            //触发
            if (this.SelectIndexChangeds != null)
            {
                //触发
                this.SelectIndexChangeds(sender, e);
            }
        }


        /// <summary>
        /// imageComboBoxEdit2关闭时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBoxEdit2_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Runs the reset only when a popup was recorded. The look then matches the one
            // MouseLeave restores, and move is cleared so the next mouse move highlights again.
            if (!this.popup)
            {
                return;
            }
            this.move = false;
            this.popup = false;
            this.imageComboBoxEdit2.ForeColor = Color.FromArgb(72, 60, 70);
            this.imageComboBoxEdit2.Properties.ContextImageOptions.SvgImage = NSEC.View.Collection.Properties.Resources.down_normal;
            this.BackColor = Color.White;
        }
    }
}
