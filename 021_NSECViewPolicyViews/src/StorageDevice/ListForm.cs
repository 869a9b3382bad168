using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace NSEC.View.Policy.Views.StorageDevice
{
    /// <summary>
    /// The frame of the module tool dialogs (UDiskRegForm, StorageKeyForm, UDriverEncCreateForm):
    /// a read-only grid over a list and a row of buttons under it.
    /// </summary>
    public class ListForm : XtraForm
    {
        protected readonly GridControl gcList = new GridControl();
        protected readonly GridView gvList = new GridView();
        protected readonly FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        protected ListForm(string text, params string[] columns)
        {
            Text = text;
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            gcList.MainView = gvList;
            gvList.GridControl = gcList;
            gvList.OptionsBehavior.Editable = false;
            // columns: field, caption, field, caption, ...
            for (int i = 0; i + 1 < columns.Length; i += 2)
                gvList.Columns.Add(new GridColumn { FieldName = columns[i], Caption = columns[i + 1], Visible = true, Width = 140 });
            gcList.Dock = DockStyle.Fill;
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.Height = 44;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(gcList);
            Controls.Add(flpButtons);
        }

        protected SimpleButton AddButton(string text, EventHandler click)
        {
            var button = new SimpleButton { Text = text, Size = new Size(96, 30) };
            button.Click += click;
            flpButtons.Controls.Add(button);
            return button;
        }
    }
}
