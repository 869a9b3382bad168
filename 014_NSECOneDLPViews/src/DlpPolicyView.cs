using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DLP;

namespace NSEC.OneDLP.Views
{
    /// <summary>
    /// The page of DLPPolicyForm (policy 28): the policy name and the switches of its DLP settings
    /// (DlpPolicyInfo), read from the parameter of the tbl_des_zone row the policy's additional
    /// names. Parameter gives the settings back as DlpPolicyData's XML.
    /// </summary>
    public class DlpPolicyView : BaseModule
    {
        /// <summary>DlpPolicyInfo's "1"/"0" switches and their captions.</summary>
        private static readonly string[,] Switches =
        {
            { "ApplyDecrypt", "申请解密" }, { "DirectDecrypt", "直接解密" }, { "BackupDecrypt", "解密文件备份" },
            { "ApplyOutfile", "申请外发" }, { "DirectOutfile", "直接外发" }, { "BackupOutfile", "外发文件备份" },
            { "Delete", "允许删除加密文件" }, { "FromNetwork", "加密网络来源文件" }, { "Network", "网络传输解密" },
            { "Rar", "压缩文件加密" }, { "Closeapp", "关闭程序时加密" }, { "AgentAdmin", "代理管理员审批" },
            { "Print", "允许打印" }, { "Shot", "允许截屏" }, { "Clipboard", "允许剪贴板" }, { "Net", "允许网络" },
            { "IsBackUp", "备份" }
        };

        private readonly TextEdit teName = new TextEdit();
        private readonly CheckEdit[] _checks = new CheckEdit[Switches.GetLength(0)];
        private DlpPolicyInfo _info = new DlpPolicyInfo();
        private Policy2Datas _item;

        public DlpPolicyView()
        {
            Size = new Size(520, 300);
            BackColor = Color.White;
            Controls.Add(new LabelControl { Text = "策略名称：", Location = new Point(24, 23) });
            teName.Location = new Point(104, 20);
            teName.Size = new Size(300, 24);
            Controls.Add(teName);
            for (int i = 0; i < _checks.Length; i++)
            {
                _checks[i] = new CheckEdit { Text = Switches[i, 1], Location = new Point(24 + (i % 3) * 160, 60 + (i / 3) * 30), Size = new Size(150, 22) };
                Controls.Add(_checks[i]);
            }
        }

        public override void PaintLayout(object obj)
        {
            _item = obj as Policy2Datas;
            if (_item == null)
                return;
            teName.Text = _item.Name;
            DataTable zone = string.IsNullOrEmpty(_item.Additional) ? null : DlpPolicyData.GetDesZone(_item.Additional);
            _info = zone != null && zone.Rows.Count > 0
                ? DlpPolicyData.GetPolicyXml(Convert.ToString(zone.Rows[0]["parameter"]))
                : new DlpPolicyInfo();
            for (int i = 0; i < _checks.Length; i++)
                _checks[i].Checked = "1".Equals(typeof(DlpPolicyInfo).GetProperty(Switches[i, 0]).GetValue(_info));
        }

        public override object GetSaveValue()
        {
            for (int i = 0; i < _checks.Length; i++)
                typeof(DlpPolicyInfo).GetProperty(Switches[i, 0]).SetValue(_info, _checks[i].Checked ? "1" : "0");
            return new CommonParam { name = teName.Text.Trim(), additional = _item.Additional, commonpara = _item.CommonPara, retError = CommonError.OK };
        }

        /// <summary>The zone's parameter: the settings as of the last GetSaveValue.</summary>
        public string Parameter
        {
            get { return DlpPolicyData.CreateXml(_info); }
        }
    }
}
