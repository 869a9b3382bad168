/*
 * Builds a display model of one distribution task from a database row, mapping raw columns into
 * typed fields plus derived labels and numbers. The row constructor splits the target terminal
 * list, turns the rate column into a percentage of those targets, formats the size, and decodes
 * the Base64 XML in the additional column to get a custom path. Des and GetAdditional are its
 * private helpers. The parameterless constructor leaves every field at its declared default so a
 * task can be built by hand.
 */
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Operations
{
    public class DistributionData
    {
        public DistributionData()
        {
            this.Date = new DateTime();
        }

        /// <summary>
        /// Every listed column must exist in the row. The conversions of rate, date, type, runas
        /// and size throw on DBNull or non-numeric text, and that aborts construction.
        /// </summary>
        public DistributionData(DataRow dr)
        {
            this.Guid = dr["guid"].ToString();
            this.Name = dr["name"].ToString();
            this.RawName = dr["raw_name"].ToString();
            this.DstPath = dr["dst_path"].ToString();
            // FileName is the last path segment of RawName and stays null when RawName is empty.
            if (!string.IsNullOrEmpty(this.RawName)) this.FileName = Path.GetFileName(this.RawName);
            this.Runas = (RunasType)Convert.ToInt32(dr["runas"]);

            this.Uids = dr["uids"].ToString();
            // A uids value of "*" targets every terminal that TerminalPool.GetNisComputers returns
            // at construction time. Any other value is a semicolon-separated uid list with empty
            // entries dropped, so "a;b;" gives two uids.
            if (this.Uids.Equals("*"))
            {
                this.UidList.AddRange(TerminalPool.GetInstance().GetNisComputers().Select(desComputer => desComputer.uid));
            }
            else
            {
                this.UidList = this.Uids.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
            }
            // With no targets the rate is 0 rather than a division by zero.
            if (this.UidList.Count <= 0)
            {
                this.Rate = 0;
            }
            else {
                // Rate is the rate column divided by the target count, rounded to three decimals
                // and scaled to a percentage: 3 of 4 targets gives 0.75 and then 75, and 1 of 3
                // gives 0.333 and then about 33.3.
                this.Rate = Math.Round(Convert.ToDouble(dr["rate"]) / this.UidList.Count, 3) * 100;
            }           
            this.Additional = dr["additional"].ToString();
            this.Date = Convert.ToDateTime(dr["date"]);
            this.Type = (DistributionType)Convert.ToInt32(dr["type"]);
            this.TypeDes = Des(this.Type);            
            // Icon16 expects Base64 text; an empty column yields an empty array.
            this.Icon16 = Convert.FromBase64String(dr["icon16"].ToString());
            this.Size = long.Parse(dr["size"].ToString());
            this.SizeDes = CommonUtil.GetFlowData(this.Size);
            //Xml
            var add = GetAdditional(this.Additional);
            this.CusPath = add.path;
        }

        /// <summary>
        /// Upgrade and Patch share one label, and any other type value gets an empty string.
        /// </summary>
        private string Des(DistributionType type) {
            string result = string.Empty;
            switch (type)
            {
                case DistributionType.File:
                    result = "分发文件";
                    break;
                case DistributionType.Application:
                    result = "分发软件";
                    break;
                case DistributionType.Upgrade:
                case DistributionType.Patch:
                    result = "分发补丁";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Decodes the Base64 column into UTF-8 XML and reads the path attribute of the root
        /// distribution element. Any failure, including a missing path attribute, is swallowed and
        /// leaves the result's path null, so CusPath is null for an empty or unreadable column.
        /// </summary>
        private DisAdditional GetAdditional(string xml)
        {
            DisAdditional data = new DisAdditional();
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    var node = doc.SelectSingleNode("distribution");
                    if (node != null && node.Attributes != null)
                    {
                        data.path = node.Attributes["path"].Value;
                    }
                }
                catch { }
            }
            return data;
        }

        public string Additional = string.Empty;

        public string Uids = string.Empty;       

        public List<string> UidList = new List<string>();

        public DistributionType Type = DistributionType.File;

        public string Guid { get; set; }

        public string Name { get; set; }

        public string FileName { get; set; }

        public string TypeDes { get; set; }

        public DateTime Date { get; set; }

        public string State { get; set; }

        public byte[] Icon16 { get; set; }

        public double Rate { get; set; }

        /// <summary>
        /// 大小
        /// </summary>
        public long Size;

        public string SizeDes { get; set; }

        /// <summary>
        /// 原始名称
        /// </summary>
        public string RawName;

        /// <summary>
        /// 目标名称
        /// </summary>
        public string DstPath;

        public List<string> Progress = new List<string>();

        public string Note = "0";

        public string FileMsg = string.Empty;

        public string SoftMsg = string.Empty;

        public string PatchMsg = string.Empty;

        public string Execute = "0";

        public string SoftCmd = string.Empty;

        public string PatchCmd = string.Empty;

        public RunasType Runas = RunasType.System;

        public string sha256;
        
        public string Os = "*";

        public string CusPath = string.Empty;
    }

    public class DisAdditional
    {
        public string note;
        public string msg = string.Empty;
        public string execute;
        public string cmd = string.Empty;
        public string os;
        public string path;
    }
}
