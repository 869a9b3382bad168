/*
 * Declares licence assignment operations, licence combination labels, audit categories and
 * authorisation outcomes. Every member except those of AuthResult carries Description text for
 * display.
 */
using NSEC.Common.Extend;

namespace NSEC.Core.Models.Organization
{
    //终端-许可分配
    public enum TerminalLicenseOperation
    {
        /// <summary>
        /// No explicit values: AddNIS 0, RemoveNIS 1, AddDES 2, RemoveDES 3.
        /// </summary>
        [Description("NIS权限分配")]
        AddNIS,
        [Description("NIS权限撤销")]
        RemoveNIS,
        [Description("DES权限分配")]
        AddDES,
        [Description("DES权限撤销")]
        RemoveDES
    }

    /// <summary>
    /// 终端许可状态字段组合易读文字
    /// </summary>
    public enum ComputerLicenses
    {
        /// <summary>
        /// Both is its own value 2, not Nis | Des; Nis is 0, so these are not flags.
        /// </summary>
        [Description("NIS")]
        Nis = 0,
        [Description("DES")]
        Des = 1,
        [Description("NIS,DES")]
        Both = 2,
        [Description("无许可")]
        None = 3
    }

    public enum AuditInfo
    {
        [Description("泄漏文件与信息")]
        Leak = 0,
        [Description("上网行为历史")]
        Web = 1,
        [Description("邮箱邮件历史")]
        Mail = 2,
        [Description("")]
        Default = 3 //不显示图标

    }

    public enum AuthResult
    {
        AllSuccess = 0,
        SomeSuccess = 1,
        NoneSuccess = 2,
        OtherError = 3
    }


}
