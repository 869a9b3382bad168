using Microsoft.Win32;
using NSEC.Common.Shaders;

namespace NSEC.Core.Models.Monitor
{
    // 会话类型
    public enum IMFlg
    {
        none =0,
        sound = 1,      // 音频
        /// <summary>
        /// Members after sound take implicit values two, three and four, so inserting a member here
        /// shifts them.
        /// </summary>
        redpacke,       // 红包
        transfer,       // 转账
        thumb,          // 点赞
    }

    // 计算机监控以及图片相关的设定
    public enum CAPTURE_TYPE
    {
        /// <summary>
        /// Explicit values keep the capture kind stable if members are reordered.
        /// </summary>
        SmartSnap = 0, // 智能截屏
        CameraSnap = 1, // 摄像机截屏
    }

    // 截屏的图片(7.2新添加)
    public enum SNAP_ERROR
    {
        success = 0, // 成功
        failed = 1, // 失败
        loading = 2, // 加载中
    }

    // 图片因文件不存在或没有规定格式而显示为信息提示图片
    public enum PicFlg
    {
        Default = 0,//默认
        Success = 1,//成功
        Failed = 2,//失败
        Nofile = 3,//找不到指定文件
        Error = 4,//不正确的记录
    }

    // 搜索类型（监控内查询和搜索时设定）
    public enum SearchType
    {
        Display = 0, // 查询
        All = 1, // 搜索

        /// <summary>
        /// none is two, after the two real search modes, so a zero default means Display, not none.
        /// </summary>
        none = 2,//无
    }

    public enum MailType
    {
        Success = 0,//成功 
        Uninstall = 1,//未安装 
        Cannotfind = 2,//找不到文件 
    }

    public enum IMExportType
    {
        /// <summary>
        /// Scope widens from one friend (2) to all friends (1) to every chat on the terminal (0).
        /// </summary>
        all = 0,//终端全部聊天,
        userall = 1, //终端对好友全部聊天,
        user = 2, //终端对与某个好友聊天
    }
}
