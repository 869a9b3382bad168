/*
 * Toggle switch editor that uses RepositoryItemCustomToggleSwitch as its properties type and
 * reports its own editor type name.
 */
using NSEC.Common.Controls.Core;
using System.ComponentModel;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views.Switch
{
    [ToolboxItem(true)]
    public class CustomToggleSwitch : DevExpress.XtraEditors.ToggleSwitch
    {
        static CustomToggleSwitch()
        {
            // Static constructor, so the registration runs once, before the first instance is
            // created or a static member is used.
            RepositoryItemCustomToggleSwitch.RegisterCustomToggleSwitch();
        }
        public CustomToggleSwitch() : base() { }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Clears bit 0x2000000 of the window style from the base parameters and keeps
                // every other bit.
                createParams.Style &= ~0x2000000;
                return createParams;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomToggleSwitch Properties
        {
            // Cast with as, so this is null if the base properties are of any other type.
            get { return base.Properties as RepositoryItemCustomToggleSwitch; }
        }
        public override string EditorTypeName
        {
            get { return "CustomToggleSwitch"; }
        }

    }
}
