/*
 * Maps one MySQL result row into an update record for display. The constructor's flg chooses which
 * extra columns are read before the shared title, description, severity and KB fields. Any failure
 * is swallowed, so fields not yet reached stay null.
 */
using MySql.Data.MySqlClient;
using System;
using System.Linq;

namespace NSEC.Core.Models.Operations
{
    public class OmUpdates
    {
        public string Uid;

        public OmUpdates() { }
       
        public OmUpdates(MySqlDataReader reader,int flg)
        {
            try
            {
                // A value of 0 reads the user, department and more-info columns; 1 reads only
                // update_id; any other value skips both.
                switch (flg)
                {
                    case 0:
                        this.Uid = reader["uid"].ToString();
                        this.Uname = reader["user_name"].ToString();
                        this.Dept = reader["dept_name"].ToString();
                        // A DBNull more-info value becomes an empty string rather than null.
                        this.MoreInfo = reader["moreinfo_urls"] == null || reader["moreinfo_urls"] == DBNull.Value ? "" : reader["moreinfo_urls"].ToString(); ;
                        break;
                    case 1:
                        UpdateId = reader["update_id"].ToString();
                        break;
                    default:
                        break;
                }
                this.Title = reader["title"].ToString();
                this.Description = reader["description"].ToString();
                this.More = "详情";
                this.Severity = reader["msrc_severity"].ToString();
                if (reader["kbarticles_ids"]!=null && reader["kbarticles_ids"]!=DBNull.Value)
                {
                    // Splits on semicolons and drops empty pieces, so "5001;5002;" gives PatchId
                    // "5001" and Number "KB5001"; only the first id is kept.
                    var alist = reader["kbarticles_ids"].ToString().Split(';').Where(s=>!string.IsNullOrEmpty(s)).ToArray();
                    if (alist.Any())
                    {
                        PatchId = alist[0];
                        Number = "KB" + PatchId;
                    }
                }
            }
            catch { }
        }

        public string Uname { get; set; }

        public string Dept { get; set; }

        public string Number { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string More { get; set; }

        public string Severity { get; set; }

        public string PatchId;

        public string UpdateId;

        public string MoreInfo;
    }
}
