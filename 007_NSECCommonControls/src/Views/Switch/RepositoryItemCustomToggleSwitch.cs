using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace NSEC.Common.Controls.Views.Switch
{
    /// <summary>
    /// CustomToggleSwitch 的设置项; RegisterCustomToggleSwitch 把编辑器登记到 "CustomToggleSwitch" 名下
    /// </summary>
    public class RepositoryItemCustomToggleSwitch : RepositoryItemToggleSwitch
    {
        public const string CustomEditName = "CustomToggleSwitch";

        static RepositoryItemCustomToggleSwitch()
        {
            RegisterCustomToggleSwitch();
        }

        public static void RegisterCustomToggleSwitch()
        {
            if (EditorRegistrationInfo.Default.Editors.Contains(CustomEditName)) return;
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(CustomToggleSwitch),
                typeof(RepositoryItemCustomToggleSwitch), typeof(CustomToggleSwitchViewInfo), new CustomToggleSwitchPainter(), true));
        }

        public string EditorTypeName
        {
            get { return CustomEditName; }
        }
    }
}
