using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.Controls
{
    public partial class BackImageView : BaseModule
    {
        //背景图片集合
        private enum SelectPicture
        {
            /// <summary>
            /// These values are matched against the public static ints at the end of the class.
            /// Keep each pair equal, or callers will get a different image.
            /// </summary>
            Prompt = 0,
            Nodata = 1,
            NoPolicy = 2,
            DbClick = 3,
            noIMData = 4, noRecData = 5, noRegUDisk = 6, noNotice = 7,
            viewOnline = 8, noShared = 9, noStat = 10, Empty = 11, noDlTask = 12, deApp = 13,
            noDesRules = 14, noDevice = 15
        }

        public enum BackColorSetting
        {
            White = 0,
            TransParent = 1
        }

        private BackColorSetting Flg;

        public BackImageView(PanelControl panel, BackColorSetting flg)
        {
            InitializeComponent();
            Flg = flg;
            // The control's own background is already transparent in the designer. Only the
            // picture editor needs switching here.
            if (Flg == BackColorSetting.TransParent)
            {
                this.pePrompt.BackColor = System.Drawing.Color.Transparent;
            }

            int parentHeight = panel.Size.Height;
            int parentWidth = panel.Size.Width;
            // Centre once now, because SizeChanged only fires on later resizes.
            ChangeLocation(parentHeight, parentWidth);

            // The panel keeps a reference to this handler, so the view is re-centred on every
            // later resize of that same panel.
            panel.SizeChanged += PanelSizeChanged;
        }

        private void ChangeLocation(int parentHeight, int parentWidth)
        {
            // Integer division keeps this centred: a 557-wide panel and a 257-wide view give Left
            // = 150. A panel narrower than the view gives a negative Left, so the view overhangs
            // both sides evenly.
            this.Left = (parentWidth - this.Size.Width) / 2;
            if (Flg == BackColorSetting.TransParent)
            {
                this.Top = (parentHeight - this.Size.Height) / 2;
            }
            else
            {
                // On a white background the image sits 20 px below true centre. With a panel 346
                // high, Top = 100 + 20 = 120.
                this.Top = (parentHeight - this.Size.Height) / 2 + 20;
            }
        }

        private void PanelSizeChanged(object sender, EventArgs e)
        {
            // Resize events from anything other than a PanelControl leave the position as it is.
            PanelControl panel = sender as PanelControl;
            if (panel != null)
            {
                ChangeLocation(panel.Size.Height, panel.Size.Width);
            }
        }

        public void SetPicture(int picIndex)
        {
            // An index outside 0–15 matches no case and keeps the image already shown.
            switch (picIndex)
            {
                case (int)SelectPicture.Prompt:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.prompt;
                    break;
                case (int)SelectPicture.Nodata:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noData;
                    break;
                case (int)SelectPicture.NoPolicy:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noPolicy;
                    break;
                case (int)SelectPicture.DbClick:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.dbclickviewinfo;
                    break;
                case (int)SelectPicture.noIMData:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noIMData;
                    break;
                case (int)SelectPicture.noRecData:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noRecData;
                    break;
                case (int)SelectPicture.noRegUDisk:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noRegUDisk;
                    break;
                case (int)SelectPicture.noNotice:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noNotice;
                    break;
                case (int)SelectPicture.viewOnline:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.viewOnline;
                    break;
                case (int)SelectPicture.noShared:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noShared;
                    break;
                case (int)SelectPicture.noStat:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noStat;
                    break;
                case (int)SelectPicture.Empty:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.empty;
                    break;
                case (int)SelectPicture.noDlTask:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noDLTask;
                    break;
                case (int)SelectPicture.deApp:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noDeApp;
                    break;
                case (int)SelectPicture.noDesRules:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.noDESRules;
                    break;
                case (int)SelectPicture.noDevice:
                    this.pePrompt.EditValue = global::NSEC.Controls.Properties.Resources.no_device;
                    break;
                default:
                    break;
            }
        }

        //背景图片枚举值
        public static int PROMPT = 0;

        public static int NODATA = 1;

        public static int NOPOLICY = 2;

        public static int DBCLICK = 3;

        public static int NOIMDATA = 4;

        public static int NORECDATA = 5;

        public static int NOREGUDISK = 6;

        public static int NONOTICE = 7;

        public static int VIEWONLINE = 8;

        public static int NOSHARED = 9;

        public static int NOSTAT = 10;

        public static int EMPTY = 11;

        public static int NODLTASK = 12;

        public static int DEAPP = 13;

        public static int NODESRULES = 14;

        public static int NODEVICE = 15;
    }
}
