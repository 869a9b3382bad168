/*
 * Lets the user edit a policy's name and its general settings. LoadLayout fills the controls from
 * a CommonParam, reading its serialized commonpara into _data. GetSaveValue writes the controls
 * back into a new CommonParam. Time ranges live in _timeSelecteds, which is the grid's data
 * source, so the add and delete handlers change that list and the grid shows it. Time mode index 0
 * means the fixed whole-day value, and index 1 shows the panel for up to three custom ranges.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.NetManagement;
using NSEC.Core2.Views.CommonControls;
using NSEC.MP.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NSEC.View.Policy.CommonControls
{
    public partial class PolicyNormalView : BaseModule
    {
        /// <summary>
        /// One range written as two six-digit HHmmss times with a trailing ';', here 00:00:00 to
        /// 24:00:00, the same shape that the add handler builds.
        /// </summary>
        private const string Livetime = "000000240000;";
        /// <summary>
        /// Shared with the grid as its data source, so items must be added and removed through this
        /// list or the grid.
        /// </summary>
        private readonly List<TimeSelected> _timeSelecteds = new List<TimeSelected>();
        private GeneralSettingsData _data = new GeneralSettingsData();

        public PolicyNormalView()
        {
            InitializeComponent();
        }

        private void PolicyNormalView_Load(object sender, EventArgs e)
        {
            // Called with null arguments so that panel visibility and button state match the time
            // combo's starting index.
            icbtime_SelectedIndexChanged(null, null);
        }

        public override void LoadLayout(object obj)
        {
            var model = obj as CommonParam;
            // A null or non-CommonParam argument leaves every control untouched, and the grid is
            // never bound.
            if (model == null)
            {
                return;
            }
            teName.Text = model.name;
            // The Tag keeps the loaded name, and GetSaveValue falls back to it when the text box
            // is left blank.
            teName.Tag = model.name;
            if (!string.IsNullOrEmpty(model.commonpara))
            {
                _data = GeneralSettingsInfo.ReadGeneralSettingsData(model.commonpara);
                icbtype.EditValue = _data.type;
                icbtime.EditValue = _data.date;
                // Any stored date other than exactly Livetime is treated as a custom list of
                // ranges.
                icbtime.SelectedIndex=_data.date.Equals(Livetime) ? 0 : 1;
                if (icbtime.SelectedIndex==1)
                {
                    // Each non-empty chunk becomes one row, for example "080000173000;" shows as
                    // "08:00:00-17:30:00".
                    foreach (var t in _data.date.Split(';').Where(s=>!string.IsNullOrEmpty(s)).ToArray())
                    {
                        _timeSelecteds.Add(new TimeSelected(){time = Timeformat(t) ,timetmp = t});
                    }
                }
                bbtTimeDel.Enabled = icbtime.SelectedIndex == 1 && _timeSelecteds.Count > 0;
                icbtype_EditValueChanged(null, null);
                icbtime_EditValueChanged(null, null);
            }
            gcTime.DataSource = _timeSelecteds;
        }

        /// <summary>
        /// Cuts six two-digit fields at fixed offsets, so the input needs at least 12 characters or
        /// Substring throws.
        /// </summary>
        private string Timeformat(string time)
        {
            return $"{time.Substring(0, 2)}:{time.Substring(2, 2)}:{time.Substring(4, 2)}-{time.Substring(6, 2)}:{time.Substring(8, 2)}:{time.Substring(10, 2)}";
        }

        private string GetAdditional()
        {
            _data.type = Convert.ToInt32(icbtype.EditValue);
            _data.date = icbtime.EditValue.ToString();
            // Two ranges "080000120000" and "130000180000" give "080000120000;130000180000;". The
            // value taken from EditValue on the line above is replaced here.
            var tmp = icbtime.SelectedIndex == 0 ? Livetime : _timeSelecteds.Aggregate("", (current, selected) => current + $"{selected.timetmp};");
            _data.date = tmp;

            return GeneralSettingsInfo.GetGeneralSettingsData(_data);
        }

        public override object GetSaveValue()
        {
            // A blank or whitespace-only name falls back to the name stored in the Tag at load.
            return new CommonParam
            {
                name = string.IsNullOrEmpty(teName.Text.Trim()) ? Convert.ToString(teName.Tag) : teName.Text.Trim(),
                commonpara = GetAdditional()
            };
        }

        /// <summary>
        /// 选择有效时间类型，变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void icbtime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The time editors and the add button work only in custom mode.
            teTo.Enabled = teFrom.Enabled = bbtTimeAdd.Enabled = icbtime.SelectedIndex == 1;
            if (icbtime.SelectedIndex == 0)
            {
                plcTime.Visible = false;
                bbtTimeDel.Enabled = false;
                return;
            }
            plcTime.Visible = true;
            bbtTimeDel.Enabled = _timeSelecteds.Count > 0;
        }

        /// <summary>
        /// 时间添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbtTimeAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(teTo.Text) && !string.IsNullOrEmpty(teFrom.Text))
            {
                // The end time must be strictly later than the start time, otherwise a note is
                // shown and nothing is added.
                if (Convert.ToDateTime(teTo.Text).CompareTo(Convert.ToDateTime(teFrom.Text))<=0)
                {
                    lbcNote.Text = TextResources.IWebBan002;
                    return;
                }
                lbcNote.Text = "";
                // At most three ranges are allowed, and a fourth attempt only shows a note.
                if (_timeSelecteds.Count < 3)
                {
                    // PadLeft(8,'0') turns "8:00:00" into "08:00:00", so offsets 0, 3 and 6 pick
                    // hours, minutes and seconds. For example 08:00:00 to 17:30:00 becomes
                    // "080000173000".
                    var tmpstart = teFrom.Text.PadLeft(8,'0').Substring(0,2) + teFrom.Text.PadLeft(8, '0').Substring(3, 2)+ teFrom.Text.PadLeft(8, '0').Substring(6, 2);
                    tmpstart = tmpstart + teTo.Text.PadLeft(8, '0').Substring(0, 2) + teTo.Text.PadLeft(8, '0').Substring(3, 2) + teTo.Text.PadLeft(8, '0').Substring(6, 2);
                    var model = new TimeSelected() {time =teFrom.Text+"-"+ teTo.Text,timetmp = tmpstart};
                    _timeSelecteds.Add(model);
                    gcTime.RefreshDataSource();
                    lbcNote.Text = "";
                    bbtTimeDel.Enabled = true;
                }
                else
                {
                    lbcNote.Text = TextResources.IWebBan003;
                }
            }
        }

        /// <summary>
        /// 时间移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bbtTimeDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_timeSelecteds.Count < 0)
            {
                return;
            }
            // The delete goes through the grid bound to _timeSelecteds, and Count is read again
            // afterwards to decide the button state.
            gvTime.DeleteSelectedRows();
            bbtTimeDel.Enabled = _timeSelecteds.Count > 0;
            lbcNote.Text = "";
        }

        private void accordionControl1_ElementClick(object sender, DevExpress.XtraBars.Navigation.ElementClickEventArgs e)
        {
            // Sets the header caption from the element's Expanded state at the moment of the
            // click.
            if (!adcsenior.Expanded)
            {
                adcsenior.Text = "隐藏高级设置";
                return;
            }

            adcsenior.Text = "显示高级设置";
        }

        private void icbtype_EditValueChanged(object sender, EventArgs e)
        {
            // Type indexes 1 and 2 force the advanced section open, and index 0 leaves it as it
            // is.
            if (icbtype.SelectedIndex == 1 || icbtype.SelectedIndex ==2)
            {
                adcsenior.Text = "隐藏高级设置";
                adcsenior.Expanded = true;
            }
        }

        private void icbtime_EditValueChanged(object sender, EventArgs e)
        {
            if (icbtime.SelectedIndex == 1)
            {
                adcsenior.Text = "隐藏高级设置";
                adcsenior.Expanded = true;
            }
        }
    }
}
