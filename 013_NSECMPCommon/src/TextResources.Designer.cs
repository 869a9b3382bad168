namespace NSEC.MP.Common {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class TextResources {
        /// <summary>
        /// 设置未分组的组id(0表示未分组)
        /// </summary>
        public const string UNGROUPED = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// 权限控制FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF
        /// </summary>
        public const string UNAUTHORIZED = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";

        public const string AUTHID_BRINELOR = "9EE3EB6B-34C8-443C-B2ED-3C01C50E8295";

        public const string AUTHID_MELREZA = "1BBB1E9C-6861-49B6-9906-3D6C8F8FBC0E";

        /// <summary>
        /// 智能快照最新版本
        /// </summary>
        public const int SMARTSNAP_VERSION = 2030;

        /// <summary>
        /// 终端安全遥控版本控制
        /// </summary>
        public const int RTS_VERSION = 2615;

        /// <summary>
        /// 遥控质量调整
        /// </summary>
        public const string RtsQuality = "client_rts_quality";
        /// <summary>
        /// 遥控FPS调整
        /// </summary>
        public const string RtsSpeed = "client_rts_speed";
        /// <summary>
        /// 遥控模式类型
        /// </summary>
        public const string RtsType = "global_rts_adapt";
        /// <summary>
        /// 差分传输
        /// </summary>
        public const string RTsDifferential = "client_differential_transit";
        /// <summary>
        /// 图像Turbo加速
        /// </summary>
        public const string RtsImageTurbo = "global_rts_imageTurbo";
        /// <summary>
        /// 屏幕缓存
        /// </summary>
        public const string RtsImageBuffer = "global_transit_buffer";
        /// <summary>
        /// 遥控窗口灰度
        /// </summary>
        public const string RtsImageGray = "global_rts_gray";

        /// <summary>
        /// console管审计_Udist事件处理策略
        /// </summary>
        public const string UdistPopup = "console_udisk_popup";

        /// <summary>
        /// console管审计_LeakTrack事件处理策略
        /// </summary>
        public const string LeaktrackPopup = "console_leaktrack_popup";

        /// <summary>
        /// console 计算机名称
        /// </summary>
        public const string ConsolComputerName = "console_terminal_name";
        /// <summary>
        /// console管审计_IM事件处理策略
        /// </summary>
        public const string IMPopup = "console_chatswa_popup";

        /// <summary>
        /// console管审计_软件策略事件处理策略
        /// </summary>
        public const string softChangePopup = "console_softca_popup";

        /// <summary>
        /// console管审计_硬件策略事件处理策略
        /// </summary>
        public const string hardChangePopup = "console_hardca_popup";

        /// <summary>
        /// 离线数据库加密密钥
        /// </summary>
        public const string WU_OFFLINE_DB = "YOUR-OFFLINE-DB-KEY";

        /// <summary>
        /// 应用监控的最最多支持的应用设置条数
        /// </summary>
        public const int MonitorLimit = 3000;

        /// <summary>
        /// NAC成员分组安全策略标志，在策略中的分组名称要加上此标志
        /// </summary>
        public const string NacFlg = "NAC_";

        /// <summary>
        /// 会话语言设置中文
        /// </summary>
        public const string Lan_CN = "zh-CN";

        /// <summary>
        /// 会话语言设置英文
        /// </summary>
        public const string Lan_US = "en-US";

        /// <summary>
        /// pc_info -> type = RTS
        /// </summary>
        public const string PcInfo010 = "RTS";

        /// <summary>
        /// 即时消息对话框的头部内容
        /// </summary>
        public const string IMMessageTile = "<html><head><meta charset=\"utf-8\"><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"><meta name=\"viewport\" content=\"width=device-width, initial-scale=1,minimum-scale=1, maximum-scale=1,user-scalable=no\"></head><body overflow=\"hidden\"><style type=\"text/css\">.style1{font-size:13px;font-family: \"Microsoft YaHei\";color: #42b475;margin:2px 0px;}.style2{font-family: \"Microsoft YaHei\";font-size:15px;line-height:1.5em;}.style3{font-size:13px;font-family: \"Microsoft YaHei\";color: #3089fd;padding:2px 0px;}.highlight{background-color: rgb(255, 255, 0);}</style>";

        /// <summary>
        /// 即时消息自己发送的消息样式存根
        /// </summary>
        public const string IMMessageOwn = "<span class=\"style1\">{0} </span><span class=\"style1\">{1}</span><span class=\"style2\"><br />{2}<br /></span>";

        /// <summary>
        /// 即时消息别人发送过来的消息样式存根
        /// </summary>
        public const string IMMessageOther = "<span class=\"style3\">{0} </span><span class=\"style3\">{1}</span><span class=\"style2\"><br />{2}<br /></span>";

        /// <summary>
        /// 即时消息对话框的结束部分
        /// </summary>
        public const string IMMessageTileEnd = "</body></html>";

        /// <summary>
        /// 即时消息的公告信息
        /// </summary>
        public const string IMMessageReport = "<span class=\"style2\"><br />{0}<br /><br /><br /></span>";

        /// <summary>
        /// 即时消息的公告信息
        /// </summary>
        public const string IMMessageReport1 = "<span class=\"style2\">{0}<br /></span>";

        /// <summary>
        /// 即时消息标红
        /// </summary>
        public const string IMMessageHignlight = "<span class=\"highlight\">{0}</span>";

        public static string ThisMonth;

        public static string LastMonth;

        public static string LastYear;

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TextResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NSEC.MP.Common.TextResources", typeof(TextResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   重写当前线程的 CurrentUICulture 属性，
        ///   对使用此强类型资源类的所有资源查找执行重写。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找类似 输入的用户/帐号名中不能包含字符\* : | ? ' "或者空格 的本地化字符串。
        /// </summary>
        public static string aaccountSettingForm001 {
            get {
                return ResourceManager.GetString("aaccountSettingForm001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关于NSecRC 的本地化字符串。
        /// </summary>
        public static string About001 {
            get {
                return ResourceManager.GetString("About001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关于服务器 的本地化字符串。
        /// </summary>
        public static string About002 {
            get {
                return ResourceManager.GetString("About002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 版权信息: 的本地化字符串。
        /// </summary>
        public static string About003 {
            get {
                return ResourceManager.GetString("About003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机名称 的本地化字符串。
        /// </summary>
        public static string About004 {
            get {
                return ResourceManager.GetString("About004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 操作系统 的本地化字符串。
        /// </summary>
        public static string About005 {
            get {
                return ResourceManager.GetString("About005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据库服务器 的本地化字符串。
        /// </summary>
        public static string About006 {
            get {
                return ResourceManager.GetString("About006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据库证书 的本地化字符串。
        /// </summary>
        public static string About007 {
            get {
                return ResourceManager.GetString("About007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 证书名称 的本地化字符串。
        /// </summary>
        public static string About008 {
            get {
                return ResourceManager.GetString("About008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 证书序列号 的本地化字符串。
        /// </summary>
        public static string About009 {
            get {
                return ResourceManager.GetString("About009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 到期权限 的本地化字符串。
        /// </summary>
        public static string About010 {
            get {
                return ResourceManager.GetString("About010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 电话 的本地化字符串。
        /// </summary>
        public static string About011 {
            get {
                return ResourceManager.GetString("About011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 传真 的本地化字符串。
        /// </summary>
        public static string About012 {
            get {
                return ResourceManager.GetString("About012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 客服 的本地化字符串。
        /// </summary>
        public static string About013 {
            get {
                return ResourceManager.GetString("About013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮箱地址 的本地化字符串。
        /// </summary>
        public static string About014 {
            get {
                return ResourceManager.GetString("About014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮箱地址 的本地化字符串。
        /// </summary>
        public static string About015 {
            get {
                return ResourceManager.GetString("About015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务 的本地化字符串。
        /// </summary>
        public static string About016 {
            get {
                return ResourceManager.GetString("About016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 证书 的本地化字符串。
        /// </summary>
        public static string About017 {
            get {
                return ResourceManager.GetString("About017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 访问流量 的本地化字符串。
        /// </summary>
        public static string AccessFlow {
            get {
                return ResourceManager.GetString("AccessFlow", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帐号 的本地化字符串。
        /// </summary>
        public static string Account {
            get {
                return ResourceManager.GetString("Account", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户已经存在 的本地化字符串。
        /// </summary>
        public static string Account002 {
            get {
                return ResourceManager.GetString("Account002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户未注册 的本地化字符串。
        /// </summary>
        public static string Account003 {
            get {
                return ResourceManager.GetString("Account003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录名必须填写 的本地化字符串。
        /// </summary>
        public static string Account004 {
            get {
                return ResourceManager.GetString("Account004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帐号密码与系统密码不一致 的本地化字符串。
        /// </summary>
        public static string Account005 {
            get {
                return ResourceManager.GetString("Account005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帐户秘密不正确，请重新输入 的本地化字符串。
        /// </summary>
        public static string Account006 {
            get {
                return ResourceManager.GetString("Account006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户信息不存在 的本地化字符串。
        /// </summary>
        public static string Account007 {
            get {
                return ResourceManager.GetString("Account007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帐号连接数超过最大带宽数量 的本地化字符串。
        /// </summary>
        public static string Account008 {
            get {
                return ResourceManager.GetString("Account008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帐户被禁用 的本地化字符串。
        /// </summary>
        public static string Account009 {
            get {
                return ResourceManager.GetString("Account009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 旧密码不能为空 的本地化字符串。
        /// </summary>
        public static string AccountPsw001 {
            get {
                return ResourceManager.GetString("AccountPsw001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 旧密码错误 的本地化字符串。
        /// </summary>
        public static string AccountPsw002 {
            get {
                return ResourceManager.GetString("AccountPsw002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 活动 的本地化字符串。
        /// </summary>
        public static string Active001 {
            get {
                return ResourceManager.GetString("Active001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 活动窗口 的本地化字符串。
        /// </summary>
        public static string ActiveWindow001 {
            get {
                return ResourceManager.GetString("ActiveWindow001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 当前窗口 的本地化字符串。
        /// </summary>
        public static string ActiveWindow002 {
            get {
                return ResourceManager.GetString("ActiveWindow002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 活动时间 的本地化字符串。
        /// </summary>
        public static string activityTime {
            get {
                return ResourceManager.GetString("activityTime", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 异常告警事件 的本地化字符串。
        /// </summary>
        public static string Alarm001 {
            get {
                return ResourceManager.GetString("Alarm001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 屏幕录制异常 的本地化字符串。
        /// </summary>
        public static string Alarm002 {
            get {
                return ResourceManager.GetString("Alarm002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件操作异常 的本地化字符串。
        /// </summary>
        public static string Alarm003 {
            get {
                return ResourceManager.GetString("Alarm003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 进程监控 的本地化字符串。
        /// </summary>
        public static string Alarm004 {
            get {
                return ResourceManager.GetString("Alarm004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 杀软监控 的本地化字符串。
        /// </summary>
        public static string Alarm005 {
            get {
                return ResourceManager.GetString("Alarm005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 特权用户监控 的本地化字符串。
        /// </summary>
        public static string Alarm006 {
            get {
                return ResourceManager.GetString("Alarm006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 报警 的本地化字符串。
        /// </summary>
        public static string Alert001 {
            get {
                return ResourceManager.GetString("Alert001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 预警 的本地化字符串。
        /// </summary>
        public static string Alert002 {
            get {
                return ResourceManager.GetString("Alert002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 紧急报警 的本地化字符串。
        /// </summary>
        public static string Alert003 {
            get {
                return ResourceManager.GetString("Alert003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 预警 的本地化字符串。
        /// </summary>
        public static string Alert018 {
            get {
                return ResourceManager.GetString("Alert018", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 预警消息存在 的本地化字符串。
        /// </summary>
        public static string AlertNote001 {
            get {
                return ResourceManager.GetString("AlertNote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 虚拟分组已经存在 的本地化字符串。
        /// </summary>
        public static string AlertNote002 {
            get {
                return ResourceManager.GetString("AlertNote002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 级别信息缺失 的本地化字符串。
        /// </summary>
        public static string AlertNote003 {
            get {
                return ResourceManager.GetString("AlertNote003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统异常 的本地化字符串。
        /// </summary>
        public static string AlertNote004 {
            get {
                return ResourceManager.GetString("AlertNote004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据源异常 的本地化字符串。
        /// </summary>
        public static string AlertNote005 {
            get {
                return ResourceManager.GetString("AlertNote005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 消息发送错误 的本地化字符串。
        /// </summary>
        public static string AlertNote006 {
            get {
                return ResourceManager.GetString("AlertNote006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 权限为空，无法继续 的本地化字符串。
        /// </summary>
        public static string AlertNote007 {
            get {
                return ResourceManager.GetString("AlertNote007", resourceCulture);
            }
        }

        public static string AlertNote008 {
            get {
                return ResourceManager.GetString("AlertNote008", resourceCulture);
            }
        }

        public static string AlertNote009 {
            get {
                return ResourceManager.GetString("AlertNote009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 全部 的本地化字符串。
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 全部用户 的本地化字符串。
        /// </summary>
        public static string AllUserNote {
            get {
                return ResourceManager.GetString("AllUserNote", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 更改策略 的本地化字符串。
        /// </summary>
        public static string alterOne {
            get {
                return ResourceManager.GetString("alterOne", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要修改的策略！ 的本地化字符串。
        /// </summary>
        public static string alterPolicy {
            get {
                return ResourceManager.GetString("alterPolicy", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 应用 的本地化字符串。
        /// </summary>
        public static string App001 {
            get {
                return ResourceManager.GetString("App001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单类型请选择支持的类型内容 的本地化字符串。
        /// </summary>
        public static string AppWhite001 {
            get {
                return ResourceManager.GetString("AppWhite001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单内容非法 的本地化字符串。
        /// </summary>
        public static string AppWhite002 {
            get {
                return ResourceManager.GetString("AppWhite002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单类型内容非法 的本地化字符串。
        /// </summary>
        public static string AppWhite003 {
            get {
                return ResourceManager.GetString("AppWhite003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请输入单个文件文件名/匹配文件的目录检索声明 的本地化字符串。
        /// </summary>
        public static string AppWhite004 {
            get {
                return ResourceManager.GetString("AppWhite004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单类型内容已存在 的本地化字符串。
        /// </summary>
        public static string AppWhite005 {
            get {
                return ResourceManager.GetString("AppWhite005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单禁止输入关键字 的本地化字符串。
        /// </summary>
        public static string AppWhite006 {
            get {
                return ResourceManager.GetString("AppWhite006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单内容不能为空 的本地化字符串。
        /// </summary>
        public static string AppWhite007 {
            get {
                return ResourceManager.GetString("AppWhite007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单内容长度超出设置长度 的本地化字符串。
        /// </summary>
        public static string AppWhite008 {
            get {
                return ResourceManager.GetString("AppWhite008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单目录声明非法 的本地化字符串。
        /// </summary>
        public static string AppWhite009 {
            get {
                return ResourceManager.GetString("AppWhite009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单处理中 的本地化字符串。
        /// </summary>
        public static string AppWhite010 {
            get {
                return ResourceManager.GetString("AppWhite010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单内容不能作为删除条件 的本地化字符串。
        /// </summary>
        public static string AppWhite011 {
            get {
                return ResourceManager.GetString("AppWhite011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 没有配置白名单数据，需要先设置后才能发布 的本地化字符串。
        /// </summary>
        public static string AppWhite012 {
            get {
                return ResourceManager.GetString("AppWhite012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 包含禁止监控的文件或目录 的本地化字符串。
        /// </summary>
        public static string AppWhite013 {
            get {
                return ResourceManager.GetString("AppWhite013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 超过最大数量限制 的本地化字符串。
        /// </summary>
        public static string AppWhite014 {
            get {
                return ResourceManager.GetString("AppWhite014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据已经存在 的本地化字符串。
        /// </summary>
        public static string AppWhite015 {
            get {
                return ResourceManager.GetString("AppWhite015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单 的本地化字符串。
        /// </summary>
        public static string AppWhite1 {
            get {
                return ResourceManager.GetString("AppWhite1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单内容 的本地化字符串。
        /// </summary>
        public static string AppWhiteContent {
            get {
                return ResourceManager.GetString("AppWhiteContent", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单类型 的本地化字符串。
        /// </summary>
        public static string AppWhiteType {
            get {
                return ResourceManager.GetString("AppWhiteType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 开机自启动检测 的本地化字符串。
        /// </summary>
        public static string AutoRun001 {
            get {
                return ResourceManager.GetString("AutoRun001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 高优先级 的本地化字符串。
        /// </summary>
        public static string AutoRun002 {
            get {
                return ResourceManager.GetString("AutoRun002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 备份 的本地化字符串。
        /// </summary>
        public static string Backup001 {
            get {
                return ResourceManager.GetString("Backup001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 备份中 的本地化字符串。
        /// </summary>
        public static string Backup002 {
            get {
                return ResourceManager.GetString("Backup002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 备份成功 的本地化字符串。
        /// </summary>
        public static string Backup003 {
            get {
                return ResourceManager.GetString("Backup003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 备份失败 的本地化字符串。
        /// </summary>
        public static string Backup004 {
            get {
                return ResourceManager.GetString("Backup004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 历史数据备份 的本地化字符串。
        /// </summary>
        public static string Backup005 {
            get {
                return ResourceManager.GetString("Backup005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 离线数据库当前备份文件大于400M，请上传到服务器解密。 的本地化字符串。
        /// </summary>
        public static string BackupFile001 {
            get {
                return ResourceManager.GetString("BackupFile001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已进入解密处理队列。 的本地化字符串。
        /// </summary>
        public static string BackupFile002 {
            get {
                return ResourceManager.GetString("BackupFile002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清时过来继续操作处理。 的本地化字符串。
        /// </summary>
        public static string BackupFile003 {
            get {
                return ResourceManager.GetString("BackupFile003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 备份服务器 的本地化字符串。
        /// </summary>
        public static string Backupserver {
            get {
                return ResourceManager.GetString("Backupserver", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 备份时间 的本地化字符串。
        /// </summary>
        public static string backupTime {
            get {
                return ResourceManager.GetString("backupTime", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 即时通讯屏蔽 的本地化字符串。
        /// </summary>
        public static string ChatBlock001 {
            get {
                return ResourceManager.GetString("ChatBlock001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要屏蔽的即时通讯软件！ 的本地化字符串。
        /// </summary>
        public static string ChatBlock002 {
            get {
                return ResourceManager.GetString("ChatBlock002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 信息发送 的本地化字符串。
        /// </summary>
        public static string ChatBlock003 {
            get {
                return ResourceManager.GetString("ChatBlock003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 剪切板传输 的本地化字符串。
        /// </summary>
        public static string ClipBoard001 {
            get {
                return ResourceManager.GetString("ClipBoard001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关闭策略 的本地化字符串。
        /// </summary>
        public static string closePolicy {
            get {
                return ResourceManager.GetString("closePolicy", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确定 的本地化字符串。
        /// </summary>
        public static string CommonClose001 {
            get {
                return ResourceManager.GetString("CommonClose001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public static string CommonClose002 {
            get {
                return ResourceManager.GetString("CommonClose002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 是 的本地化字符串。
        /// </summary>
        public static string CommonDelete001 {
            get {
                return ResourceManager.GetString("CommonDelete001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 否 的本地化字符串。
        /// </summary>
        public static string CommonDelete002 {
            get {
                return ResourceManager.GetString("CommonDelete002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 新建 的本地化字符串。
        /// </summary>
        public static string CommonNew001 {
            get {
                return ResourceManager.GetString("CommonNew001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打开 的本地化字符串。
        /// </summary>
        public static string CommonOpen001 {
            get {
                return ResourceManager.GetString("CommonOpen001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机/用户 的本地化字符串。
        /// </summary>
        public static string ComputerUser001 {
            get {
                return ResourceManager.GetString("ComputerUser001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择计算机 的本地化字符串。
        /// </summary>
        public static string ComputerUser002 {
            get {
                return ResourceManager.GetString("ComputerUser002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择用户 的本地化字符串。
        /// </summary>
        public static string ComputerUser003 {
            get {
                return ResourceManager.GetString("ComputerUser003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 近日新建 的本地化字符串。
        /// </summary>
        public static string createClient {
            get {
                return ResourceManager.GetString("createClient", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端新建 的本地化字符串。
        /// </summary>
        public static string createClientFail {
            get {
                return ResourceManager.GetString("createClientFail", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 定制任务 的本地化字符串。
        /// </summary>
        public static string Custom001 {
            get {
                return ResourceManager.GetString("Custom001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 定制统计 的本地化字符串。
        /// </summary>
        public static string Custom002 {
            get {
                return ResourceManager.GetString("Custom002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据管理 的本地化字符串。
        /// </summary>
        public static string DataMgr001 {
            get {
                return ResourceManager.GetString("DataMgr001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 正在清除更早的历史数据，数据量较大需耐心等待 的本地化字符串。
        /// </summary>
        public static string DataMgr002 {
            get {
                return ResourceManager.GetString("DataMgr002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清除历史数据 的本地化字符串。
        /// </summary>
        public static string DataMgr003 {
            get {
                return ResourceManager.GetString("DataMgr003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据量较大[{0}条/时长近30秒]需耐心等待，处理完之前请勿退出！{运行非正常退出会导致数据清理问题}&lt;br/&gt;是否确定开始清除{1}天前数据？ 的本地化字符串。
        /// </summary>
        public static string DataMgr004 {
            get {
                return ResourceManager.GetString("DataMgr004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清除{0}天前数据处理完成，共处理记录数量{1}条 的本地化字符串。
        /// </summary>
        public static string DataMgr005 {
            get {
                return ResourceManager.GetString("DataMgr005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 处理执行异常：网络在忙处理中请重试，数据管理日志中可能存在错误。 的本地化字符串。
        /// </summary>
        public static string DataMgr006 {
            get {
                return ResourceManager.GetString("DataMgr006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 天 的本地化字符串。
        /// </summary>
        public static string day {
            get {
                return ResourceManager.GetString("day", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除 的本地化字符串。
        /// </summary>
        public static string Del {
            get {
                return ResourceManager.GetString("Del", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除策略 的本地化字符串。
        /// </summary>
        public static string DelPolicy {
            get {
                return ResourceManager.GetString("DelPolicy", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请先对要删除的策略进行人员清除！ 的本地化字符串。
        /// </summary>
        public static string DelUserPolicy {
            get {
                return ResourceManager.GetString("DelUserPolicy", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 收藏夹仅支持保存累计10条记录！ 的本地化字符串。
        /// </summary>
        public static string delweb {
            get {
                return ResourceManager.GetString("delweb", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 部署 的本地化字符串。
        /// </summary>
        public static string Deploy001 {
            get {
                return ResourceManager.GetString("Deploy001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 禁用 的本地化字符串。
        /// </summary>
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 磁盘信息 的本地化字符串。
        /// </summary>
        public static string DiskInfo001 {
            get {
                return ResourceManager.GetString("DiskInfo001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请保存读取到的资产信息。 的本地化字符串。
        /// </summary>
        public static string DiskInfo002 {
            get {
                return ResourceManager.GetString("DiskInfo002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 部署 的本地化字符串。
        /// </summary>
        public static string Distribution001 {
            get {
                return ResourceManager.GetString("Distribution001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择需要部署策略的计算机或用户组。 的本地化字符串。
        /// </summary>
        public static string Distribution002 {
            get {
                return ResourceManager.GetString("Distribution002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择关联的终端安全策略。 的本地化字符串。
        /// </summary>
        public static string Distribution003 {
            get {
                return ResourceManager.GetString("Distribution003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择需要部署或发布消息的计算机或用户组 的本地化字符串。
        /// </summary>
        public static string Distribution004 {
            get {
                return ResourceManager.GetString("Distribution004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 类型 的本地化字符串。
        /// </summary>
        public static string Distribution005 {
            get {
                return ResourceManager.GetString("Distribution005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 至少选一项。 的本地化字符串。
        /// </summary>
        public static string Distribution006 {
            get {
                return ResourceManager.GetString("Distribution006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Microsoft Word 配置策略 的本地化字符串。
        /// </summary>
        public static string DLPItem001 {
            get {
                return ResourceManager.GetString("DLPItem001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Microsoft Excel 配置策略 的本地化字符串。
        /// </summary>
        public static string DLPItem002 {
            get {
                return ResourceManager.GetString("DLPItem002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Microsoft Powerpoint 配置策略 的本地化字符串。
        /// </summary>
        public static string DLPItem003 {
            get {
                return ResourceManager.GetString("DLPItem003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Microsoft Outlook 配置策略 的本地化字符串。
        /// </summary>
        public static string DLPItem004 {
            get {
                return ResourceManager.GetString("DLPItem004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 WPS 配置策略 的本地化字符串。
        /// </summary>
        public static string DLPItem005 {
            get {
                return ResourceManager.GetString("DLPItem005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录名缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule001 {
            get {
                return ResourceManager.GetString("DlpRule001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 密码缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule002 {
            get {
                return ResourceManager.GetString("DlpRule002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未填写服务名 的本地化字符串。
        /// </summary>
        public static string DlpRule003 {
            get {
                return ResourceManager.GetString("DlpRule003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未填写服务IP 的本地化字符串。
        /// </summary>
        public static string DlpRule004 {
            get {
                return ResourceManager.GetString("DlpRule004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 并发设置的数值不能小于最小数值 的本地化字符串。
        /// </summary>
        public static string DlpRule008 {
            get {
                return ResourceManager.GetString("DlpRule008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 并发设置的数值不能大于最大数值 的本地化字符串。
        /// </summary>
        public static string DlpRule009 {
            get {
                return ResourceManager.GetString("DlpRule009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 复制功能检测点不能全为空 的本地化字符串。
        /// </summary>
        public static string DlpRule010 {
            get {
                return ResourceManager.GetString("DlpRule010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印次数限定：打印功能监控检测次数：大于0 的本地化字符串。
        /// </summary>
        public static string DlpRule011 {
            get {
                return ResourceManager.GetString("DlpRule011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印次数限定：打印限次数量：大于或等于0 的本地化字符串。
        /// </summary>
        public static string DlpRule012 {
            get {
                return ResourceManager.GetString("DlpRule012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印页数限定：打印功能监控检测总页数：大于0 的本地化字符串。
        /// </summary>
        public static string DlpRule013_1 {
            get {
                return ResourceManager.GetString("DlpRule013_1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印页数限定：打印页数限制数：大于或等于0 的本地化字符串。
        /// </summary>
        public static string DlpRule013_2 {
            get {
                return ResourceManager.GetString("DlpRule013_2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 发送阈值缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule014 {
            get {
                return ResourceManager.GetString("DlpRule014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件大小阈值设置存在异常，数字类型要求在1-1024之间且不能为空。 的本地化字符串。
        /// </summary>
        public static string DlpRule015 {
            get {
                return ResourceManager.GetString("DlpRule015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件大小功能检测点需要使用“并” 的本地化字符串。
        /// </summary>
        public static string DlpRule016 {
            get {
                return ResourceManager.GetString("DlpRule016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件大小控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule017 {
            get {
                return ResourceManager.GetString("DlpRule017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件类型设置存在缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule018 {
            get {
                return ResourceManager.GetString("DlpRule018", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 没有设置文件类型的指向范围 的本地化字符串。
        /// </summary>
        public static string DlpRule019 {
            get {
                return ResourceManager.GetString("DlpRule019", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件类型控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule020 {
            get {
                return ResourceManager.GetString("DlpRule020", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件类型中涉及的监控类型缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule021 {
            get {
                return ResourceManager.GetString("DlpRule021", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 检查DLP软件发送策略中的DLPSender.exe中的监控类型填写，监控类型支持1至7 的本地化字符串。
        /// </summary>
        public static string DlpRule022 {
            get {
                return ResourceManager.GetString("DlpRule022", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关键词首次检测功能点未选中 的本地化字符串。
        /// </summary>
        public static string DlpRule023 {
            get {
                return ResourceManager.GetString("DlpRule023", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关键词二次检测功能点未选中 的本地化字符串。
        /// </summary>
        public static string DlpRule024 {
            get {
                return ResourceManager.GetString("DlpRule024", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关键词控制预设状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule025 {
            get {
                return ResourceManager.GetString("DlpRule025", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关键词名和包含内容都为空 的本地化字符串。
        /// </summary>
        public static string DlpRule026 {
            get {
                return ResourceManager.GetString("DlpRule026", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件名控制预设状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule027 {
            get {
                return ResourceManager.GetString("DlpRule027", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件名内容设置有缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule028 {
            get {
                return ResourceManager.GetString("DlpRule028", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 次数阈值设置有缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule029 {
            get {
                return ResourceManager.GetString("DlpRule029", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 次数上限应大于最小值 的本地化字符串。
        /// </summary>
        public static string DlpRule030 {
            get {
                return ResourceManager.GetString("DlpRule030", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 次数阈值控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule031 {
            get {
                return ResourceManager.GetString("DlpRule031", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件打开未被选中 的本地化字符串。
        /// </summary>
        public static string DlpRule033 {
            get {
                return ResourceManager.GetString("DlpRule033", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件新建未被选中 的本地化字符串。
        /// </summary>
        public static string DlpRule034 {
            get {
                return ResourceManager.GetString("DlpRule034", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件阅读未被选中 的本地化字符串。
        /// </summary>
        public static string DlpRule037 {
            get {
                return ResourceManager.GetString("DlpRule037", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件修改未被选中 的本地化字符串。
        /// </summary>
        public static string DlpRule038 {
            get {
                return ResourceManager.GetString("DlpRule038", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件链接设置存在缺失 的本地化字符串。
        /// </summary>
        public static string DlpRule039 {
            get {
                return ResourceManager.GetString("DlpRule039", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 没有设置文件链接的指向范围 的本地化字符串。
        /// </summary>
        public static string DlpRule040 {
            get {
                return ResourceManager.GetString("DlpRule040", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件链接控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule041 {
            get {
                return ResourceManager.GetString("DlpRule041", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 内容涉密控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule042 {
            get {
                return ResourceManager.GetString("DlpRule042", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 非密转秘控制预设状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule043 {
            get {
                return ResourceManager.GetString("DlpRule043", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 秘密转绝密，或机密转绝密控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule044 {
            get {
                return ResourceManager.GetString("DlpRule044", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件密级控制状态需要打开 的本地化字符串。
        /// </summary>
        public static string DlpRule045 {
            get {
                return ResourceManager.GetString("DlpRule045", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件密级配置存在问题，当前涉密文档处理因子为绝密因子，而涉密允许改进阈值68或80的比例系数与其冲突。请重新设置涉密允许改进阈值在1-24之间。 的本地化字符串。
        /// </summary>
        public static string DlpRule046 {
            get {
                return ResourceManager.GetString("DlpRule046", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 非法域名拦截 的本地化字符串。
        /// </summary>
        public static string DomainRank001 {
            get {
                return ResourceManager.GetString("DomainRank001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 下载并打开 的本地化字符串。
        /// </summary>
        public static string DownAndOpen {
            get {
                return ResourceManager.GetString("DownAndOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 更新进度为 {0}% 的本地化字符串。
        /// </summary>
        public static string DownLoad001 {
            get {
                return ResourceManager.GetString("DownLoad001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已下载完整，开始安装。 的本地化字符串。
        /// </summary>
        public static string DownLoadSuccess {
            get {
                return ResourceManager.GetString("DownLoadSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 序列号信息中包含非法字符 的本地化字符串。
        /// </summary>
        public static string EDatabase001_Error {
            get {
                return ResourceManager.GetString("EDatabase001_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 连接字符这不能为空 的本地化字符串。
        /// </summary>
        public static string EDatabase002_Error {
            get {
                return ResourceManager.GetString("EDatabase002_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 连接超时设置异常 的本地化字符串。
        /// </summary>
        public static string EDatabase003_Error {
            get {
                return ResourceManager.GetString("EDatabase003_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查询超时设置异常 的本地化字符串。
        /// </summary>
        public static string EDatabase004_Error {
            get {
                return ResourceManager.GetString("EDatabase004_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 将本地数据导入服务器时出错，请根据提示修正数据 的本地化字符串。
        /// </summary>
        public static string EDatabase005_Error {
            get {
                return ResourceManager.GetString("EDatabase005_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 外机访问关联的计算机列表需要存在&lt;br&gt;请打开[大屏页面] 的本地化字符串。
        /// </summary>
        public static string EDatabase006_Error {
            get {
                return ResourceManager.GetString("EDatabase006_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未配置连接计算机，或尚未连接任何计算机 的本地化字符串。
        /// </summary>
        public static string EDatabase007_Error {
            get {
                return ResourceManager.GetString("EDatabase007_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据查询失败[{0}]，可能系数据传输超时或服务器异常 的本地化字符串。
        /// </summary>
        public static string EDatabase008_Error {
            get {
                return ResourceManager.GetString("EDatabase008_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取用户对象指定的属性异常[{0}]，该异常不影响上报数据获取，但可能部属分组、策略发送不正确 的本地化字符串。
        /// </summary>
        public static string EDatabase009_Error {
            get {
                return ResourceManager.GetString("EDatabase009_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 该处分组的计算机台数已超出配置值设置不能超过{1}台且所有分组上限台数总合不超过{2}台 的本地化字符串。
        /// </summary>
        public static string EDatabase010_Info {
            get {
                return ResourceManager.GetString("EDatabase010_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 空的licensedata 的本地化字符串。
        /// </summary>
        public static string EDatabase011_Error {
            get {
                return ResourceManager.GetString("EDatabase011_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在{0}天内激活本授权文件 的本地化字符串。
        /// </summary>
        public static string EDatabase012_Info {
            get {
                return ResourceManager.GetString("EDatabase012_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 {0}年期限内升级授权文件 的本地化字符串。
        /// </summary>
        public static string EDatabase013_Info {
            get {
                return ResourceManager.GetString("EDatabase013_Info", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 启用 的本地化字符串。
        /// </summary>
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 错误信息 的本地化字符串。
        /// </summary>
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 工作日 的本地化字符串。
        /// </summary>
        public static string EWORK001 {
            get {
                return ResourceManager.GetString("EWORK001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 休息日 的本地化字符串。
        /// </summary>
        public static string EWORK002 {
            get {
                return ResourceManager.GetString("EWORK002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 应用程序空闲 的本地化字符串。
        /// </summary>
        public static string EWORKidle {
            get {
                return ResourceManager.GetString("EWORKidle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 立即更新统计，时间较长请耐心等待！ 的本地化字符串。
        /// </summary>
        public static string EWORKNote001 {
            get {
                return ResourceManager.GetString("EWORKNote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 生产类应用程序 的本地化字符串。
        /// </summary>
        public static string EWORKproductive {
            get {
                return ResourceManager.GetString("EWORKproductive", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 中间类应用程序 的本地化字符串。
        /// </summary>
        public static string EWORKundefined {
            get {
                return ResourceManager.GetString("EWORKundefined", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 非生产类应用程序 的本地化字符串。
        /// </summary>
        public static string EWORKunproductive {
            get {
                return ResourceManager.GetString("EWORKunproductive", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出EXCEL文件成功 的本地化字符串。
        /// </summary>
        public static string Excel001 {
            get {
                return ResourceManager.GetString("Excel001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 异常进程 的本地化字符串。
        /// </summary>
        public static string ExceptionProcess001 {
            get {
                return ResourceManager.GetString("ExceptionProcess001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 代码变化 页面异常 页面未发现,未知模块,无法显示 的本地化字符串。
        /// </summary>
        public static string ExceptionProcess002 {
            get {
                return ResourceManager.GetString("ExceptionProcess002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件走向 页面异常 页面未发现,未知模块,无法显示 的本地化字符串。
        /// </summary>
        public static string ExceptionProcess003 {
            get {
                return ResourceManager.GetString("ExceptionProcess003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 其它信息 页面异常 页面未发现,未知模块,无法显示 的本地化字符串。
        /// </summary>
        public static string ExceptionProcess004 {
            get {
                return ResourceManager.GetString("ExceptionProcess004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出 的本地化字符串。
        /// </summary>
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出文件 的本地化字符串。
        /// </summary>
        public static string Export001 {
            get {
                return ResourceManager.GetString("Export001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出Excel文件中... 的本地化字符串。
        /// </summary>
        public static string Export002 {
            get {
                return ResourceManager.GetString("Export002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出失败! 的本地化字符串。
        /// </summary>
        public static string Export003 {
            get {
                return ResourceManager.GetString("Export003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件另存为 的本地化字符串。
        /// </summary>
        public static string Export004 {
            get {
                return ResourceManager.GetString("Export004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出成功 的本地化字符串。
        /// </summary>
        public static string Export005 {
            get {
                return ResourceManager.GetString("Export005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出到EXCEL 的本地化字符串。
        /// </summary>
        public static string exportToExcel {
            get {
                return ResourceManager.GetString("exportToExcel", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出明细 的本地化字符串。
        /// </summary>
        public static string ExportUser {
            get {
                return ResourceManager.GetString("ExportUser", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 部门 的本地化字符串。
        /// </summary>
        public static string File001 {
            get {
                return ResourceManager.GetString("File001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已存在该部门 的本地化字符串。
        /// </summary>
        public static string File002 {
            get {
                return ResourceManager.GetString("File002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择该部门的上级部门 的本地化字符串。
        /// </summary>
        public static string File003 {
            get {
                return ResourceManager.GetString("File003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 有效期 的本地化字符串。
        /// </summary>
        public static string FileEffective {
            get {
                return ResourceManager.GetString("FileEffective", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 访问类 的本地化字符串。
        /// </summary>
        public static string FileOper001 {
            get {
                return ResourceManager.GetString("FileOper001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 变更类 的本地化字符串。
        /// </summary>
        public static string FileOper002 {
            get {
                return ResourceManager.GetString("FileOper002", resourceCulture);
            }
        }

        public static string FileOper003 {
            get {
                return ResourceManager.GetString("FileOper003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 策略文件中，字符 [{0}] 不是Ascii码，无法读取Gpolicy文件！ 的本地化字符串。
        /// </summary>
        public static string Gpolicy001 {
            get {
                return ResourceManager.GetString("Gpolicy001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分组缓存策略文件异常，可能会影响分组成员及终端计算机获取策略！ 的本地化字符串。
        /// </summary>
        public static string Gpolicy002 {
            get {
                return ResourceManager.GetString("Gpolicy002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 我的分组 的本地化字符串。
        /// </summary>
        public static string Group001 {
            get {
                return ResourceManager.GetString("Group001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未分组 的本地化字符串。
        /// </summary>
        public static string Group002 {
            get {
                return ResourceManager.GetString("Group002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 自定义分组 的本地化字符串。
        /// </summary>
        public static string Group003 {
            get {
                return ResourceManager.GetString("Group003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 硬件信息 的本地化字符串。
        /// </summary>
        public static string HardWare001 {
            get {
                return ResourceManager.GetString("HardWare001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 软件信息 的本地化字符串。
        /// </summary>
        public static string HardWare002 {
            get {
                return ResourceManager.GetString("HardWare002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分组中没有成员 的本地化字符串。
        /// </summary>
        public static string HasNoUser {
            get {
                return ResourceManager.GetString("HasNoUser", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 高 的本地化字符串。
        /// </summary>
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 高风险 的本地化字符串。
        /// </summary>
        public static string HighRisk {
            get {
                return ResourceManager.GetString("HighRisk", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 小时 的本地化字符串。
        /// </summary>
        public static string hour {
            get {
                return ResourceManager.GetString("hour", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要更改的组织信息！ 的本地化字符串。
        /// </summary>
        public static string IDivInfoSetting001 {
            get {
                return ResourceManager.GetString("IDivInfoSetting001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 空闲时间 的本地化字符串。
        /// </summary>
        public static string idleTime {
            get {
                return ResourceManager.GetString("idleTime", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 返回 的本地化字符串。
        /// </summary>
        public static string ImcontentView001 {
            get {
                return ResourceManager.GetString("ImcontentView001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 返回即时通讯 的本地化字符串。
        /// </summary>
        public static string ImcontentView002 {
            get {
                return ResourceManager.GetString("ImcontentView002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出会话内容 的本地化字符串。
        /// </summary>
        public static string ImcontentView003 {
            get {
                return ResourceManager.GetString("ImcontentView003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出内容 的本地化字符串。
        /// </summary>
        public static string ImcontentView004 {
            get {
                return ResourceManager.GetString("ImcontentView004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查看应用 的本地化字符串。
        /// </summary>
        public static string ImcontentView005 {
            get {
                return ResourceManager.GetString("ImcontentView005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 应用名 的本地化字符串。
        /// </summary>
        public static string ImcontentView006 {
            get {
                return ResourceManager.GetString("ImcontentView006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会话大小 的本地化字符串。
        /// </summary>
        public static string ImcontentView007 {
            get {
                return ResourceManager.GetString("ImcontentView007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会话大小 的本地化字符串。
        /// </summary>
        public static string ImcontentView008 {
            get {
                return ResourceManager.GetString("ImcontentView008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查询条件太少可能出现异常，请检查查询条件的设置。 的本地化字符串。
        /// </summary>
        public static string ImcontentView009 {
            get {
                return ResourceManager.GetString("ImcontentView009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出中 的本地化字符串。
        /// </summary>
        public static string ImcontentView010 {
            get {
                return ResourceManager.GetString("ImcontentView010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出成功 的本地化字符串。
        /// </summary>
        public static string ImcontentView011 {
            get {
                return ResourceManager.GetString("ImcontentView011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出成功！ 的本地化字符串。
        /// </summary>
        public static string ImcontentView012 {
            get {
                return ResourceManager.GetString("ImcontentView012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出完毕！ 的本地化字符串。
        /// </summary>
        public static string ImcontentView013 {
            get {
                return ResourceManager.GetString("ImcontentView013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出会话 的本地化字符串。
        /// </summary>
        public static string ImcontentView014 {
            get {
                return ResourceManager.GetString("ImcontentView014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出会话记录 的本地化字符串。
        /// </summary>
        public static string ImcontentView015 {
            get {
                return ResourceManager.GetString("ImcontentView015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择“实时会话记录”策略！ 的本地化字符串。
        /// </summary>
        public static string ImcontentView016 {
            get {
                return ResourceManager.GetString("ImcontentView016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 原文件已被删除，无法查看原文件！ 的本地化字符串。
        /// </summary>
        public static string ImcontentView017 {
            get {
                return ResourceManager.GetString("ImcontentView017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件类型 的本地化字符串。
        /// </summary>
        public static string IMMessage003 {
            get {
                return ResourceManager.GetString("IMMessage003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 即时消息 的本地化字符串。
        /// </summary>
        public static string IMMon001 {
            get {
                return ResourceManager.GetString("IMMon001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 免租金、免安装、即时上传发到服务器，无容量限制！&lt;br /&gt;提速功能、下载软件包的自动断点续传，支持报文加密，确信安全 的本地化字符串。
        /// </summary>
        public static string IMMon002 {
            get {
                return ResourceManager.GetString("IMMon002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 即时消息屏蔽 的本地化字符串。
        /// </summary>
        public static string IMMon011 {
            get {
                return ResourceManager.GetString("IMMon011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要查看的记录！ 的本地化字符串。
        /// </summary>
        public static string IMMsg004 {
            get {
                return ResourceManager.GetString("IMMsg004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 处理中 的本地化字符串。
        /// </summary>
        public static string IMMsg005 {
            get {
                return ResourceManager.GetString("IMMsg005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 收藏词条 的本地化字符串。
        /// </summary>
        public static string IMMsg006 {
            get {
                return ResourceManager.GetString("IMMsg006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 谨慎使用 的本地化字符串。
        /// </summary>
        public static string IMMsg007 {
            get {
                return ResourceManager.GetString("IMMsg007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关联详情信息请注意打开当前计算机终端安全策略[动态安全策略] 的本地化字符串。
        /// </summary>
        public static string IMMsg008 {
            get {
                return ResourceManager.GetString("IMMsg008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 公告消息统计 的本地化字符串。
        /// </summary>
        public static string IMMsg009 {
            get {
                return ResourceManager.GetString("IMMsg009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 点击中 的本地化字符串。
        /// </summary>
        public static string IMMsg010 {
            get {
                return ResourceManager.GetString("IMMsg010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮件告警 的本地化字符串。
        /// </summary>
        public static string IMMsg011 {
            get {
                return ResourceManager.GetString("IMMsg011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 审计日志 的本地化字符串。
        /// </summary>
        public static string IMMsg012 {
            get {
                return ResourceManager.GetString("IMMsg012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 是否为黑名单 的本地化字符串。
        /// </summary>
        public static string Immsg013 {
            get {
                return ResourceManager.GetString("Immsg013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 录屏过滤 的本地化字符串。
        /// </summary>
        public static string Immsg014 {
            get {
                return ResourceManager.GetString("Immsg014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 导出记录最大限制{0}条，会话记录选择条数已超限 的本地化字符串。
        /// </summary>
        public static string ImRecord001 {
            get {
                return ResourceManager.GetString("ImRecord001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择会话策略 的本地化字符串。
        /// </summary>
        public static string ImRecord002 {
            get {
                return ResourceManager.GetString("ImRecord002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 链接进程 的本地化字符串。
        /// </summary>
        public static string ImReport001 {
            get {
                return ResourceManager.GetString("ImReport001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 链接字符串 的本地化字符串。
        /// </summary>
        public static string ImReport002 {
            get {
                return ResourceManager.GetString("ImReport002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会话内容检索 的本地化字符串。
        /// </summary>
        public static string ImSearch001 {
            get {
                return ResourceManager.GetString("ImSearch001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 监控到 的本地化字符串。
        /// </summary>
        public static string ImSearch002 {
            get {
                return ResourceManager.GetString("ImSearch002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 条聊天记录 的本地化字符串。
        /// </summary>
        public static string ImSearch003 {
            get {
                return ResourceManager.GetString("ImSearch003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已选中 的本地化字符串。
        /// </summary>
        public static string ImSearch004 {
            get {
                return ResourceManager.GetString("ImSearch004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 总共选中 的本地化字符串。
        /// </summary>
        public static string ImSearch005 {
            get {
                return ResourceManager.GetString("ImSearch005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似   共 的本地化字符串。
        /// </summary>
        public static string ImSearch006 {
            get {
                return ResourceManager.GetString("ImSearch006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 时间 的本地化字符串。
        /// </summary>
        public static string imTime {
            get {
                return ResourceManager.GetString("imTime", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打开记录 的本地化字符串。
        /// </summary>
        public static string ImViewer001 {
            get {
                return ResourceManager.GetString("ImViewer001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打开文件名称 的本地化字符串。
        /// </summary>
        public static string ImViewer002 {
            get {
                return ResourceManager.GetString("ImViewer002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打开目录 的本地化字符串。
        /// </summary>
        public static string ImViewer003 {
            get {
                return ResourceManager.GetString("ImViewer003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 进度 的本地化字符串。
        /// </summary>
        public static string INSecMgr001 {
            get {
                return ResourceManager.GetString("INSecMgr001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 官网 的本地化字符串。
        /// </summary>
        public static string INSecMgr002 {
            get {
                return ResourceManager.GetString("INSecMgr002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 超级管理员 的本地化字符串。
        /// </summary>
        public static string INSecMgr003 {
            get {
                return ResourceManager.GetString("INSecMgr003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 可否修改自己的密码 的本地化字符串。
        /// </summary>
        public static string INSecMgr004 {
            get {
                return ResourceManager.GetString("INSecMgr004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 自己的账户状态 的本地化字符串。
        /// </summary>
        public static string INSecMgr005 {
            get {
                return ResourceManager.GetString("INSecMgr005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择一个登录账户 的本地化字符串。
        /// </summary>
        public static string INSecMgr006 {
            get {
                return ResourceManager.GetString("INSecMgr006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 定制报告用户登录帐号 的本地化字符串。
        /// </summary>
        public static string INSecMgr007 {
            get {
                return ResourceManager.GetString("INSecMgr007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 该账号属于定制帐号,是禁止登录控制台首页的,请选择其它帐号登录 的本地化字符串。
        /// </summary>
        public static string INSecMgr008 {
            get {
                return ResourceManager.GetString("INSecMgr008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加载工作地图失败 的本地化字符串。
        /// </summary>
        public static string INSecMgr009 {
            get {
                return ResourceManager.GetString("INSecMgr009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 完 的本地化字符串。
        /// </summary>
        public static string INSecMgr010 {
            get {
                return ResourceManager.GetString("INSecMgr010", resourceCulture);
            }
        }

        public static string INSecMgr011 {
            get {
                return ResourceManager.GetString("INSecMgr011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NSec安全管控平台 的本地化字符串。
        /// </summary>
        public static string INSecMgrName {
            get {
                return ResourceManager.GetString("INSecMgrName", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统日志 的本地化字符串。
        /// </summary>
        public static string InternalLog {
            get {
                return ResourceManager.GetString("InternalLog", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 原密码不正确 的本地化字符串。
        /// </summary>
        public static string InternalLog001 {
            get {
                return ResourceManager.GetString("InternalLog001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 名称不能为空，请重新输入 的本地化字符串。
        /// </summary>
        public static string InternalLog002 {
            get {
                return ResourceManager.GetString("InternalLog002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统加密函数异常! 的本地化字符串。
        /// </summary>
        public static string InternalLog003 {
            get {
                return ResourceManager.GetString("InternalLog003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录信息不能为空，请重新输入 的本地化字符串。
        /// </summary>
        public static string InternalLog004 {
            get {
                return ResourceManager.GetString("InternalLog004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录名称存在，请重新输入 的本地化字符串。
        /// </summary>
        public static string InternalLog005 {
            get {
                return ResourceManager.GetString("InternalLog005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络安全 的本地化字符串。
        /// </summary>
        public static string IPSec001 {
            get {
                return ResourceManager.GetString("IPSec001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 软件禁用 的本地化字符串。
        /// </summary>
        public static string ISoftBan001 {
            get {
                return ResourceManager.GetString("ISoftBan001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 仅弹框提示 的本地化字符串。
        /// </summary>
        public static string ISoftBan002 {
            get {
                return ResourceManager.GetString("ISoftBan002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要禁止的软件 的本地化字符串。
        /// </summary>
        public static string ISoftBan003 {
            get {
                return ResourceManager.GetString("ISoftBan003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 解除禁用 的本地化字符串。
        /// </summary>
        public static string ISoftBan004 {
            get {
                return ResourceManager.GetString("ISoftBan004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要解除禁用的软件 的本地化字符串。
        /// </summary>
        public static string ISoftBan005 {
            get {
                return ResourceManager.GetString("ISoftBan005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 软件白名单 的本地化字符串。
        /// </summary>
        public static string ISoftBan006 {
            get {
                return ResourceManager.GetString("ISoftBan006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确认 要移除选中的(可以按住Ctrl或Shift键多选)白名单配置吗 的本地化字符串。
        /// </summary>
        public static string ISoftBan007 {
            get {
                return ResourceManager.GetString("ISoftBan007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要删除的白名单，可按住Ctrl或Shift键多选 的本地化字符串。
        /// </summary>
        public static string ISoftBan008 {
            get {
                return ResourceManager.GetString("ISoftBan008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 进行详情查看 的本地化字符串。
        /// </summary>
        public static string ISoftBan009 {
            get {
                return ResourceManager.GetString("ISoftBan009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 进行白名单配置 的本地化字符串。
        /// </summary>
        public static string ISoftBan010 {
            get {
                return ResourceManager.GetString("ISoftBan010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 禁用类型请选择 的本地化字符串。
        /// </summary>
        public static string ISoftBan011 {
            get {
                return ResourceManager.GetString("ISoftBan011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 策略名称已经存在，请修改 的本地化字符串。
        /// </summary>
        public static string ITactics002 {
            get {
                return ResourceManager.GetString("ITactics002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 &lt;br /&gt;&lt;font color=&quot;red&quot;&gt;策略只有字母、数字、中文、减号和下划线组成，且字符数不超过&lt;/font&gt; 的本地化字符串。
        /// </summary>
        public static string ITactics003 {
            get {
                return ResourceManager.GetString("ITactics003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户名称存在，请重新输入 的本地化字符串。
        /// </summary>
        public static string IUserInfoSetting001 {
            get {
                return ResourceManager.GetString("IUserInfoSetting001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 工号存在，请重新输入 的本地化字符串。
        /// </summary>
        public static string IUserInfoSetting002 {
            get {
                return ResourceManager.GetString("IUserInfoSetting002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机名称存在，请重新输入 的本地化字符串。
        /// </summary>
        public static string IUserInfoSetting003 {
            get {
                return ResourceManager.GetString("IUserInfoSetting003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 互联网访问控制 的本地化字符串。
        /// </summary>
        public static string IWebBan001 {
            get {
                return ResourceManager.GetString("IWebBan001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选中的互联网数据将被清除，请确认是否确认删除？ 的本地化字符串。
        /// </summary>
        public static string IWebBan002 {
            get {
                return ResourceManager.GetString("IWebBan002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网址已经保存 的本地化字符串。
        /// </summary>
        public static string IWebBan003 {
            get {
                return ResourceManager.GetString("IWebBan003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网址已在收藏中，不能重复收藏！ 的本地化字符串。
        /// </summary>
        public static string IWebBan004 {
            get {
                return ResourceManager.GetString("IWebBan004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确认 的本地化字符串。
        /// </summary>
        public static string IWebBan005 {
            get {
                return ResourceManager.GetString("IWebBan005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public static string IWebBan006 {
            get {
                return ResourceManager.GetString("IWebBan006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除选中记录 的本地化字符串。
        /// </summary>
        public static string IWebBan007 {
            get {
                return ResourceManager.GetString("IWebBan007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择至少一条记录 的本地化字符串。
        /// </summary>
        public static string IWebBan008 {
            get {
                return ResourceManager.GetString("IWebBan008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网址库保存 的本地化字符串。
        /// </summary>
        public static string IWebsiteLibAdd001 {
            get {
                return ResourceManager.GetString("IWebsiteLibAdd001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请输入非空网址 的本地化字符串。
        /// </summary>
        public static string IWebsiteLibAdd002 {
            get {
                return ResourceManager.GetString("IWebsiteLibAdd002", resourceCulture);
            }
        }

        /// <summary>
        ///  查找类似  仅保存黑名单收藏！ 的本地化字符串。
        /// </summary>
        public static string IWebsiteLibAdd003 {
            get {
                return ResourceManager.GetString("IWebsiteLibAdd003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 过滤关键词变更后原客户端信息将删除，请重新分发策略，请确认变更是否合理？&lt;br /&gt;&lt;br /&gt;Ok:确认修改&lt;br /&gt;Cancel:取消修改&lt;br /&gt;Yes:导出备份旧sql语句 的本地化字符串。
        /// </summary>
        public static string Keyword001 {
            get {
                return ResourceManager.GetString("Keyword001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 过滤关键词保存 的本地化字符串。
        /// </summary>
        public static string Keyword002 {
            get {
                return ResourceManager.GetString("Keyword002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 敏感操作管理 的本地化字符串。
        /// </summary>
        public static string LeakTrack001 {
            get {
                return ResourceManager.GetString("LeakTrack001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择操作 的本地化字符串。
        /// </summary>
        public static string LeakTrack002 {
            get {
                return ResourceManager.GetString("LeakTrack002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要监测的端口！ 的本地化字符串。
        /// </summary>
        public static string LeakTrack003 {
            get {
                return ResourceManager.GetString("LeakTrack003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无操作时间 的本地化字符串。
        /// </summary>
        public static string LockScreen001 {
            get {
                return ResourceManager.GetString("LockScreen001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无操作时间必须大于0 的本地化字符串。
        /// </summary>
        public static string LockScreen002 {
            get {
                return ResourceManager.GetString("LockScreen002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无操作时间必须1-120分钟 的本地化字符串。
        /// </summary>
        public static string LockScreen003 {
            get {
                return ResourceManager.GetString("LockScreen003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无操作时间必须是数字 的本地化字符串。
        /// </summary>
        public static string LockScreen004 {
            get {
                return ResourceManager.GetString("LockScreen004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请输入操作人员信息： 的本地化字符串。
        /// </summary>
        public static string Login001 {
            get {
                return ResourceManager.GetString("Login001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 操作人 的本地化字符串。
        /// </summary>
        public static string Login002 {
            get {
                return ResourceManager.GetString("Login002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 认证码 的本地化字符串。
        /// </summary>
        public static string Login003 {
            get {
                return ResourceManager.GetString("Login003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确定 的本地化字符串。
        /// </summary>
        public static string Login004 {
            get {
                return ResourceManager.GetString("Login004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public static string Login005 {
            get {
                return ResourceManager.GetString("Login005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 操作人信息验证 的本地化字符串。
        /// </summary>
        public static string Login006 {
            get {
                return ResourceManager.GetString("Login006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务名称 的本地化字符串。
        /// </summary>
        public static string Login007 {
            get {
                return ResourceManager.GetString("Login007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 该用户不存在 的本地化字符串。
        /// </summary>
        public static string LogonNote001 {
            get {
                return ResourceManager.GetString("LogonNote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 该用户密码必须修改。 的本地化字符串。
        /// </summary>
        public static string LogonNote002 {
            get {
                return ResourceManager.GetString("LogonNote002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 低 的本地化字符串。
        /// </summary>
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮件审计 的本地化字符串。
        /// </summary>
        public static string MailCtrl001 {
            get {
                return ResourceManager.GetString("MailCtrl001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 内容已经存在 的本地化字符串。
        /// </summary>
        public static string MailCtrl002 {
            get {
                return ResourceManager.GetString("MailCtrl002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮件文件的后缀不支持 的本地化字符串。
        /// </summary>
        public static string MailCtrl003 {
            get {
                return ResourceManager.GetString("MailCtrl003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮件审计 的本地化字符串。
        /// </summary>
        public static string MailRecord001 {
            get {
                return ResourceManager.GetString("MailRecord001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查看邮件详细信息 的本地化字符串。
        /// </summary>
        public static string MailRecord002 {
            get {
                return ResourceManager.GetString("MailRecord002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 邮件主题：{0}&lt;br /&gt;邮件发送：{1}&lt;br /&gt;邮件接受：{2}&lt;br /&gt;邮件抄送：{3}&lt;br /&gt;邮件密送：（不支持）&lt;br /&gt;邮件内容：{4}&lt;br /&gt;邮件附件：{5} 的本地化字符串。
        /// </summary>
        public static string MailRecord003 {
            get {
                return ResourceManager.GetString("MailRecord003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 运维中心 的本地化字符串。
        /// </summary>
        public static string MaintainCenter {
            get {
                return ResourceManager.GetString("MaintainCenter", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 中 的本地化字符串。
        /// </summary>
        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 对不起没有权限操作！ 的本地化字符串。
        /// </summary>
        public static string Message001 {
            get {
                return ResourceManager.GetString("Message001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 对不起， [{0}] 计算机尚未完成安装！ 的本地化字符串。
        /// </summary>
        public static string Message002 {
            get {
                return ResourceManager.GetString("Message002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择一组计算机！ 的本地化字符串。
        /// </summary>
        public static string Message003 {
            get {
                return ResourceManager.GetString("Message003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择一组审计对象！ 的本地化字符串。
        /// </summary>
        public static string Message004 {
            get {
                return ResourceManager.GetString("Message004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请先对要删除的计算机进行策略清除！ 的本地化字符串。
        /// </summary>
        public static string Message005 {
            get {
                return ResourceManager.GetString("Message005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分钟 的本地化字符串。
        /// </summary>
        public static string minute {
            get {
                return ResourceManager.GetString("minute", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机名称变更 的本地化字符串。
        /// </summary>
        public static string ModifyPcName001 {
            get {
                return ResourceManager.GetString("ModifyPcName001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确认遥控会话中途停止吗？ 的本地化字符串。
        /// </summary>
        public static string ModifyUser002 {
            get {
                return ResourceManager.GetString("ModifyUser002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确认结束聊天会话吗？ 的本地化字符串。
        /// </summary>
        public static string ModifyUser003 {
            get {
                return ResourceManager.GetString("ModifyUser003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Enter发送 的本地化字符串。
        /// </summary>
        public static string ModifyUser004 {
            get {
                return ResourceManager.GetString("ModifyUser004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线计算机已离线,请进行登录清理！ 的本地化字符串。
        /// </summary>
        public static string ModifyUsers001 {
            get {
                return ResourceManager.GetString("ModifyUsers001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 监测项 的本地化字符串。
        /// </summary>
        public static string MonitorItem001 {
            get {
                return ResourceManager.GetString("MonitorItem001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端安全 的本地化字符串。
        /// </summary>
        public static string MonitorItem002 {
            get {
                return ResourceManager.GetString("MonitorItem002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 管安部署 的本地化字符串。
        /// </summary>
        public static string MonitorItem003 {
            get {
                return ResourceManager.GetString("MonitorItem003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 管安审计 的本地化字符串。
        /// </summary>
        public static string MonitorItem004 {
            get {
                return ResourceManager.GetString("MonitorItem004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 属性配置 的本地化字符串。
        /// </summary>
        public static string MonitorSet001 {
            get {
                return ResourceManager.GetString("MonitorSet001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 月 的本地化字符串。
        /// </summary>
        public static string month {
            get {
                return ResourceManager.GetString("month", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请至少选择1个用户! 的本地化字符串。
        /// </summary>
        public static string MoreGroup001 {
            get {
                return ResourceManager.GetString("MoreGroup001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 扫描中 的本地化字符串。
        /// </summary>
        public static string MoreGroup002 {
            get {
                return ResourceManager.GetString("MoreGroup002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 {0}计算机未登录 的本地化字符串。
        /// </summary>
        public static string MoreGroup003 {
            get {
                return ResourceManager.GetString("MoreGroup003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 {0}执行结果{1} 的本地化字符串。
        /// </summary>
        public static string MoreGroup004 {
            get {
                return ResourceManager.GetString("MoreGroup004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请确认注册表已添加，确认处理完成吗? 的本地化字符串。
        /// </summary>
        public static string MoreGroup005 {
            get {
                return ResourceManager.GetString("MoreGroup005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 是否通知用户确认处理结果? 的本地化字符串。
        /// </summary>
        public static string MoreGroup006 {
            get {
                return ResourceManager.GetString("MoreGroup006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NAC策略 的本地化字符串。
        /// </summary>
        public static string NACSetting {
            get {
                return ResourceManager.GetString("NACSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 非NAC管理计算机 的本地化字符串。
        /// </summary>
        public static string NACTerminal001 {
            get {
                return ResourceManager.GetString("NACTerminal001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 有效期内只支持检测到计算机,无法克隆！ 的本地化字符串。
        /// </summary>
        public static string NACTerminal002 {
            get {
                return ResourceManager.GetString("NACTerminal002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络或服务器异常，请重试..... 的本地化字符串。
        /// </summary>
        public static string neterror {
            get {
                return ResourceManager.GetString("neterror", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络分析流量 的本地化字符串。
        /// </summary>
        public static string NetItem001 {
            get {
                return ResourceManager.GetString("NetItem001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络接口监控 的本地化字符串。
        /// </summary>
        public static string NetItem002 {
            get {
                return ResourceManager.GetString("NetItem002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 外联控制 的本地化字符串。
        /// </summary>
        public static string NetItem003 {
            get {
                return ResourceManager.GetString("NetItem003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 IP/Mac监控 的本地化字符串。
        /// </summary>
        public static string NetItem004 {
            get {
                return ResourceManager.GetString("NetItem004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 拨号监控 的本地化字符串。
        /// </summary>
        public static string NetItem005 {
            get {
                return ResourceManager.GetString("NetItem005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 双流模式支持 的本地化字符串。
        /// </summary>
        public static string NetItem006 {
            get {
                return ResourceManager.GetString("NetItem006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NSec接收 的本地化字符串。
        /// </summary>
        public static string NetReceive {
            get {
                return ResourceManager.GetString("NetReceive", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NSec发送 的本地化字符串。
        /// </summary>
        public static string NetSend {
            get {
                return ResourceManager.GetString("NetSend", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上网时段 的本地化字符串。
        /// </summary>
        public static string NetTime001 {
            get {
                return ResourceManager.GetString("NetTime001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择该策略的上上网时段，若不选则默认为全网段！ 的本地化字符串。
        /// </summary>
        public static string NetTime002 {
            get {
                return ResourceManager.GetString("NetTime002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 可信网络 的本地化字符串。
        /// </summary>
        public static string NetTrusted001 {
            get {
                return ResourceManager.GetString("NetTrusted001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络名 的本地化字符串。
        /// </summary>
        public static string NetTrusted002 {
            get {
                return ResourceManager.GetString("NetTrusted002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 路由器地址 的本地化字符串。
        /// </summary>
        public static string NetTrusted003 {
            get {
                return ResourceManager.GetString("NetTrusted003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 IP类型 的本地化字符串。
        /// </summary>
        public static string NetTrusted004 {
            get {
                return ResourceManager.GetString("NetTrusted004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 IPV6 的本地化字符串。
        /// </summary>
        public static string NetTrusted005 {
            get {
                return ResourceManager.GetString("NetTrusted005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 输出选择启用环境 的本地化字符串。
        /// </summary>
        public static string NetTrusted006 {
            get {
                return ResourceManager.GetString("NetTrusted006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 输出选择屏蔽环境 的本地化字符串。
        /// </summary>
        public static string NetTrusted007 {
            get {
                return ResourceManager.GetString("NetTrusted007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 禁用环境 的本地化字符串。
        /// </summary>
        public static string NetTrusted008 {
            get {
                return ResourceManager.GetString("NetTrusted008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 DNS地址 的本地化字符串。
        /// </summary>
        public static string NetTrusted009 {
            get {
                return ResourceManager.GetString("NetTrusted009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 驱动中心 的本地化字符串。
        /// </summary>
        public static string NetTrusted010 {
            get {
                return ResourceManager.GetString("NetTrusted010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MAC地址 的本地化字符串。
        /// </summary>
        public static string NetTrusted011 {
            get {
                return ResourceManager.GetString("NetTrusted011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 环境名称不能为空 的本地化字符串。
        /// </summary>
        public static string NetTrusted012 {
            get {
                return ResourceManager.GetString("NetTrusted012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择的用户中已配置过环境名称 的本地化字符串。
        /// </summary>
        public static string NetTrusted013 {
            get {
                return ResourceManager.GetString("NetTrusted013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择的用户中已存在该部门 的本地化字符串。
        /// </summary>
        public static string NetTrusted014 {
            get {
                return ResourceManager.GetString("NetTrusted014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择的用户中权限可能不足成功度变少 的本地化字符串。
        /// </summary>
        public static string NetTrusted015 {
            get {
                return ResourceManager.GetString("NetTrusted015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络管控 的本地化字符串。
        /// </summary>
        public static string NetWork001 {
            get {
                return ResourceManager.GetString("NetWork001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 外联检测 的本地化字符串。
        /// </summary>
        public static string NetWork002 {
            get {
                return ResourceManager.GetString("NetWork002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 流量控制阈值 的本地化字符串。
        /// </summary>
        public static string NetWork003 {
            get {
                return ResourceManager.GetString("NetWork003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上传流量限制不能超过总上传流量限制，分别如下： 的本地化字符串。
        /// </summary>
        public static string NetWork004 {
            get {
                return ResourceManager.GetString("NetWork004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 新增策略 的本地化字符串。
        /// </summary>
        public static string NewPolicy {
            get {
                return ResourceManager.GetString("NewPolicy", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择要分发的策略作为模板，右击新建策略 的本地化字符串。
        /// </summary>
        public static string NewPolicyOne {
            get {
                return ResourceManager.GetString("NewPolicyOne", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 审计日志管理 的本地化字符串。
        /// </summary>
        public static string NSecLogMgr001 {
            get {
                return ResourceManager.GetString("NSecLogMgr001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择类型！ 的本地化字符串。
        /// </summary>
        public static string NSecLogMgr002 {
            get {
                return ResourceManager.GetString("NSecLogMgr002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 没有相关记录！ 的本地化字符串。
        /// </summary>
        public static string NSecLogMgr003 {
            get {
                return ResourceManager.GetString("NSecLogMgr003", resourceCulture);
            }
        }

        public static string NSecLogMgr004 {
            get {
                return ResourceManager.GetString("NSecLogMgr004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线 的本地化字符串。
        /// </summary>
        public static string online {
            get {
                return ResourceManager.GetString("online", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件未发现 的本地化字符串。
        /// </summary>
        public static string openfile001 {
            get {
                return ResourceManager.GetString("openfile001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 应用策略 的本地化字符串。
        /// </summary>
        public static string OpenPolicy {
            get {
                return ResourceManager.GetString("OpenPolicy", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择要指定的策略作为模板，右击打开策略 的本地化字符串。
        /// </summary>
        public static string OpenPolicyOne {
            get {
                return ResourceManager.GetString("OpenPolicyOne", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 IM监控 的本地化字符串。
        /// </summary>
        public static string OtherItem001 {
            get {
                return ResourceManager.GetString("OtherItem001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件文档 的本地化字符串。
        /// </summary>
        public static string OtherItem002 {
            get {
                return ResourceManager.GetString("OtherItem002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 流程监控 的本地化字符串。
        /// </summary>
        public static string OtherItem003 {
            get {
                return ResourceManager.GetString("OtherItem003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 过滤关键词 的本地化字符串。
        /// </summary>
        public static string OtherItem004 {
            get {
                return ResourceManager.GetString("OtherItem004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 屏幕水印 的本地化字符串。
        /// </summary>
        public static string OtherItem005 {
            get {
                return ResourceManager.GetString("OtherItem005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 软件禁用 的本地化字符串。
        /// </summary>
        public static string OtherItem006 {
            get {
                return ResourceManager.GetString("OtherItem006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 敏感操作 的本地化字符串。
        /// </summary>
        public static string OtherItem007 {
            get {
                return ResourceManager.GetString("OtherItem007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 第 的本地化字符串。
        /// </summary>
        public static string Page001 {
            get {
                return ResourceManager.GetString("Page001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机信息 的本地化字符串。
        /// </summary>
        public static string PcInfo {
            get {
                return ResourceManager.GetString("PcInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 布控计算机记录： 的本地化字符串。
        /// </summary>
        public static string PcInfo001 {
            get {
                return ResourceManager.GetString("PcInfo001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 布控记录总数： 的本地化字符串。
        /// </summary>
        public static string PcInfo002 {
            get {
                return ResourceManager.GetString("PcInfo002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 布控活动记录数： 的本地化字符串。
        /// </summary>
        public static string PcInfo003 {
            get {
                return ResourceManager.GetString("PcInfo003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 布控离线记录数： 的本地化字符串。
        /// </summary>
        public static string PcInfo004 {
            get {
                return ResourceManager.GetString("PcInfo004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 安全性能消耗： 的本地化字符串。
        /// </summary>
        public static string PcInfo005 {
            get {
                return ResourceManager.GetString("PcInfo005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 即将过期记录数据： 的本地化字符串。
        /// </summary>
        public static string PcInfo006 {
            get {
                return ResourceManager.GetString("PcInfo006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端布控占用空间： 的本地化字符串。
        /// </summary>
        public static string PcInfo007 {
            get {
                return ResourceManager.GetString("PcInfo007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务器记录占用空间： 的本地化字符串。
        /// </summary>
        public static string PcInfo008 {
            get {
                return ResourceManager.GetString("PcInfo008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 低风险 的本地化字符串。
        /// </summary>
        public static string PcInfo009 {
            get {
                return ResourceManager.GetString("PcInfo009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 策略 的本地化字符串。
        /// </summary>
        public static string Policy001 {
            get {
                return ResourceManager.GetString("Policy001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NSec全局默认策略 的本地化字符串。
        /// </summary>
        public static string Policy002 {
            get {
                return ResourceManager.GetString("Policy002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 策略信息有误，请重新修改。 的本地化字符串。
        /// </summary>
        public static string PolicyNote001 {
            get {
                return ResourceManager.GetString("PolicyNote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 端口检测 的本地化字符串。
        /// </summary>
        public static string Port001 {
            get {
                return ResourceManager.GetString("Port001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 端口监控 的本地化字符串。
        /// </summary>
        public static string Port002 {
            get {
                return ResourceManager.GetString("Port002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 大写[U]、小写[L]、数字[N]、符号（常见标点符号）[S] 的本地化字符串。
        /// </summary>
        public static string PortErr001 {
            get {
                return ResourceManager.GetString("PortErr001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印记录 的本地化字符串。
        /// </summary>
        public static string PrintRecord001 {
            get {
                return ResourceManager.GetString("PrintRecord001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 打印记录详细信息 的本地化字符串。
        /// </summary>
        public static string PrintRecord002 {
            get {
                return ResourceManager.GetString("PrintRecord002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 您的授权已过期，请重新激活授权文件。 的本地化字符串。
        /// </summary>
        public static string productDeadline {
            get {
                return ResourceManager.GetString("productDeadline", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机名称要符合命名规则,如 [R5-标准分部-单位名称-计算机名称] 格式为“R” + “计算机级别ID”、“-”(中横线)、“计算机用途”、“-”(中横线)、“单位名称”、“-”(中横线)、“计算机名称”。 的本地化字符串。
        /// </summary>
        public static string Register001 {
            get {
                return ResourceManager.GetString("Register001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 预授权错误! 的本地化字符串。
        /// </summary>
        public static string Register0010 {
            get {
                return ResourceManager.GetString("Register0010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线激活授权文件，请稍后。。 的本地化字符串。
        /// </summary>
        public static string Register0011 {
            get {
                return ResourceManager.GetString("Register0011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 激活授权授权失败 的本地化字符串。
        /// </summary>
        public static string Register0012 {
            get {
                return ResourceManager.GetString("Register0012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 此产品授权已超出使用限制: {0} 端点 计算机数量：{1}， 服务器数量：{2}， 无效的服务器数量(10.*.*.*)： {3} 的本地化字符串。
        /// </summary>
        public static string Register0013 {
            get {
                return ResourceManager.GetString("Register0013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 授权文件签名验证错误! 的本地化字符串。
        /// </summary>
        public static string Register0014 {
            get {
                return ResourceManager.GetString("Register0014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 升级授权 的本地化字符串。
        /// </summary>
        public static string Register0015 {
            get {
                return ResourceManager.GetString("Register0015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务器上传授权失败! 的本地化字符串。
        /// </summary>
        public static string Register0016 {
            get {
                return ResourceManager.GetString("Register0016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 授权文件验证 的本地化字符串。
        /// </summary>
        public static string Register0017 {
            get {
                return ResourceManager.GetString("Register0017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择要上传的授权文件 的本地化字符串。
        /// </summary>
        public static string Register002 {
            get {
                return ResourceManager.GetString("Register002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上传授权历史 的本地化字符串。
        /// </summary>
        public static string Register003 {
            get {
                return ResourceManager.GetString("Register003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线自动升级授权 的本地化字符串。
        /// </summary>
        public static string Register004 {
            get {
                return ResourceManager.GetString("Register004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NSec注册信息有误 的本地化字符串。
        /// </summary>
        public static string Register005 {
            get {
                return ResourceManager.GetString("Register005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NSec版本不匹配 的本地化字符串。
        /// </summary>
        public static string Register006 {
            get {
                return ResourceManager.GetString("Register006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 操作系统版本不匹配 的本地化字符串。
        /// </summary>
        public static string Register007 {
            get {
                return ResourceManager.GetString("Register007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 授权文件版本不匹配 的本地化字符串。
        /// </summary>
        public static string Register008 {
            get {
                return ResourceManager.GetString("Register008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 授权文件格式有误 的本地化字符串。
        /// </summary>
        public static string Register009 {
            get {
                return ResourceManager.GetString("Register009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 远控 的本地化字符串。
        /// </summary>
        public static string Remote001 {
            get {
                return ResourceManager.GetString("Remote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 小时统计 的本地化字符串。
        /// </summary>
        public static string ReportItem001 {
            get {
                return ResourceManager.GetString("ReportItem001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 日统计 的本地化字符串。
        /// </summary>
        public static string ReportItem002 {
            get {
                return ResourceManager.GetString("ReportItem002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户统计 的本地化字符串。
        /// </summary>
        public static string ReportItem003 {
            get {
                return ResourceManager.GetString("ReportItem003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机统计 的本地化字符串。
        /// </summary>
        public static string ReportItem005 {
            get {
                return ResourceManager.GetString("ReportItem005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 统计记录缺失！ 的本地化字符串。
        /// </summary>
        public static string ReportNote001 {
            get {
                return ResourceManager.GetString("ReportNote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 正在打开远程监控 的本地化字符串。
        /// </summary>
        public static string Rts001 {
            get {
                return ResourceManager.GetString("Rts001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请先对要删除的计算机进行【布控】 的本地化字符串。
        /// </summary>
        public static string RTSMultiple001 {
            get {
                return ResourceManager.GetString("RTSMultiple001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已到达可同时遥控的最大计算机数量. 的本地化字符串。
        /// </summary>
        public static string RTSMultiple002 {
            get {
                return ResourceManager.GetString("RTSMultiple002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 运行时长 的本地化字符串。
        /// </summary>
        public static string runTime {
            get {
                return ResourceManager.GetString("runTime", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保存 的本地化字符串。
        /// </summary>
        public static string save {
            get {
                return ResourceManager.GetString("save", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 仅保存过滤条件 的本地化字符串。
        /// </summary>
        public static string saveFilter {
            get {
                return ResourceManager.GetString("saveFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 数据已下载到  的本地化字符串。
        /// </summary>
        public static string savelocal {
            get {
                return ResourceManager.GetString("savelocal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保存成功 的本地化字符串。
        /// </summary>
        public static string saveSuccess {
            get {
                return ResourceManager.GetString("saveSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机硬件 的本地化字符串。
        /// </summary>
        public static string SCRec001 {
            get {
                return ResourceManager.GetString("SCRec001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统配置 的本地化字符串。
        /// </summary>
        public static string SCRec002 {
            get {
                return ResourceManager.GetString("SCRec002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会议室模式 的本地化字符串。
        /// </summary>
        public static string SCRec003 {
            get {
                return ResourceManager.GetString("SCRec003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 特殊占用 的本地化字符串。
        /// </summary>
        public static string SCRec004 {
            get {
                return ResourceManager.GetString("SCRec004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 策略文件路径 的本地化字符串。
        /// </summary>
        public static string ScRecord001 {
            get {
                return ResourceManager.GetString("ScRecord001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 通知 的本地化字符串。
        /// </summary>
        public static string ScRecord002 {
            get {
                return ResourceManager.GetString("ScRecord002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 静默 的本地化字符串。
        /// </summary>
        public static string ScRecord003 {
            get {
                return ResourceManager.GetString("ScRecord003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 强制上线检查 的本地化字符串。
        /// </summary>
        public static string ScRecord004 {
            get {
                return ResourceManager.GetString("ScRecord004", resourceCulture);
            }
        }
        /// <summary>
        ///   查找类似 离线日志 的本地化字符串。
        /// </summary>
        public static string ScRecord005 {
            get {
                return ResourceManager.GetString("ScRecord005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 危险邮箱 的本地化字符串。
        /// </summary>
        public static string ScRecord006 {
            get {
                return ResourceManager.GetString("ScRecord006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 非法邮箱 的本地化字符串。
        /// </summary>
        public static string ScRecord007 {
            get {
                return ResourceManager.GetString("ScRecord007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 主域名非法 的本地化字符串。
        /// </summary>
        public static string ScRecord008 {
            get {
                return ResourceManager.GetString("ScRecord008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端安全状态改变 的本地化字符串。
        /// </summary>
        public static string SCRecord009 {
            get {
                return ResourceManager.GetString("SCRecord009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端应用对象 的本地化字符串。
        /// </summary>
        public static string ScRecord010 {
            get {
                return ResourceManager.GetString("ScRecord010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端处理状态 的本地化字符串。
        /// </summary>
        public static string ScRecord011 {
            get {
                return ResourceManager.GetString("ScRecord011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务器接收 的本地化字符串。
        /// </summary>
        public static string ScRecord012 {
            get {
                return ResourceManager.GetString("ScRecord012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 强制上线 的本地化字符串。
        /// </summary>
        public static string ScRecord013 {
            get {
                return ResourceManager.GetString("ScRecord013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 消息推送 的本地化字符串。
        /// </summary>
        public static string ScRecord014 {
            get {
                return ResourceManager.GetString("ScRecord014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切換主控成功！ 的本地化字符串。
        /// </summary>
        public static string ScRecord015 {
            get {
                return ResourceManager.GetString("ScRecord015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切換主控失败！ 的本地化字符串。
        /// </summary>
        public static string ScRecord016 {
            get {
                return ResourceManager.GetString("ScRecord016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切换客控成功！ 的本地化字符串。
        /// </summary>
        public static string ScRecord017 {
            get {
                return ResourceManager.GetString("ScRecord017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切换客控失败： 的本地化字符串。
        /// </summary>
        public static string ScRecord018 {
            get {
                return ResourceManager.GetString("ScRecord018", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 撤销会议关系成功！ 的本地化字符串。
        /// </summary>
        public static string ScRecord019 {
            get {
                return ResourceManager.GetString("ScRecord019", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置线路 1 播出流 的本地化字符串。
        /// </summary>
        public static string ScRecord020 {
            get {
                return ResourceManager.GetString("ScRecord020", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置线路 2 播出流 的本地化字符串。
        /// </summary>
        public static string ScRecord021 {
            get {
                return ResourceManager.GetString("ScRecord021", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终端自动发现 的本地化字符串。
        /// </summary>
        public static string ScRecord022 {
            get {
                return ResourceManager.GetString("ScRecord022", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 点回搜索记录{0}条,单击记录回看 的本地化字符串。
        /// </summary>
        public static string ScRecord023 {
            get {
                return ResourceManager.GetString("ScRecord023", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关系名称 的本地化字符串。
        /// </summary>
        public static string ScRecord024 {
            get {
                return ResourceManager.GetString("ScRecord024", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关系类型 的本地化字符串。
        /// </summary>
        public static string ScRecord025 {
            get {
                return ResourceManager.GetString("ScRecord025", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 秒 的本地化字符串。
        /// </summary>
        public static string second {
            get {
                return ResourceManager.GetString("second", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 参数设置 的本地化字符串。
        /// </summary>
        public static string Setting001 {
            get {
                return ResourceManager.GetString("Setting001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无操作超时锁屏时长，只能有数字表示的分钟数 的本地化字符串。
        /// </summary>
        public static string Setting002 {
            get {
                return ResourceManager.GetString("Setting002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设为常用 的本地化字符串。
        /// </summary>
        public static string Share001 {
            get {
                return ResourceManager.GetString("Share001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取消常用 的本地化字符串。
        /// </summary>
        public static string Share002 {
            get {
                return ResourceManager.GetString("Share002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择要查看的记录 的本地化字符串。
        /// </summary>
        public static string SharedResView001 {
            get {
                return ResourceManager.GetString("SharedResView001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除消息等数据 的本地化字符串。
        /// </summary>
        public static string SharedResView002 {
            get {
                return ResourceManager.GetString("SharedResView002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 智能遥控 的本地化字符串。
        /// </summary>
        public static string Smart001 {
            get {
                return ResourceManager.GetString("Smart001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 多人协同 的本地化字符串。
        /// </summary>
        public static string Smart002 {
            get {
                return ResourceManager.GetString("Smart002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 运行程序 的本地化字符串。
        /// </summary>
        public static string SMartSnap001 {
            get {
                return ResourceManager.GetString("SMartSnap001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查看应用程序 的本地化字符串。
        /// </summary>
        public static string SMartSnap002 {
            get {
                return ResourceManager.GetString("SMartSnap002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 代码审计 的本地化字符串。
        /// </summary>
        public static string SMartSnap003 {
            get {
                return ResourceManager.GetString("SMartSnap003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件大小 的本地化字符串。
        /// </summary>
        public static string SMartSnap004 {
            get {
                return ResourceManager.GetString("SMartSnap004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件名称 的本地化字符串。
        /// </summary>
        public static string SMartSnap005 {
            get {
                return ResourceManager.GetString("SMartSnap005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 程序信息 的本地化字符串。
        /// </summary>
        public static string SMartSnap006 {
            get {
                return ResourceManager.GetString("SMartSnap006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 代码信息 的本地化字符串。
        /// </summary>
        public static string SMartSnap007 {
            get {
                return ResourceManager.GetString("SMartSnap007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件走向 的本地化字符串。
        /// </summary>
        public static string SoftFlow001 {
            get {
                return ResourceManager.GetString("SoftFlow001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 程序路径 的本地化字符串。
        /// </summary>
        public static string SoftFlow002 {
            get {
                return ResourceManager.GetString("SoftFlow002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 程序参数 的本地化字符串。
        /// </summary>
        public static string SoftFlow003 {
            get {
                return ResourceManager.GetString("SoftFlow003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 软件信息 的本地化字符串。
        /// </summary>
        public static string SoftInfo001 {
            get {
                return ResourceManager.GetString("SoftInfo001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 计算机管理 的本地化字符串。
        /// </summary>
        public static string Software001 {
            get {
                return ResourceManager.GetString("Software001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加密磁盘操作 的本地化字符串。
        /// </summary>
        public static string Software002 {
            get {
                return ResourceManager.GetString("Software002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加入分组 的本地化字符串。
        /// </summary>
        public static string Software003 {
            get {
                return ResourceManager.GetString("Software003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设为离线 的本地化字符串。
        /// </summary>
        public static string Software004 {
            get {
                return ResourceManager.GetString("Software004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切换磁盘分区加密方式【标准】 的本地化字符串。
        /// </summary>
        public static string Software005 {
            get {
                return ResourceManager.GetString("Software005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切换磁盘分区加密方式【兼容】 的本地化字符串。
        /// </summary>
        public static string Software006 {
            get {
                return ResourceManager.GetString("Software006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 采用AES-256-XTS算法加密磁盘分区 的本地化字符串。
        /// </summary>
        public static string StorageAES1 {
            get {
                return ResourceManager.GetString("StorageAES1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 AES-256-CBC 的本地化字符串。
        /// </summary>
        public static string StorageAES2 {
            get {
                return ResourceManager.GetString("StorageAES2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 适用于Windows防火墙 的本地化字符串。
        /// </summary>
        public static string StorageFAT1 {
            get {
                return ResourceManager.GetString("StorageFAT1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 FAT 的本地化字符串。
        /// </summary>
        public static string StorageFAT2 {
            get {
                return ResourceManager.GetString("StorageFAT2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户密码长度必须不少于 的本地化字符串。
        /// </summary>
        public static string StorageKey001 {
            get {
                return ResourceManager.GetString("StorageKey001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 位，应不少于40位否则不能保证安全性 的本地化字符串。
        /// </summary>
        public static string StorageKey002 {
            get {
                return ResourceManager.GetString("StorageKey002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 重加密中 的本地化字符串。
        /// </summary>
        public static string StorageKey003 {
            get {
                return ResourceManager.GetString("StorageKey003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加密磁盘分区确认 的本地化字符串。
        /// </summary>
        public static string StorageKey004 {
            get {
                return ResourceManager.GetString("StorageKey004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加密盘加密处理中... 的本地化字符串。
        /// </summary>
        public static string StorageKey005 {
            get {
                return ResourceManager.GetString("StorageKey005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 磁盘加密 的本地化字符串。
        /// </summary>
        public static string StorageKey007 {
            get {
                return ResourceManager.GetString("StorageKey007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加密盘加密历史记录 的本地化字符串。
        /// </summary>
        public static string StorageKey008 {
            get {
                return ResourceManager.GetString("StorageKey008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(智能程序启动) 的本地化字符串。
        /// </summary>
        public static string StorageKey009 {
            get {
                return ResourceManager.GetString("StorageKey009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(智能程序在运行) 的本地化字符串。
        /// </summary>
        public static string StorageKey010 {
            get {
                return ResourceManager.GetString("StorageKey010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(智能程序退出) 的本地化字符串。
        /// </summary>
        public static string StorageKey011 {
            get {
                return ResourceManager.GetString("StorageKey011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户登录) 的本地化字符串。
        /// </summary>
        public static string StorageKey012 {
            get {
                return ResourceManager.GetString("StorageKey012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户登出) 的本地化字符串。
        /// </summary>
        public static string StorageKey013 {
            get {
                return ResourceManager.GetString("StorageKey013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户操作解密失败) 的本地化字符串。
        /// </summary>
        public static string StorageKey014 {
            get {
                return ResourceManager.GetString("StorageKey014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户操作解密成功) 的本地化字符串。
        /// </summary>
        public static string StorageKey015 {
            get {
                return ResourceManager.GetString("StorageKey015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户操作隐藏失败) 的本地化字符串。
        /// </summary>
        public static string StorageKey016 {
            get {
                return ResourceManager.GetString("StorageKey016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户操作隐藏成功) 的本地化字符串。
        /// </summary>
        public static string StorageKey017 {
            get {
                return ResourceManager.GetString("StorageKey017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(用户操作拷贝全局盘符等) 的本地化字符串。
        /// </summary>
        public static string StorageKey018 {
            get {
                return ResourceManager.GetString("StorageKey018", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加解密状态(服务定时检测与修补) 的本地化字符串。
        /// </summary>
        public static string StorageKey019 {
            get {
                return ResourceManager.GetString("StorageKey019", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 默认便携盘情况下建议优先选择FAT格式 的本地化字符串。
        /// </summary>
        public static string StorageNTFS1 {
            get {
                return ResourceManager.GetString("StorageNTFS1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 NTFS 的本地化字符串。
        /// </summary>
        public static string StorageNTFS2 {
            get {
                return ResourceManager.GetString("StorageNTFS2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 优先级最高 的本地化字符串。
        /// </summary>
        public static string StorageRIPEMD1601 {
            get {
                return ResourceManager.GetString("StorageRIPEMD1601", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 RIPEMD-160 的本地化字符串。
        /// </summary>
        public static string StorageRIPEMD1602 {
            get {
                return ResourceManager.GetString("StorageRIPEMD1602", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 优化速度 的本地化字符串。
        /// </summary>
        public static string StorageSerpent1 {
            get {
                return ResourceManager.GetString("StorageSerpent1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Serpent 的本地化字符串。
        /// </summary>
        public static string StorageSerpent2 {
            get {
                return ResourceManager.GetString("StorageSerpent2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 优化安全性与速度平衡 的本地化字符串。
        /// </summary>
        public static string StorageSha2561 {
            get {
                return ResourceManager.GetString("StorageSha2561", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 SHA-256 的本地化字符串。
        /// </summary>
        public static string StorageSha2562 {
            get {
                return ResourceManager.GetString("StorageSha2562", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 采用Twofish加密磁盘分区 的本地化字符串。
        /// </summary>
        public static string StorageTwofish1 {
            get {
                return ResourceManager.GetString("StorageTwofish1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Twofish 的本地化字符串。
        /// </summary>
        public static string StorageTwofish2 {
            get {
                return ResourceManager.GetString("StorageTwofish2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 优化安全性 的本地化字符串。
        /// </summary>
        public static string StorageWHIRLPOOL1 {
            get {
                return ResourceManager.GetString("StorageWHIRLPOOL1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 WHIRLPOOL 的本地化字符串。
        /// </summary>
        public static string StorageWHIRLPOOL2 {
            get {
                return ResourceManager.GetString("StorageWHIRLPOOL2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统名称 的本地化字符串。
        /// </summary>
        public static string SystemItem001 {
            get {
                return ResourceManager.GetString("SystemItem001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 启动时间 的本地化字符串。
        /// </summary>
        public static string SystemItem002 {
            get {
                return ResourceManager.GetString("SystemItem002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 系统版本 的本地化字符串。
        /// </summary>
        public static string SystemItem003 {
            get {
                return ResourceManager.GetString("SystemItem003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务名称 的本地化字符串。
        /// </summary>
        public static string SystemService001 {
            get {
                return ResourceManager.GetString("SystemService001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 服务类型 的本地化字符串。
        /// </summary>
        public static string SystemService002 {
            get {
                return ResourceManager.GetString("SystemService002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 启动方式 的本地化字符串。
        /// </summary>
        public static string SystemService003 {
            get {
                return ResourceManager.GetString("SystemService003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 拓展 的本地化字符串。
        /// </summary>
        public static string SystemService005 {
            get {
                return ResourceManager.GetString("SystemService005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 状态 的本地化字符串。
        /// </summary>
        public static string SystemService006 {
            get {
                return ResourceManager.GetString("SystemService006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 模块 的本地化字符串。
        /// </summary>
        public static string SystemService007 {
            get {
                return ResourceManager.GetString("SystemService007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 输入任务名称 的本地化字符串。
        /// </summary>
        public static string Task002 {
            get {
                return ResourceManager.GetString("Task002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 暂停 的本地化字符串。
        /// </summary>
        public static string TaskBar001 {
            get {
                return ResourceManager.GetString("TaskBar001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 恢复 的本地化字符串。
        /// </summary>
        public static string TaskBar002 {
            get {
                return ResourceManager.GetString("TaskBar002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public static string TaskBar003 {
            get {
                return ResourceManager.GetString("TaskBar003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 下载 的本地化字符串。
        /// </summary>
        public static string TaskBar004 {
            get {
                return ResourceManager.GetString("TaskBar004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 删除 的本地化字符串。
        /// </summary>
        public static string TaskBar005 {
            get {
                return ResourceManager.GetString("TaskBar005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清除已下载完成 的本地化字符串。
        /// </summary>
        public static string TaskBar006 {
            get {
                return ResourceManager.GetString("TaskBar006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清除下载成功 的本地化字符串。
        /// </summary>
        public static string TaskBar008 {
            get {
                return ResourceManager.GetString("TaskBar008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清除下载失败 的本地化字符串。
        /// </summary>
        public static string TaskBar009 {
            get {
                return ResourceManager.GetString("TaskBar009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 客户端部署日志 的本地化字符串。
        /// </summary>
        public static string Time001 {
            get {
                return ResourceManager.GetString("Time001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 时段统计 的本地化字符串。
        /// </summary>
        public static string TimeStat {
            get {
                return ResourceManager.GetString("TimeStat", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 登录类型 的本地化字符串。
        /// </summary>
        public static string TimeStat001 {
            get {
                return ResourceManager.GetString("TimeStat001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 IP地址 的本地化字符串。
        /// </summary>
        public static string TimeStat002 {
            get {
                return ResourceManager.GetString("TimeStat002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MAC地址 的本地化字符串。
        /// </summary>
        public static string TimeStat003 {
            get {
                return ResourceManager.GetString("TimeStat003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 当前状态 的本地化字符串。
        /// </summary>
        public static string TimeStat004 {
            get {
                return ResourceManager.GetString("TimeStat004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 另外12条记录作为 的本地化字符串。
        /// </summary>
        public static string TimeStat005 {
            get {
                return ResourceManager.GetString("TimeStat005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 成功 的本地化字符串。
        /// </summary>
        public static string TinyNAC001 {
            get {
                return ResourceManager.GetString("TinyNAC001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 格式错误 的本地化字符串。
        /// </summary>
        public static string TinyNAC002 {
            get {
                return ResourceManager.GetString("TinyNAC002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 温馨提示 的本地化字符串。
        /// </summary>
        public static string Tip {
            get {
                return ResourceManager.GetString("Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 流量统计 的本地化字符串。
        /// </summary>
        public static string Traffic {
            get {
                return ResourceManager.GetString("Traffic", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网卡序列号 的本地化字符串。
        /// </summary>
        public static string Traffic001 {
            get {
                return ResourceManager.GetString("Traffic001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上传流量 的本地化字符串。
        /// </summary>
        public static string Traffic002 {
            get {
                return ResourceManager.GetString("Traffic002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 下载流量 的本地化字符串。
        /// </summary>
        public static string Traffic003 {
            get {
                return ResourceManager.GetString("Traffic003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 开始推送 的本地化字符串。
        /// </summary>
        public static string TransFile001 {
            get {
                return ResourceManager.GetString("TransFile001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 终止推送 的本地化字符串。
        /// </summary>
        public static string TransFile002 {
            get {
                return ResourceManager.GetString("TransFile002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 推送队列为空,无需推送 的本地化字符串。
        /// </summary>
        public static string TransFile003 {
            get {
                return ResourceManager.GetString("TransFile003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 对不起，此客户端已过保修期！ 的本地化字符串。
        /// </summary>
        public static string TransFile004 {
            get {
                return ResourceManager.GetString("TransFile004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 保修期已过 的本地化字符串。
        /// </summary>
        public static string TransFile005 {
            get {
                return ResourceManager.GetString("TransFile005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 部署未安装 的本地化字符串。
        /// </summary>
        public static string TransFile006 {
            get {
                return ResourceManager.GetString("TransFile006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 产品授权 的本地化字符串。
        /// </summary>
        public static string trialExpired {
            get {
                return ResourceManager.GetString("trialExpired", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 产品授权已到期，请联系管理员续费。 的本地化字符串。
        /// </summary>
        public static string trialNote001 {
            get {
                return ResourceManager.GetString("trialNote001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 USB端口设备管理 的本地化字符串。
        /// </summary>
        public static string UDisk001 {
            get {
                return ResourceManager.GetString("UDisk001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 监控开关 的本地化字符串。
        /// </summary>
        public static string UDisk002 {
            get {
                return ResourceManager.GetString("UDisk002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 仅启用推送 的本地化字符串。
        /// </summary>
        public static string UDisk003 {
            get {
                return ResourceManager.GetString("UDisk003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 白名单模式 的本地化字符串。
        /// </summary>
        public static string UDisk004 {
            get {
                return ResourceManager.GetString("UDisk004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 处理完成 的本地化字符串。
        /// </summary>
        public static string UDisk006 {
            get {
                return ResourceManager.GetString("UDisk006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确认要删除记录吗？  的本地化字符串。
        /// </summary>
        public static string UDisk007 {
            get {
                return ResourceManager.GetString("UDisk007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 延时推送 的本地化字符串。
        /// </summary>
        public static string UDisk008 {
            get {
                return ResourceManager.GetString("UDisk008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 延时推送，第{0}次开始推送。 的本地化字符串。
        /// </summary>
        public static string UDisk009 {
            get {
                return ResourceManager.GetString("UDisk009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 正在重新推送待处理记录，请稍后重新查看。 的本地化字符串。
        /// </summary>
        public static string UDisk010 {
            get {
                return ResourceManager.GetString("UDisk010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未获取到数据，无法导出! 的本地化字符串。
        /// </summary>
        public static string UDist005 {
            get {
                return ResourceManager.GetString("UDist005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无查看权限 的本地化字符串。
        /// </summary>
        public static string UnableToView {
            get {
                return ResourceManager.GetString("UnableToView", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 尚未授权 的本地化字符串。
        /// </summary>
        public static string unAuthError {
            get {
                return ResourceManager.GetString("unAuthError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 暂未授权，请验证授权状态 的本地化字符串。
        /// </summary>
        public static string unAuthInfo {
            get {
                return ResourceManager.GetString("unAuthInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 敏感信息授权码不正确 的本地化字符串。
        /// </summary>
        public static string unDESAuthError {
            get {
                return ResourceManager.GetString("unDESAuthError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 操作人授权文件已到期，无法继续使用，请联系管理员。 的本地化字符串。
        /// </summary>
        public static string unIdentity {
            get {
                return ResourceManager.GetString("unIdentity", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未读信息 的本地化字符串。
        /// </summary>
        public static string UnreadInformation {
            get {
                return ResourceManager.GetString("UnreadInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上传并设置外机访问IP 的本地化字符串。
        /// </summary>
        public static string UpdateClient001 {
            get {
                return ResourceManager.GetString("UpdateClient001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 检测到当前计算机符合升级要求，需要马上升级 的本地化字符串。
        /// </summary>
        public static string UpdateClient002 {
            get {
                return ResourceManager.GetString("UpdateClient002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 自动化升级 的本地化字符串。
        /// </summary>
        public static string UpdateClient003 {
            get {
                return ResourceManager.GetString("UpdateClient003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 更新和升级 的本地化字符串。
        /// </summary>
        public static string UpdateClient004 {
            get {
                return ResourceManager.GetString("UpdateClient004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线检测新版本 的本地化字符串。
        /// </summary>
        public static string UpdateClient005 {
            get {
                return ResourceManager.GetString("UpdateClient005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 在线升级 的本地化字符串。
        /// </summary>
        public static string UpdateClient006 {
            get {
                return ResourceManager.GetString("UpdateClient006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 版本升级 的本地化字符串。
        /// </summary>
        public static string UpdateClient007 {
            get {
                return ResourceManager.GetString("UpdateClient007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 此版本较旧,可能存在不兼容问题,请升级至[V4.860]及其以上版本,以下信息由系统透传 的本地化字符串。
        /// </summary>
        public static string UpdateClient008 {
            get {
                return ResourceManager.GetString("UpdateClient008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 该登录用户未完成升级,需特别注意操作风险&lt;br&gt;以下操作需要注意： &lt;br /&gt;保存策略(若启用[文件密级],涉密策略) &lt;br /&gt;分发策略(若启用[文件密级],涉密策略) &lt;br /&gt;上传授权(客户端升级期间) &lt;br /&gt;上传授权(系统已由终端推荐升级) &lt;br /&gt;定制审计 的本地化字符串。
        /// </summary>
        public static string UpdateClient009 {
            get {
                return ResourceManager.GetString("UpdateClient009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 由于启用密级管控相关功能需要时新时旧客端存在兼容,请升级至[4.865]及其以上版本,以下信息由系统透传 的本地化字符串。
        /// </summary>
        public static string UpdateClient010 {
            get {
                return ResourceManager.GetString("UpdateClient010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 检测到仅计算机列表中的非集团员工帐号未完成升级 的本地化字符串。
        /// </summary>
        public static string UpdateClient011 {
            get {
                return ResourceManager.GetString("UpdateClient011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 由于本策略需要启用本地监控或密级功能而部分计算机不在此范围限制,请升级至[4.910]及其以上版本,信息透传 的本地化字符串。
        /// </summary>
        public static string UpdateClient012 {
            get {
                return ResourceManager.GetString("UpdateClient012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 由于本策略启用了基于时间限制为周以上或全量,然而部分计算机范围无法支持导致修改可能并非真实策略,请升级至[4.925]及其以上版本,信息透传 的本地化字符串。
        /// </summary>
        public static string UpdateClient013 {
            get {
                return ResourceManager.GetString("UpdateClient013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 由于本策略启用了文件类型流向控制功能,然而部分计算机不在此范围限制,请升级至[4.940]及其以上版本,信息透传 的本地化字符串。
        /// </summary>
        public static string UpdateClient014 {
            get {
                return ResourceManager.GetString("UpdateClient014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 由于本策略启用了文件链接流向控制功能,然而部分计算机不在此范围限制,请升级至[5.000]及其以上版本,信息透传 的本地化字符串。
        /// </summary>
        public static string UpdateClient015 {
            get {
                return ResourceManager.GetString("UpdateClient015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 重启计算机 的本地化字符串。
        /// </summary>
        public static string Upgrade001 {
            get {
                return ResourceManager.GetString("Upgrade001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 忽略 的本地化字符串。
        /// </summary>
        public static string Upgrade002 {
            get {
                return ResourceManager.GetString("Upgrade002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 更新释放文件 的本地化字符串。
        /// </summary>
        public static string Upgrade003 {
            get {
                return ResourceManager.GetString("Upgrade003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上传ification文件失败 的本地化字符串。
        /// </summary>
        public static string Uploadfail {
            get {
                return ResourceManager.GetString("Uploadfail", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上传authorization文件成功 的本地化字符串。
        /// </summary>
        public static string Uploadsuccess {
            get {
                return ResourceManager.GetString("Uploadsuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户编辑 的本地化字符串。
        /// </summary>
        public static string UserInfo001 {
            get {
                return ResourceManager.GetString("UserInfo001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择的组织信息成员权限为空 的本地化字符串。
        /// </summary>
        public static string UserInfo002 {
            get {
                return ResourceManager.GetString("UserInfo002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 密码错误已记录错误密码 的本地化字符串。
        /// </summary>
        public static string UserInfo003 {
            get {
                return ResourceManager.GetString("UserInfo003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 帐号已暂时锁定 的本地化字符串。
        /// </summary>
        public static string UserInfo004_1 {
            get {
                return ResourceManager.GetString("UserInfo004_1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 不支持从此用户切换 的本地化字符串。
        /// </summary>
        public static string UserInfo004_2 {
            get {
                return ResourceManager.GetString("UserInfo004_2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 密码错误剩余次数 的本地化字符串。
        /// </summary>
        public static string UserInfo005 {
            get {
                return ResourceManager.GetString("UserInfo005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请确保已有其它用户登录 的本地化字符串。
        /// </summary>
        public static string UserInfo006 {
            get {
                return ResourceManager.GetString("UserInfo006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 注销时返回当前账号 的本地化字符串。
        /// </summary>
        public static string UserInfo007 {
            get {
                return ResourceManager.GetString("UserInfo007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户信息有调整 的本地化字符串。
        /// </summary>
        public static string UserInfo008 {
            get {
                return ResourceManager.GetString("UserInfo008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户解锁 的本地化字符串。
        /// </summary>
        public static string UserInfo009 {
            get {
                return ResourceManager.GetString("UserInfo009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请从中选择要解锁的用户 的本地化字符串。
        /// </summary>
        public static string UserInfo010 {
            get {
                return ResourceManager.GetString("UserInfo010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已解锁 的本地化字符串。
        /// </summary>
        public static string UserInfo011 {
            get {
                return ResourceManager.GetString("UserInfo011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 本帐号已禁用，请使用其他帐号登录控制台。 的本地化字符串。
        /// </summary>
        public static string UserInfo012 {
            get {
                return ResourceManager.GetString("UserInfo012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 非法登录，账户权限信息和系统消息无法匹配。 的本地化字符串。
        /// </summary>
        public static string UserInfo013 {
            get {
                return ResourceManager.GetString("UserInfo013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 禁止自己禁用自己 的本地化字符串。
        /// </summary>
        public static string UserInfo014 {
            get {
                return ResourceManager.GetString("UserInfo014", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户管理 的本地化字符串。
        /// </summary>
        public static string UserInfo015 {
            get {
                return ResourceManager.GetString("UserInfo015", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 通知信息获取 的本地化字符串。
        /// </summary>
        public static string UserInfo016 {
            get {
                return ResourceManager.GetString("UserInfo016", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户信息锁定 的本地化字符串。
        /// </summary>
        public static string UserInfo017 {
            get {
                return ResourceManager.GetString("UserInfo017", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 个用户 的本地化字符串。
        /// </summary>
        public static string UserInfo018 {
            get {
                return ResourceManager.GetString("UserInfo018", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户登录 的本地化字符串。
        /// </summary>
        public static string UserOnline001 {
            get {
                return ResourceManager.GetString("UserOnline001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 账户下线 的本地化字符串。
        /// </summary>
        public static string UserOnline002 {
            get {
                return ResourceManager.GetString("UserOnline002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户 的本地化字符串。
        /// </summary>
        public static string Users001 {
            get {
                return ResourceManager.GetString("Users001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 用户选择 的本地化字符串。
        /// </summary>
        public static string UserSelect {
            get {
                return ResourceManager.GetString("UserSelect", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 钉钉UserId： 的本地化字符串。
        /// </summary>
        public static string UserSelect1 {
            get {
                return ResourceManager.GetString("UserSelect1", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 该钉钉账号已绑定，系统不支持重绑 的本地化字符串。
        /// </summary>
        public static string UserSelect2 {
            get {
                return ResourceManager.GetString("UserSelect2", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 审计人已存在 的本地化字符串。
        /// </summary>
        public static string UserSelect3 {
            get {
                return ResourceManager.GetString("UserSelect3", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请输入帐号或域帐号 的本地化字符串。
        /// </summary>
        public static string UserSelect4 {
            get {
                return ResourceManager.GetString("UserSelect4", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文档支持 的本地化字符串。
        /// </summary>
        public static string UtiDoc001 {
            get {
                return ResourceManager.GetString("UtiDoc001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 输出流为空 的本地化字符串。
        /// </summary>
        public static string UtiDoc002 {
            get {
                return ResourceManager.GetString("UtiDoc002", resourceCulture);
            }
        }

        public static string UtiDoc003 {
            get {
                return ResourceManager.GetString("UtiDoc003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 当前登录计算机所属客户端非RTS版本。 的本地化字符串。
        /// </summary>
        public static string VNC001 {
            get {
                return ResourceManager.GetString("VNC001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 正在处理 的本地化字符串。
        /// </summary>
        public static string wait001 {
            get {
                return ResourceManager.GetString("wait001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确定后，请等待操作执行完成！ 的本地化字符串。
        /// </summary>
        public static string wait002 {
            get {
                return ResourceManager.GetString("wait002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未处理的操作在等待 的本地化字符串。
        /// </summary>
        public static string wait003 {
            get {
                return ResourceManager.GetString("wait003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 温馨提示 的本地化字符串。
        /// </summary>
        public static string warning {
            get {
                return ResourceManager.GetString("warning", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 请选择计算机记录 的本地化字符串。
        /// </summary>
        public static string Watermark001 {
            get {
                return ResourceManager.GetString("Watermark001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 内容长度超出限制 的本地化字符串。
        /// </summary>
        public static string Watermark002 {
            get {
                return ResourceManager.GetString("Watermark002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 不要超过 的本地化字符串。
        /// </summary>
        public static string Watermark003 {
            get {
                return ResourceManager.GetString("Watermark003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未定义 的本地化字符串。
        /// </summary>
        public static string Watermark004 {
            get {
                return ResourceManager.GetString("Watermark004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 左对齐 的本地化字符串。
        /// </summary>
        public static string Watermark005 {
            get {
                return ResourceManager.GetString("Watermark005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 水印配置 的本地化字符串。
        /// </summary>
        public static string WatermarkFont {
            get {
                return ResourceManager.GetString("WatermarkFont", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上网控制 的本地化字符串。
        /// </summary>
        public static string Web001 {
            get {
                return ResourceManager.GetString("Web001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 收藏网址 的本地化字符串。
        /// </summary>
        public static string Web002 {
            get {
                return ResourceManager.GetString("Web002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 选择要收藏网址的记录 的本地化字符串。
        /// </summary>
        public static string Web003 {
            get {
                return ResourceManager.GetString("Web003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 添加到黑名单中 的本地化字符串。
        /// </summary>
        public static string Web004 {
            get {
                return ResourceManager.GetString("Web004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 添加到白名单中 的本地化字符串。
        /// </summary>
        public static string Web005 {
            get {
                return ResourceManager.GetString("Web005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 高亮显示 的本地化字符串。
        /// </summary>
        public static string Web006 {
            get {
                return ResourceManager.GetString("Web006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 会话关系 的本地化字符串。
        /// </summary>
        public static string webrecordView001 {
            get {
                return ResourceManager.GetString("webrecordView001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未定义关系 的本地化字符串。
        /// </summary>
        public static string webrecordView002 {
            get {
                return ResourceManager.GetString("webrecordView002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 浏览时间 的本地化字符串。
        /// </summary>
        public static string webTime {
            get {
                return ResourceManager.GetString("webTime", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 浏览历史 的本地化字符串。
        /// </summary>
        public static string WebTime001 {
            get {
                return ResourceManager.GetString("WebTime001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 搜索关键词 的本地化字符串。
        /// </summary>
        public static string WebTime002 {
            get {
                return ResourceManager.GetString("WebTime002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按浏览次数 的本地化字符串。
        /// </summary>
        public static string WebType001 {
            get {
                return ResourceManager.GetString("WebType001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按使用时长 的本地化字符串。
        /// </summary>
        public static string WebType002 {
            get {
                return ResourceManager.GetString("WebType002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按域名查看 的本地化字符串。
        /// </summary>
        public static string WebType003 {
            get {
                return ResourceManager.GetString("WebType003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按网址查看 的本地化字符串。
        /// </summary>
        public static string WebType004 {
            get {
                return ResourceManager.GetString("WebType004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 按类型统计 的本地化字符串。
        /// </summary>
        public static string WebType005 {
            get {
                return ResourceManager.GetString("WebType005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 指向域名的升序 的本地化字符串。
        /// </summary>
        public static string WebType006 {
            get {
                return ResourceManager.GetString("WebType006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 指向网址的降序 的本地化字符串。
        /// </summary>
        public static string WebType007 {
            get {
                return ResourceManager.GetString("WebType007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 资源管理器审计 的本地化字符串。
        /// </summary>
        public static string Winexplorer001 {
            get {
                return ResourceManager.GetString("Winexplorer001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 内容检索 的本地化字符串。
        /// </summary>
        public static string Winexplorer002 {
            get {
                return ResourceManager.GetString("Winexplorer002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件名 的本地化字符串。
        /// </summary>
        public static string WinexplorerSearch {
            get {
                return ResourceManager.GetString("WinexplorerSearch", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件密级控制只支持flv类型 的本地化字符串。
        /// </summary>
        public static string WinExplorerView001 {
            get {
                return ResourceManager.GetString("WinExplorerView001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络连接【本地 &lt;=&gt;远程】 的本地化字符串。
        /// </summary>
        public static string WinExplorerView002 {
            get {
                return ResourceManager.GetString("WinExplorerView002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络流量[{0}]PPS 的本地化字符串。
        /// </summary>
        public static string WinExplorerView003 {
            get {
                return ResourceManager.GetString("WinExplorerView003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 应用程序[{0}]正在运行,不允许执行销毁操作 的本地化字符串。
        /// </summary>
        public static string WinExplorerView004 {
            get {
                return ResourceManager.GetString("WinExplorerView004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 文件在使用中，请关闭后尝试。 的本地化字符串。
        /// </summary>
        public static string WinExplorerView005 {
            get {
                return ResourceManager.GetString("WinExplorerView005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 您已经确定执行文件或目录移动操作吗，文件或目录移动后将无法恢复至原路径，请酌情处理！ 的本地化字符串。
        /// </summary>
        public static string WinExplorerView006 {
            get {
                return ResourceManager.GetString("WinExplorerView006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 确认终止本应用程序更新吗？ 的本地化字符串。
        /// </summary>
        public static string WinExplorerView007 {
            get {
                return ResourceManager.GetString("WinExplorerView007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 应用阻止 的本地化字符串。
        /// </summary>
        public static string WinExplorerView008 {
            get {
                return ResourceManager.GetString("WinExplorerView008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未选择 的本地化字符串。
        /// </summary>
        public static string WorkEffciency001 {
            get {
                return ResourceManager.GetString("WorkEffciency001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 关闭效能分析 的本地化字符串。
        /// </summary>
        public static string WorkEffciency002 {
            get {
                return ResourceManager.GetString("WorkEffciency002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 清空数据 的本地化字符串。
        /// </summary>
        public static string WorkEffciency003 {
            get {
                return ResourceManager.GetString("WorkEffciency003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 立即统计 的本地化字符串。
        /// </summary>
        public static string WorkEffciency004 {
            get {
                return ResourceManager.GetString("WorkEffciency004", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 开启效能分析 的本地化字符串。
        /// </summary>
        public static string WorkEffciency005 {
            get {
                return ResourceManager.GetString("WorkEffciency005", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 统计日期 的本地化字符串。
        /// </summary>
        public static string WorkEffciency006 {
            get {
                return ResourceManager.GetString("WorkEffciency006", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 工作时间 的本地化字符串。
        /// </summary>
        public static string WorkEffciency007 {
            get {
                return ResourceManager.GetString("WorkEffciency007", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 上网时间 的本地化字符串。
        /// </summary>
        public static string WorkEffciency008 {
            get {
                return ResourceManager.GetString("WorkEffciency008", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 锁定时间 的本地化字符串。
        /// </summary>
        public static string WorkEffciency009 {
            get {
                return ResourceManager.GetString("WorkEffciency009", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 站外办公 的本地化字符串。
        /// </summary>
        public static string WorkEffciency010 {
            get {
                return ResourceManager.GetString("WorkEffciency010", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 网络应用 的本地化字符串。
        /// </summary>
        public static string WorkEffciency011 {
            get {
                return ResourceManager.GetString("WorkEffciency011", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 分类建议 的本地化字符串。
        /// </summary>
        public static string WorkEffciency012 {
            get {
                return ResourceManager.GetString("WorkEffciency012", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 加入统计 的本地化字符串。
        /// </summary>
        public static string WorkEffciency013 {
            get {
                return ResourceManager.GetString("WorkEffciency013", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 工作时间统计正在累计中，请稍后再查 的本地化字符串。
        /// </summary>
        public static string WorkTime001 {
            get {
                return ResourceManager.GetString("WorkTime001", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 再次累计 的本地化字符串。
        /// </summary>
        public static string WorkTime002 {
            get {
                return ResourceManager.GetString("WorkTime002", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 已经完成 的本地化字符串。
        /// </summary>
        public static string WorkTime003 {
            get {
                return ResourceManager.GetString("WorkTime003", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 &lt;table cellspacing=&quot;0&quot; style=&quot;font-family:Verdana;border-collapse:collapse;width:500px;&quot;&gt;&lt;tbody&gt;&lt;tr&gt;&lt;th scope=&quot;col&quot; style=&quot;padding:color:#23527C;color:#23527C;font-size:14px;padding:8px; border:solid 1px #cbd2d8;text-align:center&quot;&gt;&amp;nbsp;验证信息说明&lt;/th&gt;&lt;td style=&quot;color:rgb(255, 0, 0);padding:8px;border:solid 1px #cbd2d8;&quot;&gt;请登录NSec控制台点击进入【运维中心】-【账户管理】-【审计人管理】-【性能配置】，进行审计人【登录方式】设置为[用户实名]，使用此帐号重新登录即可。&lt;/td&gt;&lt;/tr&gt;&lt;/tbody&gt;&lt;/table&gt; 的本地化字符串。
        /// </summary>
        public static string wzBAExplanation {
            get {
                return ResourceManager.GetString("wzBAExplanation", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 尊敬的审计人：&lt;br /&gt; 的本地化字符串。
        /// </summary>
        public static string wzBAWelcome {
            get {
                return ResourceManager.GetString("wzBAWelcome", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 您的登录帐号类型必须为系统管理员类型及拥有系统管理员群组权限，才具备向导指引中的权限配置操作能力。 的本地化字符串。
        /// </summary>
        public static string wzPageUserSubTitle {
            get {
                return ResourceManager.GetString("wzPageUserSubTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 权限配置指引 的本地化字符串。
        /// </summary>
        public static string wzPageUserTitle {
            get {
                return ResourceManager.GetString("wzPageUserTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 策略向导 的本地化字符串。
        /// </summary>
        public static string WzPolicyName {
            get {
                return ResourceManager.GetString("WzPolicyName", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 信息安全管控平台NSec(简称NSec)自主研发,平台由控制台和终端工具组成,强调轻终端、适应多网络、提供精准、全面、多样化安全管控功能,旨在帮助企事业单位明确权责、加强监管、事后审计,对内合规有理、对外有序，有效规范非密网的可信使用. &lt;table cellspacing=&quot;0&quot; style=&quot;font-family:Verdana;border-collapse:collapse;width:100%;&quot;&gt;&lt;tbody&gt;&lt;tr&gt;&lt;th style=&quot;padding: color:#23527C;color:#23527C;font-size:14px;padding:8px; border:solid 1px #cbd2d8;text-align:center&quot; scope=&quot;col&quot;&gt;策略名称&lt;/th&gt;&lt;td style=&quot;color:rgb(0, 148, 0);padding:8px;border:solid 1px #cbd2d8;&quot;&gt;{0}&lt;/td&gt;&lt;th style=&quot;padding: color:#23527C;color:#23527C;font-size:14px;padding:8px; border:solid 1px #cbd2d8;text-align:center&quot; scope=&quot;col&quot;&gt;授权有效性&lt;/th&gt;&lt;td style=&quot;padding:8px;border:solid 1px #cbd2d8;&quot;&gt;{1}&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;th style=&quot;color:#23527C;padding:8px; border:solid 1px #cbd2d8;text-align:center&quot; scope=&quot;col&quot;&gt;软件部署&lt;/th&gt;&lt;td style=&quot;padding:8px;border:solid 1px #cbd2d8;&quot;&gt;{2}&lt;/td&gt;&lt;th style=&quot;padding: color:rgb(255, 110, 110);text-align:center;color:#23527C;font-size:14px;padding:8px; border:solid 1px #cbd2d8;&quot; scope=&quot;col&quot;&gt;配置提示&lt;/th&gt;&lt;td style=&quot;padding:8px;border:solid 1px #cbd2d8;&quot;&gt;{3}&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;th style=&quot;padding: color:#23527C;;color:#23527C;font-size:14px;padding:8px; border:solid 1px #cbd2d8;text-align:center&quot; scope=&quot;col&quot;&gt;策略生效情况&lt;/th&gt;&lt;td style=&quot;color:rgb(255, 110, 110);padding:8px;border:solid 1px #cbd2d8;&quot;&gt;{4}&lt;/td&gt;&lt;th style=&quot;padding: color:#23527C;color:#23527C;font-size:14px;padding:8px; border:solid 1px #cbd2d8;text-align:center&quot; scope=&quot;col&quot;&gt;终端安装成功数&lt;/th&gt;&lt;td style=&quot;color:rgb(255, 110, 110);padding:8px;border:solid 1px #cbd2d8;&quot;&gt;&lt;strong&gt;{5}&lt;/strong&gt;&lt;/td&gt;&lt;/tr&gt;&lt;/tbody&gt;&lt;/table&gt;&lt;br /&gt;· 策略内容：&lt;table cellspacing=&quot;0&quot; border=&quot;1&quot; style=&quot;line-height:100%;font-family:Verdana;border-collapse:collapse;width:100%;&quot;&gt;&lt;tbody&gt;&lt;tr&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080;text-align:center&quot;&gt;·会话内容·&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;聊天软件控制：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{6}&lt;/td&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;难以确字：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{7}&lt;/td&gt;&lt;th rowspan=&quot;9&quot; scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080;padding:5px; border:solid 1px #cbd2d8;text-align:center&quot;&gt;敏&lt;br /&gt;感&lt;br /&gt;词&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;风险：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{8}&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080;text-align:center&quot;&gt;·&lt;br /&gt;文&lt;br /&gt;件&lt;br /&gt;内&lt;br /&gt;容&lt;br /&gt;·&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;文件类型：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{9}&lt;/td&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;文件大小：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{10}&lt;/td&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;{插&lt;br /&gt;入&lt;br /&gt;词}&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;风险：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{11}&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;th scope=&quot;col&quot;&gt;&lt;span style=&quot;font-size:12px;color:#000080&quot;&gt;·网络制裁·&lt;/span&gt;&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;控制开关：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{12}&lt;/td&gt;&lt;th&gt;&lt;span style=&quot;font-size:12px;color:#000080&quot;&gt;{插&lt;br /&gt;入&lt;br /&gt;词}&lt;/span&gt;&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;风险：&lt;/th&gt;&lt;td style=&quot;font-size:12px;color:#000080&quot;&gt;{13}&lt;/td&gt;&lt;/tr&gt;&lt;/tbody&gt;&lt;/table&gt;&lt;br /&gt;&amp;nbsp;&lt;table cellspacing=&quot;0&quot; border=&quot;1&quot; style=&quot;line-height:100%;font-family:Verdana;border-collapse:collapse;width:100%;&quot;&gt;&lt;tbody&gt;&lt;tr&gt;&lt;th scope=&quot;col&quot; style=&quot;line-height:100%;font-size:12px;color:#000080;text-align:center;vertical-align:middle&quot;&gt;· 插&lt;br /&gt;入&lt;br /&gt;词&lt;br /&gt;·&lt;/th&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;{敏感值：}&lt;/th&gt;&lt;td style=&quot;padding:2px; border:solid 1px #cbd2d8;word-break:break-all&quot;&gt;&lt;font color=&quot;#000080&quot;&gt;{14}&lt;/font&gt;&lt;/td&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;{敏词数：}&lt;/th&gt;&lt;td style=&quot;padding:2px; border:solid 1px #cbd2d8;word-break:break-all&quot;&gt;&lt;font color=&quot;#000080&quot;&gt;{15}&lt;/font&gt;&lt;/td&gt;&lt;th scope=&quot;col&quot; style=&quot;font-size:12px;color:#000080&quot;&gt;{阀值：}&lt;/th&gt;&lt;td style=&quot;padding:2px; border:solid 1px #cbd2d8;word-break:break-all&quot;&gt;&lt;font color=&quot;#000080&quot;&gt;{16}&lt;/font&gt;&lt;/td&gt;&lt;/tr&gt;&lt;/tbody&gt;&lt;/table&gt; 的本地化字符串。
        /// </summary>
        public static string WzPolicyNameDes {
            get {
                return ResourceManager.GetString("WzPolicyNameDes", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 年 的本地化字符串。
        /// </summary>
        public static string year {
            get {
                return ResourceManager.GetString("year", resourceCulture);
            }
        }

        static TextResources() {
            ThisMonth = string.Format("{0}月份", System.DateTime.Now.Month);
            LastMonth = string.Format("{0}月份", System.DateTime.Now.AddMonths(-1).Month);
            LastYear = string.Format("{0}年", System.DateTime.Now.AddMonths(-1).Year);
        }
    }
}
