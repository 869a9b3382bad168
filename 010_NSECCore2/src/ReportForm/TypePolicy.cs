namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// The numbers are fixed identifiers, and the region blocks do not decide the values.
    /// NacTerminal is 153 even though Watermark, in a later region, is 152, so the next free number
    /// comes after updateClient.
    /// </summary>
    public enum TypePolicy
    {
        #region 基本功能
        /// <summary>
        /// 基本信息记录
        /// </summary>
        basicinformation = 101,
        /// <summary>
        /// 基本控制
        /// </summary>
        basiccontrol = 102,
        /// <summary>
        /// 基本日志
        /// </summary>
        Basiclog = 103,
        #endregion

        #region 应用控制
        /// <summary>
        /// 应用程序统计
        /// </summary>
        Applicationstatistics = 104,
        /// <summary>
        /// 应用日志
        /// </summary>
        Applicationlog = 105,
        /// <summary>
        /// 软件黑名单
        /// </summary>
        Softwareblacklist = 106,
        /// <summary>
        /// 软件白名单
        /// </summary>
        ApplicationCtrl = 107,
        #endregion

        #region 浏览器控制
        /// <summary>
        /// 主流浏览
        /// </summary>
        webbrowserLog = 108,
        /// <summary>
        /// 浏览报表
        /// </summary>
        webbrowserReport = 109,
        /// <summary>
        /// 站点访问控制
        /// </summary>
        Siteaccesscontrol = 110,
        #endregion

        #region 即时消息控制
        /// <summary>
        /// 即时信息日志
        /// </summary>
        InstantmessageLog = 111,
        /// <summary>
        /// 文档传输控制
        /// </summary>
        Documenttransfercontrol = 112,
        /// <summary>
        /// 账号聊天白名单
        /// </summary>
        AccountsChatWhite = 113,
        /// <summary>
        /// 敏感即时信息报警
        /// </summary>
        sensitivityAlarm = 114,
        /// <summary>
        /// 即时消息统计报表
        /// </summary>
        ImCountReport=115,
        #endregion

        #region 邮件控制
        /// <summary>
        /// 邮件控制
        /// </summary>
        MailLog = 116,
        /// <summary>
        /// 附件外发告警
        /// </summary>
        AttachmentAlarm = 117,
        /// <summary>
        /// 邮件网站控制
        /// </summary>
        MailCtrol = 118,
        #endregion

        #region 屏幕监控
        /// <summary>
        /// 实时屏幕
        /// </summary>
        Realtimescreen = 119,
        /// <summary>
        /// 抓拍屏幕监控
        /// </summary>
        SmartSnap = 120,
        /// <summary>
        /// 屏幕录像
        /// </summary>
        ScreenRecord = 121,
        #endregion

        #region 文件管理
        /// <summary>
        /// 文件操作日志
        /// </summary>
        FileOperLog = 122,
        /// <summary>
        /// 打印日志
        /// </summary>
        PrintLog = 123,
        /// <summary>
        /// 外发文件控制
        /// </summary>
        ExternalFileCtrl = 124,
        /// <summary>
        /// 外发文件上传日志
        /// </summary>
        ExternalFileLog = 125,
        /// <summary>
        /// 截屏控制
        /// </summary>
        ScreenshotsCtrtl = 126,
        /// <summary>
        /// 文件操作监控
        /// </summary>
        FileoperMonitor = 127,
        /// <summary>
        /// 文件备份
        /// </summary>
        FileBackup = 128,
        /// <summary>
        /// 泄密追踪报表
        /// </summary>
        LeakTrackReport = 129,
        #endregion

        #region 网络安全
        /// <summary>
        /// 流量监控
        /// </summary>
        TrafficMonitor = 130,
        /// <summary>
        /// 流量报表
        /// </summary>
        TrafficReport = 131,
        /// <summary>
        /// 网络流量控制
        /// </summary>
        TrafficCtrl = 132,
        /// <summary>
        /// 时段上网限制
        /// </summary>
        NetTimeCtrl = 133,
        /// <summary>
        /// 端口策略
        /// </summary>
        NetCtl = 134,
        /// <summary>
        /// 非法外联终端
        /// </summary>
        UnauthedConnection = 135,
        /// <summary>
        /// 网络信息采集
        /// </summary>
        InformationReport = 136,
        /// <summary>
        /// Both sit in the network security range without descriptions.
        /// </summary>
        SecurityState = 137,
        NetStateReport = 138,
        #endregion

        #region 系统安全
        /// <summary>
        /// U盘安全
        /// </summary>
        UdiskSafety = 139,
        /// <summary>
        /// 系统安全控制
        /// </summary>
        SeruritySafetyCtrl = 140,
        /// <summary>
        /// 硬件黑名单
        /// </summary>
        DeviceManager = 141,
        #endregion

        #region 运维管理
        /// <summary>
        /// 自主运维
        /// </summary>
        RemoteAssistance = 142,
        /// <summary>
        /// 运维报表
        /// </summary>
        OperationReport = 143,
        /// <summary>
        /// 任务下发
        /// </summary>
        TaskDistribute = 144,
        /// <summary>
        /// 软件更新
        /// </summary>
        PatchManagement = 145,
        /// <summary>
        /// 启动方式管理
        /// </summary>
        PowerSetting = 146,
        /// <summary>
        /// 资产信息
        /// </summary>
        AssetsManagement = 147,
        #endregion
        #region 策略信息

        #region NAC
        /// <summary>
        /// 身份认证
        /// </summary>
        Authentication = 148,
        #endregion

        /// <summary>
        /// 支持工单
        /// </summary>
        SupportTicket = 149,
        /// <summary>
        /// 时间矫正
        /// </summary>
        TimeCorrect = 150,
        /// <summary>
        /// 策略信息报表
        /// </summary>
        PolicyInfoReport = 151,
        /// <summary>
        /// NAC终端管理
        /// </summary>
        NacTerminal=153,
        #endregion


        #region 新增
        /// <summary>
        /// 水印策略
        /// </summary>
        Watermark = 152,
        /// <summary>
        /// Numbering picks up again at 154 after Watermark 152, because 153 is already taken by
        /// NacTerminal.
        /// </summary>
        webCtrl = 154,
        mailctrl = 155,
        printctrl = 156,
        imctrl = 157,
        fileoperctrl = 158,
        leaktrackctrl = 159,
        clipboardctrl = 160,
        smartsnap = 161,
        screcordctrl = 162,
        postctrl = 163,
        IPsec=164,
        offsetting=165,
        #endregion
        /// <summary>
        /// updateClient is 166, the highest value in the enum.
        /// </summary>
        updateClient = 166,
    }
}
