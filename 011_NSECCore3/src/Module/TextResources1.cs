/*
 * Holds fixed Chinese display strings as public static fields, grouped by feature: file approval,
 * network control, watermark, document protection, file control, document safety, screen safety,
 * storage device and equipment control. The fields are not readonly, so any code can replace a
 * label at runtime. GetData in FileApprovalHandlercs reads FileApproval001 to 008 for state and
 * file-type labels, and 011 for its error log.
 */
namespace NSEC.Core3.Module
{
    /// <summary>
    /// À©Õ¹ÀàËµÃ÷
    /// </summary>
    public class TextResources1
    {
        //ÎÄ¼þ¿ØÖÆ
        public static string FileApproval001 = "待审批";
        /// <summary>
        /// FileApproval001 to 003 mean pending, approved and rejected. GetData gives these labels
        /// to states 0, 1 and 2.
        /// </summary>
        public static string FileApproval002 = "审批通过";
        public static string FileApproval003 = "审批驳回";
        /// <summary>
        /// FileApproval004 to 008 mean other, document, image, drawing and multimedia, matching
        /// file type codes "0" to "4" in the additional XML.
        /// </summary>
        public static string FileApproval004 = "其他";
        public static string FileApproval005 = "文档";
        public static string FileApproval006 = "图片";
        public static string FileApproval007 = "图纸";
        public static string FileApproval008 = "多媒体";
        /// <summary>
        /// FileApproval009 to 011 report a file parse failure, a database update failure and a
        /// database query failure.
        /// </summary>
        public static string FileApproval009 = "文件解析失败！";
        public static string FileApproval010 = "更新数据库失败！";
        public static string FileApproval011 = "查询数据库失败！";
        /// <summary>
        /// FileApproval012 to 016 are section titles: general settings, permission settings,
        /// screenshot control, identity authentication and energy saving.
        /// </summary>
        public static string FileApproval012 = "常规设置";
        public static string FileApproval013 = "权限设置";
        public static string FileApproval014 = "截屏管控";
        public static string FileApproval015 = "身份认证";
        public static string FileApproval016 = "节能设置";
        /// <summary>
        /// FileApproval017 to 019 hold an export-to-Excel caption, a default workbook name and a
        /// save-dialog filter in "description|pattern" form.
        /// </summary>
        public static string FileApproval017 = "导出Excel";
        public static string FileApproval018 = "策略信息.xls";
        public static string FileApproval019 = "Excel文件(*.xls)|*.xls";
        /// <summary>
        /// FileApproval020 to 023 mean saved successfully, hint, warning and enabled.
        /// </summary>
        public static string FileApproval020 = "保存成功！";
        public static string FileApproval021 = "提示";
        public static string FileApproval022 = "警告";
        public static string FileApproval023 = "开启";
        /// <summary>
        /// FileApproval024 to 029 are validation prompts. For example, 026 says the size range for
        /// outgoing files is set wrong.
        /// </summary>
        public static string FileApproval024 = "请填写文件操作审计类型。"; 
        public static string FileApproval025 = "请至少输入一个关键词进行设置。";
        public static string FileApproval026 = "限制外发文件大小区间设置错误。";
        public static string FileApproval027 = "请填写有效的允许外发文件类型。";
        public static string FileApproval028 = "水印文字及水印显示至少选择一个使用";
        public static string FileApproval029 = "编号无效";

        //ÍøÂç¹Ü¿Ø
        public static string NetCtrl001 = "常规设置";
        public static string NetCtrl002 = "浏览网站";
        public static string NetCtrl003 = "即时通讯";
        public static string NetCtrl004 = "电子邮件";
        public static string NetCtrl005 = "文件外发";

        //Â·¾¶Ë®Ó¡
        public static string WaterMarker001 = "水印文字及水印显示至少选择一个使用";
        public static string WaterMarker002 = "编号无效";

        //ÎÄµµ·ÀÐ¹
        public static string DocPrevent001 = "发送方式拦截功能的关键词不能为空。";
        /// <summary>
        /// This says at least one valid program must be enabled in the file control policy.
        /// </summary>
        public static string DocControl001 = "文件管控策略中至少开启一个有效程序。";

        //ÎÄŒþ¹ÜÀí
        public static string FileCtrl001 = "文件操作审计设置内容不能为空。";
        public static string FileCtrl002 = "文件外发审计设置内容不能为空。";
        public static string FileCtrl003 = "文件管控内容不能为空。";
        public static string FileCtrl004 = "发送拦截内容不能为空。";

        public static string FileCtrl005 = "常规设置";
        public static string FileCtrl006 = "文档安全";
        public static string FileCtrl007 = "屏幕安全";
        public static string FileCtrl008 = "打印安全";

        /// <summary>
        /// DocSafty entries name send or upload channels, such as a cloud drive, a mail client and
        /// a remote-access tool.
        /// </summary>
        public static string DocSafty001 = "保存到360安全云盘";
        public static string DocSafty002 = "通过网易邮箱大师发送";
        public static string DocSafty003 = "上传到百度网盘";
        public static string DocSafty004 = "Foxmail";
        public static string DocSafty005 = "TeamViewer";
        public static string DocSafty006 = "网易邮箱大师";

        /// <summary>
        /// These are the default screen watermark text, meaning company confidential, and the
        /// SimSun font name.
        /// </summary>
        public static string ScreenSafty001 = "公司机密";
        public static string ScreenSafty002 = "宋体";

        public static string StorageDevice001 = "常规设置";
        public static string StorageDevice002 = "权限设置";

        public static string EquipmentCtrl001 = "常规设置";
        public static string EquipmentCtrl002 = "权限设置";
        public static string EquipmentCtrl003 = "加密设置";
        public static string EquipmentCtrl004 = "端口设置";
        public static string EquipmentCtrl005 = "设备管理";
        public static string EquipmentCtrl006 = "硬件变更";
        public static string EquipmentCtrl007 = "提示";
        /// <summary>
        /// EquipmentCtrl008 to 011 are prompts for empty key, type, removable-storage encryption
        /// and exception settings.
        /// </summary>
        public static string EquipmentCtrl008 = "请至少选择一个密钥进行设置。";
        public static string EquipmentCtrl009 = "请至少选择一个类型进行设置。";
        public static string EquipmentCtrl010 = "移动存储加密内容不能为空";
        public static string EquipmentCtrl011 = "例外设置内容不能为空";
    }
}
