/*
 * Declares licence states, partner levels, transfer statuses, notify bits and an internal
 * value-check kind. ActivationState gives extra spellings to each state through aliases, and
 * ActState names the state that stops background work.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using NSEC.Common.Extend;
using NSEC.Common.Security;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Common;
using MySql.Data.MySqlClient;
namespace NSEC.Core.Services
{
    public enum ActivationState
    {
        Activated = 0,
        Trial = 1,
        TrialExpired = 2,
        LicenseExpired = 3,
        // The other spellings callers use for the same states.
        Unknown = -1,
        /// <summary>
        /// Aliases share numbers, so they compare equal, and Enum.ToString on 2 may return
        /// TrialExpired, EXPRIED or Experience.
        /// </summary>
        NonActivated = Unknown,
        Actived = Activated,
        Activation = Activated,
        Commercial = Activated,
        TRIAL = Trial,
        EXPRIED = TrialExpired,
        Experience = TrialExpired,
        Termination = LicenseExpired
    }

    /// <summary>
    /// The licence states in which the console's background work stops.
    /// </summary>
    public static class ActState
    {
        /// <summary>
        /// Holds only TrialExpired (2), so a check against it does not match LicenseExpired (3).
        /// </summary>
        public const ActivationState StateForbid = ActivationState.TrialExpired;
    }

    /// <summary>
    /// Starts at 1, so default(DESLevelState) is 0, which has no name.
    /// </summary>
    public enum DESLevelState
    {
        Customer = 1,
        Partner1 = 2,
        Partner2 = 3,
        Partner3 = 4,
        Official = 5
    }

    // 下载文件或分块下载类型（7.2）
    public enum NSFTP_DOWN_TYPE
    {
        /// <summary>
        /// Download states are 1 to 4 and upload states are 5 to 8; 0 is unnamed.
        /// </summary>
        NSFTP_DOWN_SUCCESS = 1, // 下载成功
        NSFTP_DOWN_SUSPEND = 2, // 下载暂停
        NSFTP_DOWN_DOWNLOADING = 3, // 正在下载中
        NSFTP_DOWN_UNKNOWN = 4, // 未知状态
        NSFTP_UPLOAD_SUCCESS = 5, // 上传成功
        NSFTP_UPLOAD_SUSPEND = 6, // 上传暂停
        NSFTP_UPLOAD_UPLOADING = 7, // 正在上传中
        NSFTP_UPLOAD_UNKNOWN = 8, // 未知状态
    }

    public enum NotifyMask
    {
        /// <summary>
        /// These are bit positions 0 and 1, not mask values.
        /// </summary>
        BIT_NEWMESSAGE = 0,
        BIT_DEAPP = 1
    }

    /// <summary>
    /// Inside NSEC.Core.Services, the unqualified name ValueType resolves to this enum rather than
    /// System.ValueType.
    /// </summary>
    internal enum ValueType
    {
        Null = 0,
        Empty = 1,
        NullOrEmpty = 2,
        Negative = 3,
        Zero = 4
    }
}
