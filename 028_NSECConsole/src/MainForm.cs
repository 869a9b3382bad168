using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NSEC.Controls;
using NSEC.Controls.Views.CommonView;
using NSEC.Controls.Views.Trial;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.OneDLP.Views.DLPApproval;
using NSEC.OneDLP.Views.DLPSetting;
using NSEC.View.Collection2.Views.CommonControls;
using NSEC.View.Policy.Views.NetManagement;

namespace NSEC.Console
{
    /// <summary>
    /// The console's main window: a ribbon bar of the buttons layout.xml lists (UILayout), the
    /// terminal tree on the left and the pages in a CNavigationFrame driven by ContentModel. A
    /// check button shows its page; any other button opens its dialog once ContentModel lets it
    /// through.
    /// </summary>
    public class MainForm : BaseForm
    {
        /// <summary>
        /// Page of each check button, by module id, in ribbon order. A policy page takes its
        /// policy_id from the button's Policy in layout.xml.
        /// </summary>
        private static readonly KeyValuePair<string, Type>[] Pages =
        {
            new KeyValuePair<string, Type>("8E0F0F46-5400-4272-8AFB-62045EC821E1", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("013F0AB4-1F09-4384-B752-7727D3E5280F", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("1E322C1A-E966-4921-9757-10D17780C1DF", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("86DC0E78-5703-4279-AA4C-DC9E2D6C2368", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("5E676881-501E-4900-9C5C-8ED03EB5E47E", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("43AA400A-D332-43FF-AC1B-94519C68CBA4", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("3AF59D6B-A2DA-4E10-9D2B-073D68085BA0", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("AA061B9E-9C1F-49AC-B39F-C8695008FC6D", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("54501ED1-12EE-4B07-986F-CF8F10D229DD", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("3A446D39-27E8-48E4-8424-B5204A355D19", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("F6B461E1-E64C-4590-8875-B83709A10EA3", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("67DD14B2-632C-4D7E-B0C5-E3ABA176E7B3", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("C721DFA6-D381-4D01-ABDC-F038790B961C", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("5C434342-73A6-4AE6-B59D-356CB267FBE0", typeof(CommonPolicy2View)),
            new KeyValuePair<string, Type>("CE6C54B8-750B-42D7-8665-CC7370F8654E", typeof(IPMacBindView)),
        };

        /// <summary>
        /// Dialog of each non-check button, by module id, in ribbon order.
        /// </summary>
        private static readonly KeyValuePair<string, Func<Form>>[] Dialogs =
        {
            new KeyValuePair<string, Func<Form>>("C61DC984-55F1-422D-A6E0-B0202B3EC649", () => new DLPApprovalForm(DLPArrovalStartPosition.Center)),
            new KeyValuePair<string, Func<Form>>("025A6DBD-D21E-4C44-8BE8-F42F3575EF0D", () => new DLPLockerForm()),
            new KeyValuePair<string, Func<Form>>("3F8D3AE4-9E1C-BD07-BCBB-DBEF1A8FF681", () => new ActivationForm()),
            new KeyValuePair<string, Func<Form>>("467DCEE6-39BE-4ECA-9FA9-8BF050C12795", () => new Thanks()),
        };

        private readonly BarManager barManager = new BarManager();
        private readonly CNavigationFrame frame = new CNavigationFrame { Dock = DockStyle.Fill };
        private readonly UserTreelist users = new UserTreelist { Dock = DockStyle.Left, Width = 260 };

        public MainForm()
        {
            Text = "管理控制台 - " + AppProfile.Token.AdminName + "@" + AppProfile.ServIP;
            Size = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;
            var top = new BarDockControl { Dock = DockStyle.Top };
            Controls.Add(frame);
            Controls.Add(users);
            Controls.Add(top);
            barManager.Form = this;
            barManager.DockControls.Add(top);
            var bar = new Bar(barManager, "Ribbon");

            ContentModel model = ContentModel.GetInstance(frame);
            foreach (var page in Pages)
            {
                model.BindView(AddButton(bar, model), new BarButtonItemTagObject(page.Key), page.Value);
            }
            foreach (var dialog in Dialogs)
            {
                model.BindView(AddButton(bar, model), new BarButtonItemTagObject(dialog.Key), null);
            }
            users.DrawTreeList(false, true, false, UserType.Both);
        }

        /// <summary>
        /// A button stays hidden unless ContentModel.BindView lets it through.
        /// </summary>
        private BarButtonItem AddButton(Bar bar, ContentModel model)
        {
            var item = new BarButtonItem(barManager, "") { Visibility = BarItemVisibility.Never };
            bar.AddItem(item);
            item.ItemClick += (s, e) =>
            {
                string modid = model.RibbonButonClicked(item);
                foreach (var dialog in Dialogs)
                {
                    if (dialog.Key == modid)
                    {
                        using (Form form = dialog.Value())
                        {
                            form.ShowDialog(this);
                        }
                    }
                }
            };
            return item;
        }
    }
}
