using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core2.Views.PolicySetting;
using NSEC.View.Collection.CommonControl;

namespace NSEC.View.Policy.Views.DesktopManagement
{
    /// <summary>
    /// Adds a program of one's own to the application-ban list: category (one of the library's or
    /// a new one), name, match type (0, 1, 2 as AppWhiteData.GetSoftValue names them) and the
    /// signature. OK raises TransmitEvent once all are given.
    /// </summary>
    public class AppLibAddForm : XtraForm
    {
        public delegate void TransmitEventHandler(object sender, CommonArgs e);
        public event TransmitEventHandler TransmitEvent;

        private readonly ComboBox cbCat = new ComboBox();
        private readonly TextBox teName = new TextBox();
        private readonly ComboBox cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox teSig = new TextBox();
        private readonly Label lbNote = new Label();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public AppLibAddForm()
        {
            Text = "添加程序";
            Size = new System.Drawing.Size(360, 260);
            StartPosition = FormStartPosition.CenterParent;
            var cats = new AppBanTree().Cats;
            if (cats != null)
            {
                cbCat.Items.AddRange(cats.Select(c => (object)c.Name).ToArray());
            }
            for (int i = 0; i < 3; i++)
            {
                var text = AppWhiteData.GetSoftValue(i.ToString());
                cbType.Items.Add(string.IsNullOrEmpty(text) ? i.ToString() : text);
            }
            cbType.SelectedIndex = 0;
            FieldFormLayout.Lay(this, lbNote, sbOK, sbCancel, sbOK_Click, Tuple.Create("类别", (Control)cbCat), Tuple.Create("名称", (Control)teName), Tuple.Create("类型", (Control)cbType), Tuple.Create("特征", (Control)teSig));
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            string cat = cbCat.Text.Trim(), name = teName.Text.Trim(), sig = teSig.Text.Trim();
            if (cat.Length == 0 || name.Length == 0 || sig.Length == 0)
            {
                lbNote.Text = "请填写类别、名称和特征";
                return;
            }
            TransmitEvent?.Invoke(this, new CommonArgs { Value1 = cat, Value2 = name, Value3 = cbType.SelectedIndex.ToString(), Value4 = sig });
            DialogResult = DialogResult.OK;
        }
    }
}
