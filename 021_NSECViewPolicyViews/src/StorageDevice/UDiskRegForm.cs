using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core2.Views.DesktopManagement;
using NSEC.MP.Common;

namespace NSEC.View.Policy.Views.StorageDevice
{
    /// <summary>
    /// USB disk registration of module 9 (移动存储授权): the registered disks of tbl_usb_driver;
    /// the chosen one can be unregistered.
    /// </summary>
    public class UDiskRegForm : ListForm
    {
        private readonly UDiskData _data = new UDiskData();

        public UDiskRegForm()
            : base("移动存储授权", "sequence", "序列号", "friname", "名称", "des", "描述", "reg_date", "注册时间", "lastuse_date", "最后使用")
        {
            AddButton("关闭", (s, e) => Close());
            AddButton("删除", sbDelete_Click);
            LoadDisks();
        }

        private void LoadDisks()
        {
            gcList.DataSource = UDiskData.GetRegUdiskInfo(null);
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            var disk = gvList.GetFocusedRow() as UDiskDao;
            if (disk == null)
                return;
            if (XtraMessageBox.Show(TextResources.INSecMgr001, TextResources.Tip, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            _data.EegedudiskDelete(disk.id);
            LoadDisks();
        }
    }
}
