using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NSEC.Controls;
using NSEC.Controls.Views.CommonView;
using NSEC.Core;
using NSEC.Core.Models.Logon;
using NSEC.View.Collection2.Views.CommonControls;
using NSEC.View.Collection3.Views.Ultimate.Net;
using NSEC.View.Policy.Views.DesktopManagement;
using NSEC.View.Policy.Views.DocSecurity;
using NSEC.View.Policy.Views.NetManagement;
using NSEC.View.Policy.Views.Operations;
using Xunit;
using static TestSupport;

namespace NSEC.Console.Tests
{
    // The policy pages of the main window against the product database (MariaDB on 127.0.0.1).
    public class PolicyPagesTests
    {
        // Each module with an editor of its own has a button in layout.xml whose page's 新建 opens
        // that editor.
        [Fact]
        public void PolicyButtonsOpenTheirModulesEditorOnNew()
        {
            var editors = new Dictionary<int, Type>
            {
                { 9, typeof(UDiskMonView) }, { 16, typeof(MailCtrlView) }, { 23, typeof(ChatAccountSettingView) },
                { 30, typeof(PowerView) }, { 43, typeof(WatermarkSettingView) }, { 52, typeof(NetCtrlView) },
            };
            var opened = new Dictionary<int, Type>();
            AppProfile.ConfigDir = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Config");
            AppProfile.Token = new AdminToken { SuperAdmin = true };
            // ContentModel keeps the frame of the first main window: this window gets its own.
            FieldInfo model = typeof(ContentModel).GetField("_model", BindingFlags.NonPublic | BindingFlags.Static);
            model.SetValue(null, null);
            EventHandler close = (s, e) =>
            {
                foreach (PolicySelectForm form in Application.OpenForms.OfType<PolicySelectForm>().ToList())
                {
                    opened[CurrentBarButtonItem.GetInstance().GetPolicy()] = ConsoleTests.Field<object>(form, "_page").GetType();
                    form.Close();
                }
            };
            try
            {
                OnUiThread(() =>
                {
                    using (var main = new MainForm())
                    {
                        main.Show();
                        Application.Idle += close;
                        foreach (var button in ConsoleTests.Field<BarManager>(main, "barManager").Items.OfType<BarButtonItem>())
                        {
                            var layout = UILayout.GetInstance().RibbonTable[((BarButtonItemTagObject)button.Tag).ID] as RibbonButtonLayout;
                            if (layout != null && editors.ContainsKey(layout.Policy))
                            {
                                button.PerformClick();
                                var page = Assert.IsType<CommonPolicy2View>(ConsoleTests.Field<CNavigationFrame>(main, "frame").SelectedPage.Controls[0]);
                                ConsoleTests.Field<SimpleButton>(page, "sbAdd").PerformClick();
                            }
                        }
                        Application.Idle -= close;
                    }
                });
            }
            finally
            {
                model.SetValue(null, null);
            }
            Assert.Equal(editors.OrderBy(p => p.Key), opened.OrderBy(p => p.Key));
        }
    }
}
