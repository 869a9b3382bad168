namespace NSEC.Core.Models.Others
{
    // 服务器类型（改为域名应用2013-11-5）
    public enum IPServerType
    {
        /// <summary>
        /// IP
        /// </summary>
        [NSEC.Common.Extend.Description("IP")]
        IP = 0,
        /// <summary>
        /// 内部域名
        /// </summary>
        [NSEC.Common.Extend.Description("内部域名")]
        PrivateDomain = 1,
        /// <summary>
        /// 外部域名
        /// </summary>
        [NSEC.Common.Extend.Description("外部域名")]
        PublicDomain = 2
    }

    public enum UserSorting
    {
        Name = 1,
        Ip = 2,
        ByName = Name,
        NameASC = Name,
        ByIP = Ip,
        IPASC = Ip
    }

    // 激活管理员状态
    public enum ActType
    {
        None = 0,//默认空
        /// <summary>
        /// Codes one to eleven are distinct outcomes; only Success and Success2 mean activation
        /// went through.
        /// </summary>
        NoUser = 1,//激活管理员不存在(或)密码错误
        Mismatch = 2,//计算机名不匹配
        Actived = 3,//激活管理员本机器已经激活
        Failed = 4,//激活失败
        Success = 5,//激活成功
        Success2 = 6,//激活成功，但未拿到激活管理员重试
        EndpointError = 7,//DES安装计算机
        ConnectError = 8,//连接中心失败
        ConnectError2 = 9,//无服务或无网络
        Illegal = 10,//非法入侵
        Expired = 11,//过期
        // The other spellings callers use: aliases where the meaning is the same, else values of their own.
        unknown = None,
        Fail = Failed,
        AuthExpire = Expired,
        SuccessAct = Success,
        AuthSuccess = 20,
        AuthSwitch = 21,
        AuthFail = 22,
        AuthError = 23,
        AuthWait = 24,
        AuthVerifyFail = 25,
        AuthCallFail = 26,
        AuthException = 27,
        AuthOutNumber = 28,
        AuthPermitted = 29,
        Active = 30,
        Project = 31,
        ErrorPost = 32,
        Error = 33,
        Complete = 34,
        SuccessRestartAct = 35,
        LicenseError = 36,
        Token = 37,
        Forward = 38,
        InputError = 39,
        InvalidTime = 40,
        ok = 41,
        no = 42,
        mc = 43,
        exception = 44,
        err = 45,
    }
}
