using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.DLP.Dao;
using NSEC.Core2.Views.DLPSetting;

namespace NSEC.OneDLP.Views.DLPSetting
{
    /// <summary>
    /// Picks file types from the library (suffix2.xml). Entries of the given list whose guid is in
    /// the library start ticked; OK replaces the list's contents with the ticked library entries
    /// (rows without a guid are left to the caller, which keeps them).
    /// </summary>
    public class DLPSuffixForm : XtraForm
    {
        private readonly List<DLPFileTypeInfo> _infos;
        private readonly List<DLPFileTypeInfo> _library;
        private readonly CheckedListBox clbItems = new CheckedListBox();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public DLPSuffixForm(ref List<DLPFileTypeInfo> infos) : this(infos, DLPTypeData.GetSuffix(), "选择文件类型")
        {
        }

        protected DLPSuffixForm(List<DLPFileTypeInfo> infos, List<DLPFileTypeInfo> library, string text)
        {
            _infos = infos;
            _library = library;
            this.Text = text;
            this.Font = new Font("微软雅黑", 9F);
            this.ClientSize = new Size(420, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            clbItems.CheckOnClick = true;
            clbItems.Location = new Point(12, 12);
            clbItems.Size = new Size(396, 330);
            foreach (var item in _library)
            {
                var text2 = string.IsNullOrEmpty(item.AppType) ? $"{item.type}  {item.mark}" : $"[{item.AppType}] {item.mark}  {item.type}";
                clbItems.Items.Add(text2, infos.Exists(x => x.guid == item.guid));
            }
            sbOK.Text = "确定";
            sbOK.DialogResult = DialogResult.OK;
            sbOK.Location = new Point(248, 358);
            sbOK.Size = new Size(75, 26);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(333, 358);
            sbCancel.Size = new Size(75, 26);
            this.Controls.AddRange(new Control[] { clbItems, sbOK, sbCancel });
            this.AcceptButton = sbOK;
            this.CancelButton = sbCancel;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            var ticked = clbItems.CheckedIndices.Cast<int>().Select(i => _library[i]).ToList();
            _infos.Clear();
            _infos.AddRange(ticked);
        }
    }

    /// <summary>
    /// Picks excluded paths from the library (exppath.xml), as DLPSuffixForm does for file types.
    /// </summary>
    public class DLPFilepathForm : DLPSuffixForm
    {
        public DLPFilepathForm(ref List<DLPFileTypeInfo> infos) : base(infos, DLPTypeData.GetFilePath(), "选择排除路径")
        {
        }
    }
}
