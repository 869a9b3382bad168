using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.View.Collection.CommonControl
{
    /// <summary>
    /// The layout the small library and list dialogs share: one labelled row per field, then the note
    /// line and the OK / Cancel buttons.
    /// </summary>
    public static class FieldFormLayout
    {
        public static void Lay(Form form, Label note, SimpleButton ok, SimpleButton cancel, EventHandler onOk, params Tuple<string, Control>[] fields)
        {
            int y = 12;
            foreach (var pair in fields)
            {
                form.Controls.Add(new Label { Text = pair.Item1, Left = 12, Top = y + 3, Width = 50 });
                pair.Item2.SetBounds(70, y, 260, 22);
                form.Controls.Add(pair.Item2);
                y += 32;
            }
            note.SetBounds(12, y, 320, 20);
            ok.Text = "确定";
            ok.SetBounds(172, y + 26, 75, 25);
            ok.Click += onOk;
            cancel.Text = "取消";
            cancel.SetBounds(257, y + 26, 75, 25);
            cancel.DialogResult = DialogResult.Cancel;
            form.Controls.AddRange(new Control[] { note, ok, cancel });
        }
    }
}
