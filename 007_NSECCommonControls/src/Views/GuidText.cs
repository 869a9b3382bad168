/*
 * Formats a product key being typed into a text editor as five-character groups joined by dashes.
 * KeyPress filters the characters and caches the text from before each edit. TextChanged then
 * strips the dashes, regroups the text through InitKey and places the cursor, using the cached
 * text to tell when a dash was deleted. checkGuid reports the text and the CommonUtil.IsKey
 * result, and shows or clears the editor's validation message.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using NSEC.Common.Controls.Core;
using System;
using System.Windows.Forms;

namespace NSEC.Common.Controls.Views
{

    /// <summary>
    /// GuidTextBox
    /// </summary>
    public partial class GuidText : System.Windows.Forms.UserControl
    {
        //缓存text的内容
        private string text = "";

        /// <summary>
        /// 构造方法
        /// </summary>
        public GuidText()
        {
            this.InitializeComponent();
            this.SetValidationRule();
        }

        #region 内部自定义
        public GuidParam checkGuid()
        {
            // Both fields read the raw text with its dashes, so guid keeps the formatted form.
            GuidParam key = new GuidParam()
            {
                check = CommonUtil.IsKey(this.teGuid.Text),
                guid = this.teGuid.Text,
            };

            if (!key.check)
            {
                // An invalid key runs the rule registered on the editor to show its message, and a
                // valid one clears any earlier message.
                this.dxvpMsg.Validate(this.teGuid);
                return key;
            }
            this.dxvpMsg.RemoveControlError(this.teGuid);
            return key;
        }

        /// <summary>
        /// 添加校验
        /// </summary>
        private void SetValidationRule()
        {
            CustomValidationRule valRuleRequired = new CustomValidationRule();
            valRuleRequired.ErrorText = "请输入正确的产品密钥";
            valRuleRequired.ErrorType = ErrorType.Information;
            this.dxvpMsg.SetValidationRule(this.teGuid, valRuleRequired);
        }

        /// <summary>
        /// 键盘按键事件
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Caches the text before the key takes effect, so ChangeText can compare it with the
            // edited text.
            this.text = this.teGuid.Text;
            int code = (int)(e.KeyChar);
            // Only backspace (8), digits and ASCII letters get through, so the user cannot type
            // dashes; InitKey inserts them.
            if (code == 8 || (code >= 48 && code <= 57) || (code >= 97 && code <= 122) || (code >= 65 && code <= 90))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本输入事件
        /// </summary>
        private void textEdit_TextChanged(object sender, EventArgs e)
        {
            // InitKey assigns Text, which would raise this handler again, so the handler is
            // detached until the regrouping is done.
            this.teGuid.TextChanged -= this.textEdit_TextChanged;
            this.ChangeText();
            this.teGuid.TextChanged += this.textEdit_TextChanged;
        }

        /// <summary>
        /// 渲染密钥
        /// </summary>
        private void ChangeText()
        {
            int index = this.teGuid.SelectionStart;

            bool isBackSpace = false;
            string Guid = this.teGuid.Text.Trim();

            // A dash was deleted when the text is one character shorter and the old character at
            // the cursor was '-'. For example, removing the dash from "ABCDE-F" gives "ABCDEF"
            // with index 5, so the character before it is removed too, leaving "ABCDF".
            if (!string.IsNullOrEmpty(text) && (!string.IsNullOrEmpty(this.teGuid.Text) && (((this.teGuid.Text.Length == (text.Length - 1)) && ((index < text.Length) && (text.Substring(index, 1) == "-"))))))
            {
                isBackSpace = true; //退格
                Guid = Guid.Substring(0, index - 1) + Guid.Substring(index);
            }

            Guid = Guid.Replace("-", "");
            this.InitKey(Guid);

            switch (index)
            {
                // A dash lands at 5, 11, 17 and 23 after regrouping, so typing moves the cursor
                // past it and deleting moves it back one.
                case (6 - 1):
                case (12 - 1):
                case (18 - 1):
                case (24 - 1):
                    if (isBackSpace)
                    {
                        this.teGuid.SelectionStart = index - 1;
                    }
                    else
                    {
                        this.teGuid.SelectionStart = index + 1;
                    }
                    break;
                default:
                    this.teGuid.SelectionStart = index;
                    break;
            }
        }

        /// <summary>
        /// 密码转化
        /// </summary>
        private void InitKey(string str)
        {
            int index = 0;
            string keyValue = "";
            // For example, 11 characters become "ABCDE-FGHIJ-K", and 25 characters become five
            // groups with four dashes, 29 characters, which is the editor's MaxLength.
            while ((index * 5) < str.Length)
            {
                int len = str.Length - index * 5 >= 5 ? 5 : str.Length - index * 5;
                keyValue += str.Substring(index * 5, len);
                if (len == 5 && index < 4)
                {
                    keyValue += "-";
                }
                index++;

            }
            this.lcGuid.Focus();
            this.teGuid.Text = keyValue;
            this.teGuid.Focus();
        }
        #endregion
    }
}
