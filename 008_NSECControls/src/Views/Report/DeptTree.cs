/*
 * Provides a department picker built as a tree lookup. It loads the departments from TerminalPool
 * plus one extra entry named after the activated short name. It turns a selection into that
 * department's ID together with the IDs of all its descendants.
 */
using NSEC.Core;
using NSEC.Core.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NSEC.Controls.Views.Report
{
    public partial class DeptTree : DevExpress.XtraEditors.TreeListLookUpEdit
    {
        /// <summary>
        /// Static, so every new instance reassigns it; it falls back to a fixed label when no short
        /// name is set.
        /// </summary>
        public static string company;
        List<OrgInfo> orginfos = new List<OrgInfo>();

        public DeptTree()
        {
            InitializeComponent();
            this.InitDept();
        }

        private void InitDept()
        {
            company = string.IsNullOrEmpty(AppProfile.ActivationState.ShortName)?"所有终端": AppProfile.ActivationState.ShortName;
            orginfos = TerminalPool.GetInstance().GetDepts().Select(dept => dept.Clone() as OrgInfo).ToList();
            // The extra entry uses the company text as both ID and Name and has an empty Parent.
            this.orginfos.Add(new OrgInfo { ID = company, Image = 1, Name = company, Parent = "", Type = 0 });
            this.Properties.DataSource = orginfos;
            this.Properties.ValueMember = "ID";
            this.Properties.DisplayMember = "Name";
        }

        /// <summary>
        /// Returns an empty list and leaves name untouched when nothing is selected. Otherwise name
        /// gets the shown text, and the list starts with the selected ID.
        /// </summary>
        public List<string> GetSubOrgIds(ref string name)
        {
            List<string> orgs = new List<string>();
            if (this.EditValue != null)
            {
                string id = this.EditValue.ToString();
                name = this.Text;
                orgs.Add(id);
                CascadeSubOrg(orgs, id);
            }
            return orgs;
        }

        /// <summary>
        /// Walks children depth-first by matching Parent. For A with children B and C, and D under
        /// B, the list after A is B, D, C.
        /// </summary>
        private void CascadeSubOrg(List<string> orgs, string id)
        {
            List<string> thisorg = (from s in orginfos where s.Parent.Equals(id) select s.ID).ToList();
            foreach (string s in thisorg)
            {
                orgs.Add(s);
                this.CascadeSubOrg(orgs, s);
            }
        }
    }
}
