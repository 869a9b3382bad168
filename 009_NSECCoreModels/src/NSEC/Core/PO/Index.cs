/*
 * Declares shared codes: Mask bit positions, popup image and popup kinds, alert type, level and
 * read state, and the COMMAND header struct. The types hold no logic and share no state. Only
 * their numeric values carry meaning between callers, so renumbering a member changes what
 * existing values decode to.
 */
using System;
using NSEC.Core.Services;
using NSEC.MP.Common;
using NSEC.Common.Security;

namespace NSEC.Core.PO
{
    public static class Mask
    {
        /// <summary>
        /// Each constant is a bit position, not a mask value; BIT_LOCK 6 corresponds to 1 &lt;&lt;
        /// 6 = 64.
        /// </summary>
        public const int BIT_DELETE = 0;
        public const int BIT_DELETE2 = 1;
        public const int BIT_LOCK = 6;
        public const int BIT_NISAUTH = 7;
        public const int BIT_DESAUTH = 8;
        public const int BIT_DTSAUTH = 9;
    }

    public enum PopupsImage
    {
        Info = 0,
        Warning = 1,
        Critical = 2,
    }

    /// <summary>
    /// 消息中心报警类型
    /// </summary>
    public enum AlertType
    {
        IMKeyword = 0,
        ProcAlert = 1,
        DecryptApplication = 2,
        Retain = 3,
        Leak = 4,
    }

    /// <summary>
    /// 消息中心告警级别
    /// </summary>
    public enum AlertLevel
    {
        Info = 0,
        /// <summary>
        /// Levels skip odd numbers, so a cast from 1 or 3 gives an unnamed value and Enum.IsDefined
        /// returns false.
        /// </summary>
        Warning = 2,
        Critical = 4,
    }
    public enum AlertState
    {
        Unread = 0,
        Readed = 1,
    }

    /// <summary>
    /// 弹窗类型:弹窗类型管理
    /// </summary>
    public enum PopusType
    {
        NewMessage = 0, //IM消息弹窗
        Deapp = 1, //解密申请弹窗
        Down = 2, //下载完成
        Upload = 3 ,//上传完成

    }

    #region 进程监控

    /// <summary>
    /// ****************************
    /// 1.命令结构体
    /// ****************************
    /// </summary>
    public struct COMMAND        // 数据头
    {
        /// <summary>
        /// Default sequential struct layout keeps this order: two 2-byte fields, then the 4-byte
        /// unsigned length.
        /// </summary>
        public Int16 version;
        public Int16 command;
        public UInt32 dataLen;
    }; // sizeof(COMMAND) == 8
    #endregion
}
