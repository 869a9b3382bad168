using System.Drawing;
using DevExpress.XtraEditors;
using NSEC.Controls;

namespace NSEC.View.Collection3.Views.Ultimate.Net
{
    /// <summary>
    /// Page "0" of NetCtrlView (常规设置): the policy name. LoadLayout takes the name, GetSaveValue
    /// returns it; an empty entry keeps the loaded name.
    /// </summary>
    public class GeneralSettingView : BaseModule
    {
        private readonly LabelControl lcName = new LabelControl();
        private readonly TextEdit teName = new TextEdit();
        private string _name = "";

        public GeneralSettingView()
        {
            lcName.Text = "策略名称：";
            lcName.Location = new Point(30, 33);
            teName.Location = new Point(110, 30);
            teName.Size = new Size(300, 24);
            teName.Properties.MaxLength = 50;
            Controls.Add(lcName);
            Controls.Add(teName);
            BackColor = Color.White;
        }

        public override void LoadLayout(object obj)
        {
            if (obj is string)
            {
                _name = (string)obj;
                teName.Text = _name;
            }
        }

        public override object GetSaveValue()
        {
            var name = teName.Text.Trim();
            return name.Length == 0 ? _name : name;
        }
    }
}
