/*
 * Edits a power-saving policy: common settings go through the embedded normal view, while monitor,
 * sleep, screen-lock and two scheduled task settings travel as an XML string in
 * CommonParam.additional. LoadLayout fills the editors from that string via PowerData.GetPower,
 * and GetSaveValue rebuilds it from them via PowerData.CreateXml. The second task depends on the
 * first, and the two CheckedChanged handlers keep each task's editors enabled only while its box
 * is checked.
 */
using DevExpress.XtraEditors.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Setting;
using System;
using System.Linq;

namespace NSEC.View.Policy.Views.Operations
{
    /// <summary>
    /// 절전 설정
    /// </summary>
    public partial class PowerView : Controls.BaseModule
    {
        public PowerView()
        {
            InitializeComponent();
        }

        public override void LoadLayout(object obj)
        {
            var param = obj as CommonParam;

            if (param == null) return;

            // The normal view is loaded first, even when additional is empty, so the common
            // settings appear without power details.
            normalView.LoadLayout(param);

            if (!string.IsNullOrEmpty(param.additional)) SetDetails(param.additional);

            // Calling the handlers directly syncs enabled states even when SetDetails left a check
            // box unchanged and no event fired; task1 goes first because it can clear task2.
            task1_CheckedChanged(null, null);
            task2_CheckedChanged(null, null);
        }

        private void SetDetails(string additional)
        {
            PowerSavingInfo info = PowerData.GetPower(additional);

            // A stored value with no matching item leaves the current selection as it is; the loop
            // does not stop early, so the last matching item wins.
            foreach (ImageComboBoxItem item in icbeMonitor.Properties.Items)
            {
                if (Convert.ToInt32(item.Value) == info.monitor) icbeMonitor.SelectedItem = item;
            }

            foreach (ImageComboBoxItem item in icbeSleep.Properties.Items)
            {
                if (Convert.ToInt32(item.Value) == info.sleep) icbeSleep.SelectedItem = item;
            }

            foreach (ImageComboBoxItem item in icbeLock.Properties.Items)
            {
                if (Convert.ToInt32(item.Value) == info.screenlock) icbeLock.SelectedItem = item;
            }

            // Tasks are matched by the control's Name, so renaming task1 or task2 in the designer
            // breaks loading of saved tasks.
            foreach (PowerTask task in info.tasks)
            {
                if (task.name.Equals(task1.Name))
                {
                    task1.Checked = task.on.Equals("1");
                    rgOperation1.EditValue = task.operation;

                    // For "07:30" the split gives two parts and the editor shows 07:30 on a fixed
                    // date; any other part count keeps the previous time, while non-numeric parts
                    // make int.Parse throw.
                    string[] times = task.time.Split(':');

                    if (times.Count() == 2) teTime1.Time = new DateTime(2018, 8, 8, int.Parse(times[0]), int.Parse(times[1]), 0);

                    foreach (ImageComboBoxItem item in icbePower1.Properties.Items)
                    {
                        if (Convert.ToInt32(item.Value) == task.power) icbePower1.SelectedItem = item;
                    }
                }

                if (task.name.Equals(task2.Name))
                {
                    task2.Checked = task.on.Equals("1");
                    rgOperation2.EditValue = task.operation;

                    string[] times = task.time.Split(':');

                    if (times.Count() == 2) teTime2.Time = new DateTime(2018, 8, 8, int.Parse(times[0]), int.Parse(times[1]), 0);

                    foreach (ImageComboBoxItem item in icbePower2.Properties.Items)
                    {
                        if (Convert.ToInt32(item.Value) == task.power) icbePower2.SelectedItem = item;
                    }
                }
            }
        }

        private void task1_CheckedChanged(object sender, EventArgs e)
        {
            teTime1.Enabled = icbePower1.Enabled = rgOperation1.Enabled = task1.Checked;
            
            task2.Enabled = task1.Checked;

            // Unchecking task1 clears task2; when that changes task2's state, its own handler
            // disables task2's editors.
            if (!task1.Checked) task2.Checked = false;
        }

        private void task2_CheckedChanged(object sender, EventArgs e)
        {
            teTime2.Enabled = icbePower2.Enabled = rgOperation2.Enabled = task2.Checked;
        }

        private string GetAdditional()
        {
            // -1 is written for any combo box with no selection.
            int monitor = -1, sleep = -1, screenlock = -1;

            ImageComboBoxItem item = icbeMonitor.SelectedItem as ImageComboBoxItem;

            if (item != null) monitor = Convert.ToInt32(item.Value);

            item = icbeSleep.SelectedItem as ImageComboBoxItem;

            if (item != null) sleep = Convert.ToInt32(item.Value);

            item = icbeLock.SelectedItem as ImageComboBoxItem;

            if (item != null) screenlock = Convert.ToInt32(item.Value);

            PowerSavingInfo info = new PowerSavingInfo()
            {
                monitor = monitor,
                sleep = sleep,
                screenlock = screenlock,
            };

            PowerTask task1 = new PowerTask()
            {
                name = this.task1.Name,
                on = this.task1.Checked == true ? "1" : "0",
                time = teTime1.Text,
                operation = rgOperation1.EditValue.ToString()
            };

            item = icbePower1.SelectedItem as ImageComboBoxItem;

            if (item != null) task1.power = Convert.ToInt32(item.Value);

            info.tasks.Add(task1);

            PowerTask task2 = new PowerTask()
            {
                name = this.task2.Name,
                on = this.task2.Checked == true ? "1" : "0",
                time = teTime2.Text,
                operation = rgOperation2.EditValue.ToString()
            };

            item = icbePower2.SelectedItem as ImageComboBoxItem;

            if (item != null) task2.power = Convert.ToInt32(item.Value);

            info.tasks.Add(task2);

            return PowerData.CreateXml(info);
        }

        public override object GetSaveValue()
        {
            var param = normalView.GetSaveValue() as CommonParam;

            // A missing or non-CommonParam result from the normal view is replaced, so the power
            // details are still returned with no error set.
            if (param == null) param = new CommonParam();

            param.retError = CommonError.None;
            param.additional = GetAdditional();

            return param;
        }
    }
}
