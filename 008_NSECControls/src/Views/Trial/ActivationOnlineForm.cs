/*
 * Runs a two-page activation dialog. The first page checks a product key. The second collects
 * company, contact, phone and mail, prefilled from a stored registration record. Pressing activate
 * validates the fields, then a background thread builds an XML request holding the machine code
 * and a fresh RSA public key, encrypts it with the cloud public key and posts it. The reply is
 * decrypted with the matching private key and parsed into a state; on success that state becomes a
 * token verified locally. The final state is posted back to the UI thread, which shows a message
 * and then closes the form, exits the process or stays open.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Common;
using NSEC.Core;
using NSEC.Core.Models.DLP;
using NSEC.Core.Models.Others;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.MP.Common;
using NSEC.Common.Controls.Views;
using NSEC.Util;
using System;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace NSEC.Controls.Views.Trial
{
    public class ActivationOnlineForm : XtraForm
    {
        /// <summary>
        /// Both constructors call InitializeComponent first because the validation rules and the
        /// prefill write to controls it creates. This one leaves _judge at DesJudge.Other.
        /// </summary>
        public ActivationOnlineForm()
        {
            InitializeComponent();
            SetValidationRule();
            InitView();
        }

        /// <summary>
        /// _judge matters only after a plain SuccessAct, where DesJudge.Import can lead ShowMessage
        /// into an extra setup step.
        /// </summary>
        public ActivationOnlineForm(DesJudge judge)
        {
            InitializeComponent();
            _judge = judge;
            SetValidationRule();
            InitView();
        }

        private void InitView()
        {
            // Fills the second page from the record returned by LogonAct.GetR, so the info fields
            // open with whatever values that record holds.
            RegisterDao r = LogonAct.GetR();
            teCompanyName.Text = r.name;
            tecontact.Text = r.user;
            teTel.Text = r.tel;
            teMail.Text = r.mail;
        }

        private void SetValidationRule()
        {
            // Company, contact and phone get a not-blank rule on dxvpMsg. Mail has a separate
            // provider whose only check is that the text contains '@', so 'a@' passes while an
            // empty mail fails.
            ConditionValidationRule conditionValidationRule = new ConditionValidationRule
            {
                ErrorType = ErrorType.Information,
                ConditionOperator = ConditionOperator.IsNotBlank
            };
            conditionValidationRule.ErrorText = TextResources.Register007;
            dxvpMsg.SetValidationRule(teCompanyName, conditionValidationRule);
            conditionValidationRule.ErrorText = TextResources.Register0015;
            dxvpMsg.SetValidationRule(tecontact, conditionValidationRule);
            conditionValidationRule.ErrorText = TextResources.Register0011;
            dxvpMsg.SetValidationRule(teTel, conditionValidationRule);
            ConditionValidationRule conditionValidationRule2 = new ConditionValidationRule
            {
                ConditionOperator = ConditionOperator.Contains,
                ErrorType = ErrorType.Information
            };
            conditionValidationRule2.ErrorText = TextResources.Register0016;
            conditionValidationRule2.Value1 = "@";
            dxvpMail.SetValidationRule(teMail, conditionValidationRule2);
        }

        /// <summary>
        /// Enter acts as the button of the visible page: Next on the key page, Activate on the info
        /// page. Escape closes the form from either page, and returning true stops the key from
        /// reaching the focused control.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (nframe.SelectedPage == navigationPage1)
                {
                    sbNext.Confirm();
                    sbNext_Click(null, null);
                    return true;
                }
                if (nframe.SelectedPage == navigationPage2)
                {
                    sbOK.Confirm();
                    sbOK_Click(null, null);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            // Other keys, and Enter on any other page, fall through to the default handling.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Runs after an edit loses focus. An empty field is re-validated on dxvpMsg so its icon
        /// shows, and a non-empty one has its dxvpMsg error cleared. teMail's '@' rule lives on
        /// dxvpMail, so for teMail it is enforced in sbOK_Click.
        /// </summary>
        private void TextEdit_Validated(object sender, EventArgs e)
        {
            if (!(sender is TextEdit textEdit))
            {
                return;
            }
            if (string.IsNullOrEmpty(textEdit.Text))
            {
                dxvpMsg.Validate(textEdit);
                return;
            }
            dxvpMsg.RemoveControlError(textEdit);
        }

        private void teTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits, backspace and '-' through, so '010-1234' can be typed while '+' or
            // a space is swallowed.
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void peCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sbNext_Click(object sender, EventArgs e)
        {
            // checkGuid yields a check flag and a guid, and the form advances only when the flag
            // is set and the guid is non-empty.
            GuidParam gp = teKey.checkGuid();
            if (gp.check && !string.IsNullOrEmpty(gp.guid))
            {
                nframe.SelectedPage = navigationPage2;
            }
            // Tag is written even when the check fails. PostRegInfoToCloudThread reads the key
            // from this Tag, not from the editor text.
            teKey.Tag = gp.guid;
        }

        private void sbFor_Click(object sender, EventArgs e)
        {
            // Going back keeps the info fields and the Tag set by the last Next press.
            nframe.SelectedPage = navigationPage1;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            // All four validations run before the test, with no short-circuit, so every invalid
            // field shows its icon at once.
            bool flag = dxvpMsg.Validate(teCompanyName);
            bool flag2 = dxvpMsg.Validate(tecontact);
            bool flag3 = dxvpMsg.Validate(teTel);
            bool flag4 = dxvpMail.Validate(teMail);
            if (!flag || !flag2 || !flag3 || !flag4)
            {
                return;
            }
            // The UI context is captured here because the worker needs it to post its result back.
            // IsBackground means the thread will not keep the process alive on exit.
            SynchronizationContext synchronizationContext = SynchronizationContext.Current;
            new Thread(PostRegInfoToCloudThread)
            {
                IsBackground = true
            }.Start(synchronizationContext);
        }

        private void PostRegInfoToCloudThread(object para)
        {
            // type starts as Active and changes only along the path taken. An exception outside
            // the inner try therefore leaves Active, which ShowMessage reports as an activation
            // error.
            SynchronizationContext synchronizationContext = (SynchronizationContext)para;
            ActType type = ActType.Active;
            try
            {
                RegisterDao register = new RegisterDao
                {
                    key = teKey.Tag.ToString(),
                    name = teCompanyName.Text,
                    user = tecontact.Text,
                    tel = teTel.Text,
                    mail = teMail.Text
                };
                // A new key pair is made per attempt. Its public half travels Base64-encoded
                // inside the request, and the private half of this same instance decrypts the
                // reply below.
                RSACryptoServiceProvider rsaServer = new RSACryptoServiceProvider();
                string pkvalue = Base64Ex.Base64EncodeExUTF8(rsaServer.ToXmlString(false));
                string xml = GetXML(register, pkvalue);
                // An empty XML means no machine code was available. That case is reported as
                // Project without any network call.
                if (string.IsNullOrEmpty(xml))
                {
                    type = ActType.Project;
                }
                else
                {
                    // The Base64 XML is encrypted with CommonProfile.CloudPublicKey and sent as
                    // the form body to the /ux/do path.
                    string postData = RSAHelper.RSAEncryptEx(CommonProfile.CloudPublicKey, xml);
                    string growURL = CommonProfile.CloudV1_SSL + "/ux/do";
                    try
                    {
                        RequestItem request = new RequestItem
                        {
                            URL = growURL,
                            ContentType = "application/x-www-form-urlencoded",
                            Encoding = System.Text.Encoding.UTF8,
                            Method = "POST",
                            Postdata = postData,
                        };
                        ResponseItem response = new HttpHelper().Request(request);
                        // Only HTTP 200 with a body is parsed; any other status gives ErrorPost.
                        // An exception from the request or the decryption gives Error through the
                        // catch below.
                        if (response.StatusCode == HttpStatusCode.OK && response.Html != null)
                        {
                            string responseText = response.Html;
                            string message = RSAHelper.RSADecryptEx(rsaServer.ToXmlString(true), responseText);
                            ActDao act = GetDao(message);
                            // The server's state is kept as is unless it is Complete or
                            // SuccessAct, in which case GetPostInfo decides the final state.
                            type = act.type;
                            if(act.type == ActType.Complete || act.type == ActType.SuccessAct)
                            {
                                type = GetPostInfo(register, act);
                            }
                        }
                        else
                        {
                            // 激活错误
                            type = ActType.ErrorPost;
                        }
                    }
                    catch
                    {
                        type = ActType.Error;
                    }
                }
            }
            catch { }

            // Queues ShowMessage on the UI thread with the boxed state, once for every run of this
            // thread.
            synchronizationContext.Post(ShowMessage, type);
        }

        /// <summary>
        /// Builds a token from the registration, the literal "3" and the server reply; an empty
        /// token means LicenseError. Activation.VerifyKey checks the token. Only when it passes and
        /// the state is Trial does Logon.ParseType choose between success and LicenseError. Outside
        /// Trial, the verified state is returned unchanged.
        /// </summary>
        private ActType GetPostInfo(RegisterDao register, ActDao dao)
        {
            var type = ActType.Active;
            try
            {
                string key = LogonAct.GetActTokenRaw(register, "3", dao);
                if (string.IsNullOrEmpty(key))
                {
                    return ActType.LicenseError;
                }
                type = Activation.GetInstance().VerifyKey(key);
                if (type == ActType.Complete || type == ActType.SuccessAct)
                {
                    if (AppProfile.ActivationState.State == ActivationState.Trial)
                    {
                        bool flag = false;
                        bool flag2 = Logon.ParseType();
                        if (AppProfile.GetInstance().ProductType == _ProductType.NIS)
                        {
                            // For NIS, a successful parse with NISType 1 while SwitchProductType
                            // is 2 rewrites that setting to 1 and saves it. This is the only path
                            // that yields SuccessRestartAct.
                            if (flag2 && AppProfile.ActivationState.NISType == 1 && LocalConfig.GetInstance().SwitchProductType == 2)
                            {
                                LocalConfig.GetInstance().SwitchProductType = 1;
                                LocalConfig.GetInstance().Save();
                                flag = true;
                            }
                        }
                        if (flag2)
                        {
                            type = (flag ? ActType.SuccessRestartAct : ActType.SuccessAct);
                        }
                        else
                        {
                            type = ActType.LicenseError;
                        }
                    }
                }
            }
            catch { }

            // An exception above returns the last value assigned: Active if it came before
            // VerifyKey, otherwise the verified state.
            return type;
        }

        /// <summary>
        /// Runs on the UI thread via the posted context. A state with no case here, such as
        /// Complete, leaves message null.
        /// </summary>
        private void ShowMessage(object param)
        {
            ActType actType = (ActType)param;
            string message = null;
            switch (actType)
            {
                case ActType.SuccessAct:
                    message = "产品已成功激活，感谢您的支持。";
                    break;
                case ActType.SuccessRestartAct:
                    message = "产品已成功激活，感谢您的支持，请重新登录。";
                    break;
                case ActType.Token:
                    message = "激活信息填写有误，请查明后重新激活。";
                    break;
                case ActType.Forward:
                    message = "无效激活，请查明后重新激活。";
                    break;
                case ActType.Active:
                    message = "激活错误，请稍后请重试。";
                    break;
                case ActType.InputError:
                    message = "您的激活未成功，请稍后重试。";
                    break;
                case ActType.Project:
                    message = "序列号生成有误，请稍后请重试。";
                    break;
                case ActType.Error:
                    message = "激活发生错误，请稍后重试。";
                    break;
                case ActType.ErrorPost:
                    message = "网络异常，请稍后重试。";
                    break;
                case ActType.LicenseError:
                    message = "许可证不合法，请重新选择许可证。";
                    break;
                case ActType.InvalidTime:
                    message = "许可证已到期，请重新选择许可证";
                    break;
            }
            XtraMessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Only the two success states act after the box. SuccessAct closes the form, and
            // SuccessRestartAct ends the process with the current exit code. Every other state
            // leaves the form open for another attempt.
            switch (actType)
            {
                case ActType.SuccessAct:
                    // InitDlpApps is reached only for an import launch with DESAuth set and a
                    // super-admin token.
                    if (_judge == DesJudge.Import && AppProfile.ActivationState.DESAuth && AppProfile.Token.SuperAdmin)
                    {
                        var init = InitDlpApps.GetInstance();
                    }
                    ModuleCheckPool moduleCheckPool = ModuleCheckPool.GetInstance();
                    Close();
                    return;
                case ActType.SuccessRestartAct:
                    Environment.Exit(Environment.ExitCode);
                    break;
            }
        }

        /// <summary>
        /// Builds a req element holding a key, a company element with name, user, tel and mail
        /// attributes, an mc element with the machine code and a pk element with the public key.
        /// The XML text is then Base64-encoded as UTF-8. Returns an empty string when
        /// RegisterInfo.GetMC yields nothing, which the caller maps to Project.
        /// </summary>
        private string GetXML(RegisterDao register, string pkvalue)
        {
            string mc = RegisterInfo.GetMC();
            if (string.IsNullOrEmpty(mc))
            {
                return string.Empty;
            }
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement xmlElement = xmlDocument.CreateElement("req");
            xmlDocument.AppendChild(xmlElement);
            XmlElement xmlElement2 = xmlDocument.CreateElement("key");
            xmlElement2.InnerText = register.key;
            xmlElement.AppendChild(xmlElement2);
            XmlElement xmlElement3 = xmlDocument.CreateElement("company");
            xmlElement3.SetAttribute("name", register.name);
            xmlElement3.SetAttribute("user", register.user);
            xmlElement3.SetAttribute("tel", register.tel);
            xmlElement3.SetAttribute("mail", register.mail);
            xmlElement.AppendChild(xmlElement3);
            XmlElement xmlElement4 = xmlDocument.CreateElement("mc");
            xmlElement4.InnerText = mc;
            xmlElement.AppendChild(xmlElement4);
            XmlElement xmlElement5 = xmlDocument.CreateElement("pk");
            xmlElement5.InnerText = pkvalue;
            xmlElement.AppendChild(xmlElement5);
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmlDocument.InnerXml));
        }

        /// <summary>
        /// Reads the root res element: its state attribute, parsed as a 16-bit integer, becomes the
        /// ActType, and its text becomes the key. For example, state="3" with text abc gives
        /// (ActType)3 and key abc. Malformed XML, a missing attribute or a non-numeric state is
        /// swallowed, and the default ActDao is returned.
        /// </summary>
        private ActDao GetDao(string xml)
        {
            ActDao dao = new ActDao();
            XmlDocument xmlDocument = new XmlDocument();
            try
            {
                xmlDocument.LoadXml(xml);
                XmlElement xmlElement = (XmlElement)xmlDocument.SelectSingleNode("res");
                if (xmlElement != null)
                {
                    dao.type = (ActType)Convert.ToInt16(xmlElement.Attributes["state"].Value);
                    dao.key = xmlElement.InnerText;
                }
            }
            catch {}
            return dao;
        }

        /// <summary>
        /// Disposes the designer container, which owns the buttons, text edits and validation
        /// providers created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two NavigationPages in nframe with the key page selected first. Each page has
        /// its own LayoutControl and a five-column button table: two 153-pixel button columns
        /// around a 20-pixel gap.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ActivationOnlineForm));
            lcMachineCode = new LabelControl();
            lcpanel1 = new DevExpress.XtraLayout.LayoutControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            sbNext = new SelfButton(components);
            peCancel = new SelfButton(components);
            teKey = new GuidText();
            pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            lcTip = new LabelControl();
            labelControl1 = new LabelControl();
            lcgpage1 = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            nframe = new DevExpress.XtraBars.Navigation.NavigationFrame();
            navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            navigationPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
            lcpanel2 = new DevExpress.XtraLayout.LayoutControl();
            tableLayoutPanel3 = new TableLayoutPanel();
            teCompanyName = new SelfTextEdit(components);
            pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            teTel = new SelfTextEdit(components);
            tecontact = new SelfTextEdit(components);
            pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            teMail = new SelfTextEdit(components);
            tableLayoutPanel2 = new TableLayoutPanel();
            sbFor = new SelfButton(components);
            sbOK = new SelfButton(components);
            labelControl2 = new LabelControl();
            labelControl8 = new LabelControl();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            lcgpage2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            dxvpMsg = new DXValidationProvider(components);
            dxvpMail = new DXValidationProvider(components);
            ((System.ComponentModel.ISupportInitialize)lcpanel1).BeginInit();
            lcpanel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sbNext.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peCancel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcgpage1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nframe).BeginInit();
            nframe.SuspendLayout();
            navigationPage1.SuspendLayout();
            navigationPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lcpanel2).BeginInit();
            lcpanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teCompanyName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teTel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tecontact.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teMail.Properties).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sbFor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sbOK.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcgpage2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMsg).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMail).BeginInit();
            SuspendLayout();
            // 
            // lcMachineCode
            // 
            lcMachineCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F);
            lcMachineCode.Appearance.Options.UseFont = true;
            lcMachineCode.Location = new System.Drawing.Point(352, 32);
            lcMachineCode.Name = "lcMachineCode";
            lcMachineCode.Size = new System.Drawing.Size(132, 30);
            lcMachineCode.StyleController = lcpanel1;
            lcMachineCode.TabIndex = 0;
            lcMachineCode.Text = "输入产品密钥";
            // 
            // lcpanel1
            // 
            lcpanel1.Controls.Add(tableLayoutPanel1);
            lcpanel1.Controls.Add(teKey);
            lcpanel1.Controls.Add(pictureEdit2);
            lcpanel1.Controls.Add(lcTip);
            lcpanel1.Controls.Add(lcMachineCode);
            lcpanel1.Controls.Add(labelControl1);
            lcpanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            lcpanel1.Location = new System.Drawing.Point(0, 0);
            lcpanel1.Name = "lcpanel1";
            lcpanel1.Root = lcgpage1;
            lcpanel1.Size = new System.Drawing.Size(837, 518);
            lcpanel1.TabIndex = 38;
            lcpanel1.Text = "layoutControl2";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(sbNext, 1, 0);
            tableLayoutPanel1.Controls.Add(peCancel, 3, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(10, 451);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(817, 39);
            tableLayoutPanel1.TabIndex = 39;
            // 
            // sbNext
            // 
            sbNext.Dock = System.Windows.Forms.DockStyle.Fill;
            sbNext.InitBackColor = System.Drawing.Color.White;
            sbNext.InitColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbNext.Location = new System.Drawing.Point(248, 3);
            sbNext.Name = "sbNext";
            sbNext.Properties.Appearance.BackColor = System.Drawing.Color.White;
            sbNext.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbNext.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbNext.Properties.Appearance.Options.UseBackColor = true;
            sbNext.Properties.Appearance.Options.UseBorderColor = true;
            sbNext.Properties.Appearance.Options.UseForeColor = true;
            sbNext.Properties.NullText = "下一步";
            sbNext.Size = new System.Drawing.Size(147, 33);
            sbNext.TabIndex = 98;
            sbNext.Click += sbNext_Click;
            // 
            // peCancel
            // 
            peCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            peCancel.InitBackColor = System.Drawing.Color.White;
            peCancel.InitColor = System.Drawing.Color.FromArgb(0, 106, 184);
            peCancel.Location = new System.Drawing.Point(421, 3);
            peCancel.Name = "peCancel";
            peCancel.Properties.Appearance.BackColor = System.Drawing.Color.White;
            peCancel.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 184);
            peCancel.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 106, 184);
            peCancel.Properties.Appearance.Options.UseBackColor = true;
            peCancel.Properties.Appearance.Options.UseBorderColor = true;
            peCancel.Properties.Appearance.Options.UseForeColor = true;
            peCancel.Properties.NullText = "取消";
            peCancel.Size = new System.Drawing.Size(147, 33);
            peCancel.TabIndex = 99;
            peCancel.Click += peCancel_Click;
            // 
            // teKey
            // 
            teKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            teKey.Location = new System.Drawing.Point(202, 274);
            teKey.MaximumSize = new System.Drawing.Size(432, 0);
            teKey.Name = "teKey";
            teKey.Size = new System.Drawing.Size(432, 28);
            teKey.TabIndex = 38;
            teKey.Tag = " ";
            // 
            // pictureEdit2
            // 
            pictureEdit2.EditValue = componentResourceManager.GetObject("pictureEdit2.EditValue");
            pictureEdit2.Location = new System.Drawing.Point(12, 119);
            pictureEdit2.Name = "pictureEdit2";
            pictureEdit2.Properties.AllowFocused = false;
            pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit2.Properties.ReadOnly = true;
            pictureEdit2.Properties.ShowMenu = false;
            pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEdit2.Size = new System.Drawing.Size(813, 71);
            pictureEdit2.StyleController = lcpanel1;
            pictureEdit2.TabIndex = 37;
            // 
            // lcTip
            // 
            lcTip.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lcTip.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lcTip.Appearance.Options.UseFont = true;
            lcTip.Appearance.Options.UseForeColor = true;
            lcTip.Location = new System.Drawing.Point(202, 88);
            lcTip.Name = "lcTip";
            lcTip.Size = new System.Drawing.Size(432, 17);
            lcTip.StyleController = lcpanel1;
            lcTip.TabIndex = 4;
            lcTip.Text = "产品密钥在包装盒内置激活卡上，或者在销售方或经销方发送给你的电子邮件中。\r\n";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Location = new System.Drawing.Point(382, 244);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(72, 17);
            labelControl1.StyleController = lcpanel1;
            labelControl1.TabIndex = 8;
            labelControl1.Text = "输入产品密钥";
            // 
            // lcgpage1
            // 
            lcgpage1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcgpage1.GroupBordersVisible = false;
            lcgpage1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem1, layoutControlItem2, emptySpaceItem2, layoutControlItem3, layoutControlItem4, emptySpaceItem4, layoutControlItem9, emptySpaceItem5, layoutControlItem5, emptySpaceItem11, layoutControlItem6 });
            lcgpage1.Name = "lcgpage1";
            lcgpage1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 30, 28);
            lcgpage1.Size = new System.Drawing.Size(837, 518);
            lcgpage1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 162);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 50);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 50);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(817, 50);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = lcMachineCode;
            layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(817, 34);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 34);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 22);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 22);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(817, 22);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = pictureEdit2;
            layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem3.Location = new System.Drawing.Point(0, 87);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 75);
            layoutControlItem3.MinSize = new System.Drawing.Size(24, 75);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(817, 75);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = labelControl1;
            layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem4.Location = new System.Drawing.Point(0, 212);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(817, 21);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 272);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(817, 149);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = teKey;
            layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem9.Location = new System.Drawing.Point(0, 244);
            layoutControlItem9.MaxSize = new System.Drawing.Size(432, 28);
            layoutControlItem9.MinSize = new System.Drawing.Size(20, 28);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem9.Size = new System.Drawing.Size(817, 28);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(0, 233);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(817, 11);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = tableLayoutPanel1;
            layoutControlItem5.Location = new System.Drawing.Point(0, 421);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 39);
            layoutControlItem5.MinSize = new System.Drawing.Size(100, 39);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem5.Size = new System.Drawing.Size(817, 39);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            emptySpaceItem11.AllowHotTrack = false;
            emptySpaceItem11.Location = new System.Drawing.Point(0, 77);
            emptySpaceItem11.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem11.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem11.Name = "emptySpaceItem11";
            emptySpaceItem11.Size = new System.Drawing.Size(817, 10);
            emptySpaceItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = lcTip;
            layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem6.Location = new System.Drawing.Point(0, 56);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(817, 21);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // nframe
            // 
            nframe.Controls.Add(navigationPage1);
            nframe.Controls.Add(navigationPage2);
            nframe.Dock = System.Windows.Forms.DockStyle.Fill;
            nframe.Location = new System.Drawing.Point(0, 0);
            nframe.Name = "nframe";
            nframe.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] { navigationPage1, navigationPage2 });
            nframe.SelectedPage = navigationPage1;
            nframe.Size = new System.Drawing.Size(837, 518);
            nframe.TabIndex = 10;
            nframe.Text = "navigationFrame1";
            nframe.TransitionAnimationProperties.FrameInterval = 3000;
            // 
            // navigationPage1
            // 
            navigationPage1.Controls.Add(lcpanel1);
            navigationPage1.Name = "navigationPage1";
            navigationPage1.Size = new System.Drawing.Size(837, 518);
            // 
            // navigationPage2
            // 
            navigationPage2.Caption = "navigationPage2";
            navigationPage2.Controls.Add(lcpanel2);
            navigationPage2.Name = "navigationPage2";
            navigationPage2.Size = new System.Drawing.Size(837, 518);
            // 
            // lcpanel2
            // 
            lcpanel2.Controls.Add(tableLayoutPanel3);
            lcpanel2.Controls.Add(tableLayoutPanel2);
            lcpanel2.Controls.Add(labelControl2);
            lcpanel2.Controls.Add(labelControl8);
            lcpanel2.Controls.Add(pictureEdit1);
            lcpanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            lcpanel2.Location = new System.Drawing.Point(0, 0);
            lcpanel2.Name = "lcpanel2";
            lcpanel2.Root = lcgpage2;
            lcpanel2.Size = new System.Drawing.Size(837, 518);
            lcpanel2.TabIndex = 45;
            lcpanel2.Text = "layoutControl2";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(teCompanyName, 2, 0);
            tableLayoutPanel3.Controls.Add(pictureEdit3, 1, 0);
            tableLayoutPanel3.Controls.Add(pictureEdit5, 1, 3);
            tableLayoutPanel3.Controls.Add(pictureEdit6, 1, 6);
            tableLayoutPanel3.Controls.Add(teTel, 2, 6);
            tableLayoutPanel3.Controls.Add(tecontact, 2, 3);
            tableLayoutPanel3.Controls.Add(pictureEdit7, 1, 9);
            tableLayoutPanel3.Controls.Add(teMail, 2, 9);
            tableLayoutPanel3.Location = new System.Drawing.Point(10, 242);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 12;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(817, 194);
            tableLayoutPanel3.TabIndex = 44;
            // 
            // teCompanyName
            // 
            teCompanyName.Dock = System.Windows.Forms.DockStyle.Fill;
            teCompanyName.EditValue = "";
            dxvpMsg.SetIconAlignment(teCompanyName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            dxvpMail.SetIconAlignment(teCompanyName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            teCompanyName.Location = new System.Drawing.Point(244, 3);
            teCompanyName.Name = "teCompanyName";
            teCompanyName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            teCompanyName.Properties.Appearance.Options.UseFont = true;
            teCompanyName.Properties.NullValuePrompt = "请输入公司名称";
            teCompanyName.Size = new System.Drawing.Size(354, 24);
            teCompanyName.TabIndex = 2;
            teCompanyName.Validated += TextEdit_Validated;
            // 
            // pictureEdit3
            // 
            pictureEdit3.EditValue = componentResourceManager.GetObject("pictureEdit3.EditValue");
            pictureEdit3.Location = new System.Drawing.Point(219, 3);
            pictureEdit3.Name = "pictureEdit3";
            pictureEdit3.Properties.AllowFocused = false;
            pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            pictureEdit3.Properties.SvgImageSize = new System.Drawing.Size(20, 20);
            pictureEdit3.Size = new System.Drawing.Size(17, 19);
            pictureEdit3.TabIndex = 5;
            pictureEdit3.ToolTip = "公司名称";
            // 
            // pictureEdit5
            // 
            pictureEdit5.EditValue = componentResourceManager.GetObject("pictureEdit5.EditValue");
            pictureEdit5.Location = new System.Drawing.Point(219, 41);
            pictureEdit5.Name = "pictureEdit5";
            pictureEdit5.Properties.AllowFocused = false;
            pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit5.Properties.SvgImageSize = new System.Drawing.Size(20, 20);
            pictureEdit5.Size = new System.Drawing.Size(17, 19);
            pictureEdit5.TabIndex = 7;
            pictureEdit5.ToolTip = "联系人";
            // 
            // pictureEdit6
            // 
            pictureEdit6.EditValue = componentResourceManager.GetObject("pictureEdit6.EditValue");
            pictureEdit6.Location = new System.Drawing.Point(219, 79);
            pictureEdit6.Name = "pictureEdit6";
            pictureEdit6.Properties.AllowFocused = false;
            pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit6.Properties.SvgImageSize = new System.Drawing.Size(20, 20);
            pictureEdit6.Size = new System.Drawing.Size(17, 19);
            pictureEdit6.TabIndex = 13;
            pictureEdit6.ToolTip = "联系电话";
            // 
            // teTel
            // 
            teTel.Dock = System.Windows.Forms.DockStyle.Fill;
            teTel.EditValue = "";
            dxvpMsg.SetIconAlignment(teTel, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            dxvpMail.SetIconAlignment(teTel, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            teTel.Location = new System.Drawing.Point(244, 79);
            teTel.Name = "teTel";
            teTel.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            teTel.Properties.Appearance.Options.UseFont = true;
            teTel.Properties.NullValuePrompt = "请输入联系电话";
            teTel.Size = new System.Drawing.Size(354, 24);
            teTel.TabIndex = 14;
            teTel.KeyPress += teTel_KeyPress;
            teTel.Validated += TextEdit_Validated;
            // 
            // tecontact
            // 
            tecontact.Dock = System.Windows.Forms.DockStyle.Fill;
            tecontact.EditValue = "";
            dxvpMsg.SetIconAlignment(tecontact, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            dxvpMail.SetIconAlignment(tecontact, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            tecontact.Location = new System.Drawing.Point(244, 41);
            tecontact.Name = "tecontact";
            tecontact.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            tecontact.Properties.Appearance.Options.UseFont = true;
            tecontact.Properties.NullValuePrompt = "请输入联系人姓名";
            tecontact.Size = new System.Drawing.Size(354, 24);
            tecontact.TabIndex = 6;
            tecontact.Validated += TextEdit_Validated;
            // 
            // pictureEdit7
            // 
            pictureEdit7.EditValue = componentResourceManager.GetObject("pictureEdit7.EditValue");
            pictureEdit7.Location = new System.Drawing.Point(219, 117);
            pictureEdit7.Name = "pictureEdit7";
            pictureEdit7.Properties.AllowFocused = false;
            pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit7.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit7.Properties.SvgImageSize = new System.Drawing.Size(20, 20);
            pictureEdit7.Size = new System.Drawing.Size(17, 19);
            pictureEdit7.TabIndex = 15;
            pictureEdit7.ToolTip = "E-Mail";
            // 
            // teMail
            // 
            teMail.Dock = System.Windows.Forms.DockStyle.Fill;
            teMail.EditValue = "";
            dxvpMsg.SetIconAlignment(teMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            dxvpMail.SetIconAlignment(teMail, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            teMail.Location = new System.Drawing.Point(244, 117);
            teMail.Name = "teMail";
            teMail.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            teMail.Properties.Appearance.Options.UseFont = true;
            teMail.Properties.NullValuePrompt = "请输入E-Mail";
            teMail.Size = new System.Drawing.Size(354, 24);
            teMail.TabIndex = 17;
            teMail.Validated += TextEdit_Validated;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(sbFor, 1, 0);
            tableLayoutPanel2.Controls.Add(sbOK, 3, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(10, 451);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(817, 39);
            tableLayoutPanel2.TabIndex = 40;
            // 
            // sbFor
            // 
            sbFor.Dock = System.Windows.Forms.DockStyle.Fill;
            sbFor.InitBackColor = System.Drawing.Color.White;
            sbFor.InitColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbFor.Location = new System.Drawing.Point(248, 3);
            sbFor.Name = "sbFor";
            sbFor.Properties.Appearance.BackColor = System.Drawing.Color.White;
            sbFor.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbFor.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbFor.Properties.Appearance.Options.UseBackColor = true;
            sbFor.Properties.Appearance.Options.UseBorderColor = true;
            sbFor.Properties.Appearance.Options.UseForeColor = true;
            sbFor.Properties.NullText = "上一步";
            sbFor.Size = new System.Drawing.Size(147, 33);
            sbFor.TabIndex = 98;
            sbFor.Click += sbFor_Click;
            // 
            // sbOK
            // 
            sbOK.Dock = System.Windows.Forms.DockStyle.Fill;
            sbOK.InitBackColor = System.Drawing.Color.White;
            sbOK.InitColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbOK.Location = new System.Drawing.Point(421, 3);
            sbOK.Name = "sbOK";
            sbOK.Properties.Appearance.BackColor = System.Drawing.Color.White;
            sbOK.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbOK.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 106, 184);
            sbOK.Properties.Appearance.Options.UseBackColor = true;
            sbOK.Properties.Appearance.Options.UseBorderColor = true;
            sbOK.Properties.Appearance.Options.UseForeColor = true;
            sbOK.Properties.NullText = "激活";
            sbOK.Size = new System.Drawing.Size(147, 33);
            sbOK.TabIndex = 99;
            sbOK.Click += sbOK_Click;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(352, 32);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(132, 30);
            labelControl2.StyleController = lcpanel2;
            labelControl2.TabIndex = 1;
            labelControl2.Text = "输入激活信息";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Appearance.Options.UseForeColor = true;
            labelControl8.Location = new System.Drawing.Point(238, 88);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(360, 17);
            labelControl8.StyleController = lcpanel2;
            labelControl8.TabIndex = 43;
            labelControl8.Text = "激活信息请与销售方或经销方发送给你电子邮件中的信息保持一致。";
            // 
            // pictureEdit1
            // 
            pictureEdit1.EditValue = componentResourceManager.GetObject("pictureEdit1.EditValue");
            pictureEdit1.Location = new System.Drawing.Point(12, 119);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.AllowFocused = false;
            pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit1.Properties.ReadOnly = true;
            pictureEdit1.Properties.ShowMenu = false;
            pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEdit1.Size = new System.Drawing.Size(813, 71);
            pictureEdit1.StyleController = lcpanel2;
            pictureEdit1.TabIndex = 36;
            // 
            // lcgpage2
            // 
            lcgpage2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcgpage2.GroupBordersVisible = false;
            lcgpage2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8, layoutControlItem10, emptySpaceItem3, layoutControlItem11, emptySpaceItem7, layoutControlItem13, emptySpaceItem9, emptySpaceItem10, layoutControlItem12 });
            lcgpage2.Name = "lcgpage2";
            lcgpage2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 30, 28);
            lcgpage2.Size = new System.Drawing.Size(837, 518);
            lcgpage2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = tableLayoutPanel2;
            layoutControlItem8.Location = new System.Drawing.Point(0, 421);
            layoutControlItem8.MaxSize = new System.Drawing.Size(0, 39);
            layoutControlItem8.MinSize = new System.Drawing.Size(104, 39);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem8.Size = new System.Drawing.Size(817, 39);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = labelControl2;
            layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(817, 34);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 34);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 22);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 22);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(817, 22);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = pictureEdit1;
            layoutControlItem11.Location = new System.Drawing.Point(0, 87);
            layoutControlItem11.MaxSize = new System.Drawing.Size(0, 75);
            layoutControlItem11.MinSize = new System.Drawing.Size(24, 75);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(817, 75);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.Location = new System.Drawing.Point(0, 162);
            emptySpaceItem7.MaxSize = new System.Drawing.Size(0, 50);
            emptySpaceItem7.MinSize = new System.Drawing.Size(10, 50);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(817, 50);
            emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = tableLayoutPanel3;
            layoutControlItem13.Location = new System.Drawing.Point(0, 212);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem13.Size = new System.Drawing.Size(817, 194);
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.Location = new System.Drawing.Point(0, 406);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(817, 15);
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            emptySpaceItem10.AllowHotTrack = false;
            emptySpaceItem10.Location = new System.Drawing.Point(0, 77);
            emptySpaceItem10.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem10.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem10.Name = "emptySpaceItem10";
            emptySpaceItem10.Size = new System.Drawing.Size(817, 10);
            emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = labelControl8;
            layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem12.Location = new System.Drawing.Point(0, 56);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(817, 21);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // ActivationOnlineForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(837, 518);
            Controls.Add(nframe);
            FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivationOnlineForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)lcpanel1).EndInit();
            lcpanel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sbNext.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peCancel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcgpage1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)nframe).EndInit();
            nframe.ResumeLayout(false);
            navigationPage1.ResumeLayout(false);
            navigationPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lcpanel2).EndInit();
            lcpanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)teCompanyName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teTel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tecontact.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teMail.Properties).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sbFor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)sbOK.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcgpage2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMsg).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxvpMail).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Set only by the second constructor; readonly, so the launch kind stays fixed for the
        /// form's life.
        /// </summary>
        private readonly DesJudge _judge = DesJudge.Other;

        private System.ComponentModel.IContainer components;

        private LabelControl lcMachineCode;

        private LabelControl lcTip;

        private LabelControl labelControl1;

        private DevExpress.XtraBars.Navigation.NavigationFrame nframe;

        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage1;

        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage2;

        private LabelControl labelControl2;

        private DevExpress.XtraEditors.PictureEdit pictureEdit1;

        private LabelControl labelControl8;

        /// <summary>
        /// Holds the not-blank rules for company, contact and phone.
        /// </summary>
        private DXValidationProvider dxvpMsg;

        private DevExpress.XtraLayout.LayoutControl lcpanel1;

        private DevExpress.XtraEditors.PictureEdit pictureEdit2;

        private DevExpress.XtraLayout.LayoutControlGroup lcgpage1;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// Its Tag carries the guid from the last Next press; the designer starts it as a single
        /// space.
        /// </summary>
        private NSEC.Common.Controls.Views.GuidText teKey;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        private TableLayoutPanel tableLayoutPanel1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        private SelfButton sbNext;

        private SelfButton peCancel;

        private DevExpress.XtraLayout.LayoutControl lcpanel2;

        private DevExpress.XtraLayout.LayoutControlGroup lcgpage2;

        private TableLayoutPanel tableLayoutPanel2;

        private SelfButton sbFor;

        private SelfButton sbOK;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;

        private TableLayoutPanel tableLayoutPanel3;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        private SelfTextEdit teCompanyName;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;

        private DevExpress.XtraEditors.PictureEdit pictureEdit3;

        private SelfTextEdit tecontact;

        private DevExpress.XtraEditors.PictureEdit pictureEdit5;

        private DevExpress.XtraEditors.PictureEdit pictureEdit6;

        private SelfTextEdit teTel;

        private DevExpress.XtraEditors.PictureEdit pictureEdit7;

        private SelfTextEdit teMail;

        /// <summary>
        /// Holds only the '@' rule for teMail.
        /// </summary>
        private DXValidationProvider dxvpMail;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
    }
}
