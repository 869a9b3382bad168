using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.NetManagement;
using NSEC.View.Collection.CommonControl;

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
            FieldFormLayout.Lay(this, lbNote, sbOK, sbCancel, sbOK_Click, Tuple.Create("类别", (Control)cbType), Tuple.Create("名称", (Control)teName), Tuple.Create("网址", (Control)teKeyword));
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
