using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Core2.Views.Ultimate;

namespace NSEC.View.Collection3.Views.Ultimate.Net
{
    /// <summary>
    /// The common form of NetCtrlView's pages "1" to "4": record the activity, block the listed
    /// entries, and the list (one entry a line). Every page edits its own part of the one NetInfo
    /// that NetCtrlView hands to all of them, and returns that NetInfo.
    /// </summary>
    public abstract class NetItemView : BaseModule
    {
        private readonly CheckEdit ceMonitor = new CheckEdit();
        private readonly CheckEdit ceBan = new CheckEdit();
        private readonly LabelControl lcList = new LabelControl();
        private readonly MemoEdit meList = new MemoEdit();
        private NetInfo _info;

        protected NetItemView(string monitorText, string banText, string listText)
        {
            ceMonitor.Text = monitorText;
            ceMonitor.Location = new Point(30, 25);
            ceMonitor.Size = new Size(400, 22);
            ceBan.Text = banText;
            ceBan.Location = new Point(30, 55);
            ceBan.Size = new Size(400, 22);
            lcList.Text = listText;
            lcList.Location = new Point(48, 85);
            meList.Location = new Point(48, 108);
            meList.Size = new Size(420, 220);
            meList.Enabled = false;
            ceBan.CheckedChanged += (s, e) => meList.Enabled = ceBan.Checked;
            Controls.AddRange(new System.Windows.Forms.Control[] { ceMonitor, ceBan, lcList, meList });
            BackColor = Color.White;
        }

        /// <summary>This page's part of the policy.</summary>
        protected abstract NetCtrlItem Part(NetInfo info);

        public override void LoadLayout(object obj)
        {
            var info = obj as NetInfo;
            if (info == null)
                return;
            _info = info;
            var item = Part(info);
            ceMonitor.Checked = item.Monitor == 1;
            ceBan.Checked = item.Ban == 1;
            meList.Text = string.Join(Environment.NewLine, item.List);
        }

        public override object GetSaveValue()
        {
            if (_info == null)
                return null;
            var item = Part(_info);
            item.Monitor = ceMonitor.Checked ? 1 : 0;
            item.Ban = ceBan.Checked ? 1 : 0;
            item.List = meList.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Where(x => x.Length > 0).Distinct().ToList();
            return _info;
        }
    }

    /// <summary>Page "2": instant messaging.</summary>
    public class InstantMessagingView : NetItemView
    {
        public InstantMessagingView() : base("记录即时通讯聊天内容", "禁止使用以下即时通讯软件", "软件进程名（每行一个，如 QQ.exe）：") { }
        protected override NetCtrlItem Part(NetInfo info) { return info.Im; }
    }

    /// <summary>Page "3": e-mail.</summary>
    public class EmailView : NetItemView
    {
        public EmailView() : base("记录收发的电子邮件", "禁止向以下邮箱地址发送邮件", "邮箱地址（每行一个，可用 *@域名）：") { }
        protected override NetCtrlItem Part(NetInfo info) { return info.Mail; }
    }

    /// <summary>Page "4": files sent out.</summary>
    public class DocumentDistributionView : NetItemView
    {
        public DocumentDistributionView() : base("记录外发的文件", "禁止外发以下类型的文件", "文件类型（每行一个，如 *.doc）：") { }
        protected override NetCtrlItem Part(NetInfo info) { return info.Document; }
    }
}
