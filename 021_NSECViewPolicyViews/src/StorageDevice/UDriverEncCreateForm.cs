using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.DesktopManagement;

namespace NSEC.View.Policy.Views.StorageDevice
{
    /// <summary>
    /// Creates an encrypted USB drive (module 42): lists the USB partitions the native core reports
    /// (StorageKeyInfo.GetDriverDatas) and writes the chosen key (StorageKeyInfo.CreateXml,
    /// DES-encrypted) to the chosen partition's root, where the agent takes it up.
    /// </summary>
    public class UDriverEncCreateForm : ListForm
    {
        /// <summary>The key file written to the drive's root.</summary>
        public const string KeyFileName = "diskcrypt.key";

        private readonly ComboBoxEdit cbKey = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly System.Collections.Generic.List<StorageKeyData> _keys = StorageKeyInfo.GetKeys();

        public UDriverEncCreateForm()
            : base("创建加密U盘", "device", "设备", "drive", "驱动器", "size", "大小", "label", "卷标")
        {
            Controls.Add(cbKey);
            foreach (var key in _keys)
                cbKey.Properties.Items.Add(string.IsNullOrEmpty(key.des) ? key.id : key.des);
            AddButton("关闭", (s, e) => Close());
            AddButton("创建", sbCreate_Click);
            gcList.DataSource = StorageKeyInfo.GetDriverDatas().Where(d => !string.IsNullOrEmpty(d.drive)).ToList();
        }

        private void sbCreate_Click(object sender, EventArgs e)
        {
            var drive = gvList.GetFocusedRow() as UDriverList;
            var key = cbKey.SelectedIndex >= 0 ? _keys[cbKey.SelectedIndex] : null;
            if (drive == null || key == null)
            {
                XtraMessageBox.Show("请选择U盘和密钥", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var ok = StorageKeyInfo.CreateXml(Path.Combine(drive.drive + "\\", KeyFileName), new System.Collections.Generic.List<StorageKeyData> { key });
            XtraMessageBox.Show(ok ? "创建成功" : "创建失败", "提示", MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }
}
