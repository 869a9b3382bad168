using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.DesktopManagement;
using NSEC.MP.Common;

namespace NSEC.View.Policy.Views.StorageDevice
{
    /// <summary>
    /// Key management of module 42 (UDisk encryption): the keys of tbl_system_diskcrypt_key. A new
    /// key gets a random 256-bit secret and the description typed above the list; the chosen
    /// key can be deleted or exported to a file (StorageKeyInfo.CreateXml, DES-encrypted).
    /// </summary>
    public class StorageKeyForm : ListForm
    {
        private readonly TextEdit teDes = new TextEdit { Dock = DockStyle.Top };

        public StorageKeyForm()
            : base("密钥管理", "id", "编号", "des", "描述", "date", "更新时间")
        {
            Controls.Add(teDes);
            AddButton("关闭", (s, e) => Close());
            AddButton("导出", sbExport_Click);
            AddButton("删除", sbDelete_Click);
            AddButton("新建密钥", sbAdd_Click);
            LoadKeys();
        }

        private void LoadKeys()
        {
            gcList.DataSource = StorageKeyInfo.GetKeys();
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            var secret = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(secret);
            var data = new StorageKeyData
            {
                id = Guid.NewGuid().ToString("N"),
                secretkey = string.Concat(secret.Select(b => b.ToString("X2"))),
                des = teDes.Text.Trim()
            };
            if (StorageKeyInfo.InsertKeys(data) <= 0)
                XtraMessageBox.Show(TextResources.EDatabase003_Error, TextResources.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            teDes.Text = "";
            LoadKeys();
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            var key = gvList.GetFocusedRow() as StorageKeyData;
            if (key == null)
                return;
            if (XtraMessageBox.Show(TextResources.INSecMgr001, TextResources.Tip, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            StorageKeyInfo.DeleteKeys(new System.Collections.Generic.List<string> { key.id });
            LoadKeys();
        }

        private void sbExport_Click(object sender, EventArgs e)
        {
            var key = gvList.GetFocusedRow() as StorageKeyData;
            if (key == null)
                return;
            using (var dialog = new SaveFileDialog { FileName = key.id + ".key" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    StorageKeyInfo.CreateXml(dialog.FileName, new System.Collections.Generic.List<StorageKeyData> { key });
            }
        }
    }
}
