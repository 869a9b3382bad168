/*
 * Declares codes for distribution, download, file transfer, run-as, start-up, power and hardware,
 * plus the SHFILEINFO struct for the Windows shell call. Members tagged with the project's
 * Description attribute carry display text alongside their number. DlDelegate is the callback
 * shape for NSDownFile, which passes the amount downloaded this time by ref.
 */
using NSEC.Common.Extend;
using System;
using System.Runtime.InteropServices;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// 分发相关
    /// </summary>

    public enum DistributionType
    {
        /// <summary>
        /// File and DisFile share the text 文件, and Patch and Upgrade share 补丁包, so a lookup from
        /// text back to a value cannot tell them apart.
        /// </summary>
        [Description("文件")]
        File = 1,
        [Description("应用程序")]
        Application = 2,
        [Description("补丁包")]
        Patch = 3,
        [Description("文件")]
        DisFile = 11,
        [Description("补丁文件")]
        PatchFile = 12,
        [Description("补丁包")]
        Upgrade = 13
    }

    public enum DownloadProgress
    {
        Pending = 0,
        /// <summary>
        /// Implicit values follow Pending: Downloading 1, Done 2, Mismatching 3, CheckFailed 4,
        /// Failed 5.
        /// </summary>
        Downloading,
        Done,
        Mismatching,
        CheckFailed,
        Failed
    }

    // 回调"NSDownFile"方法的委托
    public delegate Boolean DlDelegate(ref int downloadedThisTime);


    // 下载文件或分块下载错误码（7.2）
    public enum NSFTP_ERROR
    {
        /// <summary>
        /// Success is 10000, not 0, so a zero value has no name and does not mean success.
        /// </summary>
        NSFTP_ERR_SUCCESS = 10000, // 成功
        NSFTP_ERR_NOTFOUND = 10001, // 文件不存在
        NSFTP_ERR_UNSUPPORT = 10002, // 格式不支持
        NSFTP_ERR_UNKNOWN = 12000, // 未知错误
    }

    // 命令类型（7.2）
    public enum NSFTP_CMD
    {
        NSFTP_CMD_LIST = 1, // 浏览指定文件夹下的文件
        NSFTP_CMD_DELETE = 2, // 删除指定文件
        NSFTP_CMD_DOWNLOAD = 3, // 下载文件
        NSFTP_CMD_UPLOAD = 4, // 上传文件
        NSFTP_CMD_DETAILINFO = 5, // 获取详细信息
    }

    public enum DisType
    {
        Default = 0,//默认分发
        /// <summary>
        /// Implicit values: Debugging is 1 and Repair is 2.
        /// </summary>
        Debugging,//调试分发
        Repair,//修复分发
    }

    public enum RunasType
    {
        /// <summary>
        /// 以系统账户运行
        /// </summary>
        [Description("System")]
        System = 1,
        /// <summary>
        /// 以管理员账户运行
        /// </summary>
        [Description("Admin")]
        Admin = 2,
        /// <summary>
        /// 以用户账户运行
        /// </summary>
        [Description("User")]
        User = 3
    }

    public enum URI_TYPE
    {
        AbsolutePath = 1,
        StorageTrunk = 2,
        FileDistribution = 3
    }

    /// <summary>
    /// 系统启动类型
    /// </summary>
    public enum SysRequestType
    {
        /// <summary>
        /// The Description text differs from the member name: StartUp reads UserSelect and StartOff
        /// reads AutoStart.
        /// </summary>
        [Description("UserSelect")]
        StartUp = 1,
        [Description("AutoStart")]
        StartOff = 2,
        [Description("Disable")]
        Disable = 3,
        [Description("Manual")]
        Manual = 4,
        [Description("Automatic")]
        Automatic = 5
    }

    /// <summary>
    /// 终端电源控制
    /// </summary>
    public enum PowerCommand
    {
        /// <summary>
        /// The numbers are fixed and not sequential, so DeleteTerminal is 35, not 12.
        /// </summary>
        [Description("重启")]
        Restart = 9,
        [Description("关机")]
        Shutdown = 10,
        [Description("休眠")]
        Sleep = 11,
        [Description("卸载终端")]
        DeleteTerminal = 35,
    }

    public enum typeIDinfo
    {
        /// <summary>
        /// Counting resumes after CPU = 3, giving memory 4 through mouse 15; 0 and 1 have no name.
        /// </summary>
        mainboard = 2,
        CPU = 3,
        memory,
        harddisk,
        displayer,
        displaycard,
        soundcard,
        CDdevice,
        loudspeaker,
        mic,
        networdcard,
        printer,
        keyboard,
        mouse

    }

    /// <summary>
    /// With CharSet.Auto on Windows, both strings marshal as UTF-16. SizeConst counts characters,
    /// so szDisplayName holds up to 259 characters plus a terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public Int32 iIcon;
        public UInt32 dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
