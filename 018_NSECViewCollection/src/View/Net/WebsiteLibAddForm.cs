using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.NetManagement;

namespace NSEC.View.Collection.View.Net
{
    /// <summary>
    /// Adds a custom site to a web-ban policy: category (one of the library's or a new one), name
    /// and address keyword. OK raises AfterSaveEvent(type, name, keyword) once all three are given.
    /// </summary>
    public class WebsiteLibAddForm : XtraForm
    {
        public delegate void AfterSaveEventHandler(string type, string name, string keyword);
        public event AfterSaveEventHandler AfterSaveEvent;

        private readonly ComboBox cbType = new ComboBox();
        private readonly TextBox teName = new TextBox();
        private readonly TextBox teKeyword = new TextBox();
        private readonly Label lbNote = new Label();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public WebsiteLibAddForm()
        {
            Text = "添加网站";
            Size = new System.Drawing.Size(360, 230);
            StartPosition = FormStartPosition.CenterParent;
            var cats = new WebInfo(WebInfo.XML_TYPE.INTERNAL).Cats;
            if (cats != null)
            {
                cbType.Items.AddRange(cats.Select(c => (object)c.Name).ToArray());
            }
            int y = 12;
            foreach (var pair in new[] { Tuple.Create("类别", (Control)cbType), Tuple.Create("名称", (Control)teName), Tuple.Create("网址", (Control)teKeyword) })
            {
                Controls.Add(new Label { Text = pair.Item1, Left = 12, Top = y + 3, Width = 50 });
                pair.Item2.SetBounds(70, y, 260, 22);
                Controls.Add(pair.Item2);
                y += 32;
            }
            lbNote.SetBounds(12, y, 320, 20);
            sbOK.Text = "确定";
            sbOK.SetBounds(172, y + 26, 75, 25);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.SetBounds(257, y + 26, 75, 25);
            sbCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbNote, sbOK, sbCancel });
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            string type = cbType.Text.Trim(), name = teName.Text.Trim(), keyword = teKeyword.Text.Trim();
            if (type.Length == 0 || name.Length == 0 || keyword.Length == 0)
            {
                lbNote.Text = "请填写类别、名称和网址";
                return;
            }
            AfterSaveEvent?.Invoke(type, name, keyword);
            DialogResult = DialogResult.OK;
        }
    }
}
