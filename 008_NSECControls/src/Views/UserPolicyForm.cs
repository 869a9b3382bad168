using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace NSEC.Controls.Views
{
    /// <summary>
    /// Picks the terminals a policy applies to. The list holds the terminals of the pool that fit
    /// the user type (Nis: NIS-licensed, Des: DES-licensed, else every usable one), less those
    /// another policy already holds (otherUids) unless they are in the selection. OK writes the
    /// ticked terminals into the caller's list; Cancel leaves it as it was.
    /// </summary>
    public class UserPolicyForm : XtraForm
    {
        private readonly List<UserConBasic> _selected;
        private readonly List<Terminal> _terminals;
        private readonly CheckedListBox clbTerminals = new CheckedListBox();
        private readonly CheckBox ceAll = new CheckBox();
        private readonly SimpleButton sbOK = new SimpleButton();
        private readonly SimpleButton sbCancel = new SimpleButton();

        public UserPolicyForm(ref List<UserConBasic> selected, List<string> otherUids, UserType type)
        {
            if (selected == null)
            {
                selected = new List<UserConBasic>();
            }
            _selected = selected;
            var pool = TerminalPool.GetInstance();
            var all = type == UserType.Nis ? pool.GetNisComputers() : type == UserType.Des ? pool.GetDesComputers() : pool.GetNormalComputers();
            var chosen = new HashSet<string>(selected.Select(s => s.Uid));
            var others = new HashSet<string>(otherUids ?? new List<string>());
            _terminals = all.Where(t => chosen.Contains(t.uid) || !others.Contains(t.uid)).ToList();

            Text = "选择终端";
            Size = new System.Drawing.Size(400, 460);
            StartPosition = FormStartPosition.CenterParent;
            clbTerminals.CheckOnClick = true;
            clbTerminals.SetBounds(12, 12, 360, 330);
            foreach (var t in _terminals)
            {
                clbTerminals.Items.Add($"{t.userName}  {t.ip}  ({t.deptName})", chosen.Contains(t.uid));
            }
            ceAll.Text = "全选";
            ceAll.SetBounds(12, 350, 120, 22);
            ceAll.CheckedChanged += (s, e) =>
            {
                for (int i = 0; i < clbTerminals.Items.Count; i++)
                {
                    clbTerminals.SetItemChecked(i, ceAll.Checked);
                }
            };
            sbOK.Text = "确定";
            sbOK.SetBounds(212, 382, 75, 25);
            sbOK.Click += sbOK_Click;
            sbCancel.Text = "取消";
            sbCancel.SetBounds(297, 382, 75, 25);
            sbCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { clbTerminals, ceAll, sbOK, sbCancel });
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            _selected.Clear();
            foreach (int i in clbTerminals.CheckedIndices)
            {
                var t = _terminals[i];
                _selected.Add(new UserConBasic(t.uid, t.userName, t.deptName, t.ip));
            }
            DialogResult = DialogResult.OK;
        }
    }
}
