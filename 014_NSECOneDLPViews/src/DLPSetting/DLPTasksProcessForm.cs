/*
 * Shows the progress of one task's per-terminal jobs in a read-only grid. The constructor loads
 * the task's full settings and starts a timer, and Load fills the header fields and starts the
 * background data source. On each tick, the form takes the user list of the entry whose taskGuid
 * matches this task and rebinds the grid, keeping the focused row and scroll position. Closing
 * stops both the data source and the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Helpers;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DLP.Dao;
using NSEC.Core2.Views.DLPSetting;
using NSEC.OneDLP.Properties;

namespace NSEC.OneDLP.Views.DLPSetting
{
    public partial class DLPTasksProcessForm : XtraForm
    {
        private readonly DLPTypeInfo _data;
        private readonly Timer _timer;

        private delegate void UpdateGridHandler(List<DLPProcessInfo> datas);

        public DLPTasksProcessForm(DLPTypeInfo data)
        {
            InitializeComponent();
            _data = DLPTypeData.GetAllSetting(data );
            // An interval of 1 ms makes the first refresh fire almost at once. RefreshData then
            // raises it to 2000 ms for every later tick.
            _timer = new Timer{ Interval = 1 };
            _timer.Tick += RefreshProcess;
            _timer.Start();
        }
        private void DLPTasksProcessForm_Load(object sender, EventArgs e)
        {
            var headerText = _data.taskType == 1 ? "全盘加密" : "全盘解密";
            this.Text = headerText + "任务";
            lctaskName.Text = _data.taskName;
            TaskFileType.Text = string.IsNullOrEmpty(_data.type) ? "-" : _data.type;
            TaskFilePath.Text = string.IsNullOrEmpty(_data.filepath) ? "-" : _data.filepath;
            _backData.Start();
        }
        private void RefreshProcess(object sender, EventArgs e)
        {
            // If several entries share the task's guid, the last one wins. If none match, _datas
            // keeps the previous list, so the grid shows the old rows instead of clearing.
            foreach (var v in _backData.GetDatas())
            {
                if (v.taskGuid.Equals(_data.taskGuid))
                {
                    _datas = v.allUsers;
                }
            }
            RefreshData();
        }

        private void RefreshData()
        {
            // BeginInvoke needs a window handle, so until the grid has one the list is bound
            // directly.
            if (gcDetails.IsHandleCreated)
            {
                gcDetails.BeginInvoke(new UpdateGridHandler(BindCollection), _datas);
            }
            else
            {
                gcDetails.DataSource = _datas;
            }
            gvDetails.Appearance.Empty.BackColor = _datas.Count <= 0 ? Color.Transparent : Color.White;
            _timer.Interval = 2000;
        }

        /// <summary>
        /// Focus is found again by the uid value rather than by row handle, because rows can
        /// reorder after rebinding: the grid sorts by progress, descending.
        /// </summary>
        private void BindCollection(List<DLPProcessInfo> collection)
        {
            int focusedRowHandle = 0;
            int topRowIndex = 0;
            object uid = null;
            bool exists = true;
            if (gvDetails != null)
            {
                focusedRowHandle = gvDetails.FocusedRowHandle;
                topRowIndex = gvDetails.TopRowIndex;
                uid = gvDetails.GetFocusedRowCellValue(gvDetails.Columns["uid"]);
            }
            gcDetails.BeginUpdate();
            gcDetails.DataSource = collection;
            gcDetails.RefreshDataSource();
            if (gvDetails != null)
            {
                if (uid != null)
                {
                    for (int i = 0; i < gvDetails.RowCount; i++)
                    {
                        if (gvDetails.GetRowCellValue(i, gvDetails.Columns["uid"]).ToString().Equals(uid.ToString()))
                        {
                            gvDetails.FocusedRowHandle = i;
                            // Here exists = false means the uid was found, so the old row handle
                            // is not reapplied below.
                            exists = false;
                            break;
                        }
                    }
                }
                if (exists) gvDetails.FocusedRowHandle = focusedRowHandle;
                gvDetails.TopRowIndex = topRowIndex;
            }
            gcDetails.EndUpdate();
        }

        /// <summary>
        /// Stops the data source and the timer so that no further tick rebinds the grid of a
        /// closing form.
        /// </summary>
        private void DLPTasksProcessForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _backData.End();
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
