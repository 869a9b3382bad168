using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using NSEC.View.Policy.Views.Operations;
using Xunit;

namespace ViewPolicy.Tests
{
    // The policy editors as the designer code and .resx lay them out (under Xvfb): each field can be reached and seen.
    public class StandInLayoutTests
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void NameFieldOfTheCommonSettingsIsNotCovered()
        {
            using (var form = new PolicySelectForm("策略", 1, new Hashtable(), null))
            {
                form.Show();
                var name = (TextEdit)Field(Field(form, "_page"), "teName");
                Assert.DoesNotContain(name.Parent.Controls.Cast<Control>(),
                    c => c != name && c.Visible && c.Bounds.IntersectsWith(name.Bounds));
            }
        }

        [Fact]
        public void UrlFilterCheckboxCanBeScrolledIntoView()
        {
            using (var form = new PolicySelectForm("策略", 4, new Hashtable(), null))
            {
                form.Show();
                object page = Field(form, "_page");
                ((BackstageViewControl)Field(page, "bvcmain")).SelectedTab = (BackstageViewTabItem)Field(page, "bvtiSetting");
                var check = (CheckEdit)Field(page, "ceWebState");
                var tab = (ScrollableControl)check.Parent;
                tab.ScrollControlIntoView(check);
                Assert.True(check.Visible);
                Assert.True(tab.ClientRectangle.Contains(check.Bounds));
            }
        }

        [Fact]
        public void ScreenRecordingCaptionsDoNotOverlapTheirFields()
        {
            using (var form = new PolicySelectForm("策略", 8, new Hashtable(), null))
            {
                form.Show();
                var speed = (Control)Field(Field(form, "_page"), "tbcSpeed");
                var captions = speed.Parent.Controls.OfType<LabelControl>().Where(l => l.Visible && l.Text.Length > 0).ToList();
                Assert.Contains(captions, l => l.Bounds.Right <= speed.Left && l.Bounds.Top < speed.Bounds.Bottom && l.Bounds.Bottom > speed.Top);
                foreach (var caption in captions)
                    Assert.DoesNotContain(speed.Parent.Controls.Cast<Control>(), c => c != caption && c.Visible && c.Bounds.IntersectsWith(caption.Bounds));
            }
        }
    }
}
