using Newtonsoft.Json;
using NSEC.Util;

using HyperWebServer.Dal.Monitor.Record;

namespace HyperWebServer.Route.Global
{
    /// <summary>
    /// Indexes of statistics categories, assigned by position. The first nine match RecordType (Web
    /// through Clipboard). After that the two diverge: here 9 is AppLog, while in RecordType 9 is
    /// Record_USB.
    /// </summary>
    enum StatInfoType
    {
        Web = 0,    //上网次数
        IM,         //IM
        Mail,       //邮件
        File,       //文件
        Print,      //打印
        Capture,    //截屏
        LeakTrack,  //泄密风险
        PowerEvent, //关机
        Clipboard,  //剪切
        AppLog,     //软件日志"
        ScreenVideo ,//屏幕录像"
        DiskCrpt,  //磁头文件
        UnAuthedConnection, //非法连接
        IPSec,   //内网入侵防御
        MonitorPosts, //监控帖子
        IVEvent, //身份验证事件
        AssetsChanged, //资产指纹变更
        Keyboard,//监控按键
        Patch,//终端漏洞
        Efficiency,//工作效率
        WebOperate,
        /// <summary>
        /// The USB counters sit after WebOperate, not at RecordType's USB position.
        /// </summary>
        USB,
        USBCrypt,   //授权加密U盘
        USBAuthorized,  //授权非加密
        USBNormal,
        LeakInternet,//互联网泄漏 Src = 1,Dst,Both
        LeakUSB,//USB泄漏 Src = 1,Dst,Both
        LeakOther,//其他泄漏 Src = 1,Dst,Both
        /// <summary>
        /// The six LeakDocument..LeakFileOther entries follow MajorType's kinds. MajorType puts
        /// other first, while here the other entry comes last.
        /// </summary>
        LeakDocument,
        LeakPicture,
        LeakDraw,
        LeakMedia,
        LeakCode,
        LeakFileOther,
        /// <summary>
        /// The entries from here come in sensitive/non-sensitive pairs, with the sensitive entry
        /// first in each pair.
        /// </summary>
        p_web_sen,  //网页：敏感
        p_web,      //网页：不敏感
        p_im_sen,      //IM：敏感
        p_im,      //IM：不敏感
        p_netdisk_sen,      //网盘：敏感
        p_netdisk,      //网盘：不敏感
        p_mail_sen,      //邮箱：敏感
        p_mail,      //邮箱：不敏感
        p_udisk_sen,      //U盘：敏感
        p_udisk,      //U盘：不敏感
        p_other_sen,      //其他：敏感
        p_other,      //其他：不敏感
        t_document_sen,      //文档：敏感
        t_document,      //文档：不敏感
        t_picture_sen,      //影音：敏感
        t_picture,     //影音：不敏感
        t_drawing_sen,      //图纸：敏感
        t_drawing,      //图纸：不敏感
        t_media_sen,      //媒体文件：敏感
        t_media,      //媒体文件：不敏感
        t_code_sen,      //代码：敏感
        t_code,      //代码：不敏感
        t_other_sen,      //其他文件：敏感
        t_other,      //其他文件：不敏感
        /// <summary>
        /// Appended after the pairs. Adding new categories at the end leaves the existing values
        /// unchanged.
        /// </summary>
        HardwareChanged, 
        SoftwareChanged,
        USBTrans, //U盘审计次数
    }
}
