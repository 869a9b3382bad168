using System;
namespace NSEC.Core2.Views.DesktopManagement
{
    public class UDiskDao
    {
        public string id { get; set; }
        public uint u_id { get; set; }
        public string sequence { get; set; }
        /// <summary>
        /// 友好名
        /// </summary>
        public string friname { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string des { get; set; }
        /// <summary>
        /// 登记备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 登记时间
        /// </summary>
        public string reg_date { get; set; }
        /// <summary>
        /// 最近使用时间
        /// </summary>
        public string lastuse_date { get; set; }
        public UDiskDao() { }
    }

    public class UDiskLicenseInfo
    {
        /// <summary>
        /// 特征码，用于验证解码的license信息
        /// </summary>
        public string crc { get; set; }
        /// <summary>
        /// U盘标记使用人
        /// </summary>
        public string Uid { get; set; }
        /// <summary>
        /// 绑定用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 显示用名字
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// u盘容量
        /// </summary>
        public string TotalNumberOfBytes { get; set; }
        /// <summary>
        /// U盘ID
        /// </summary>
        public UInt32 UDiskId { get; set; }
        /// <summary>
        /// U盘路径
        /// </summary>
        public string Drive { get; set; }
        /// <summary>
        /// 友好名
        /// </summary>
        public string Friname { get; set; }
        /// <summary>
        /// 状态可用1/不可用0
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// 状态核选框
        /// </summary>
        public bool StateCheck { get; set; }
        /// <summary>
        /// 标记U盘备注
        /// </summary>
        public string Mark { get; set; }
        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime Create_time { get; set; }
        /// <summary>
        /// 部门，1 申清高层，2 部门职位对等，3 部门下级
        /// 识别不到时。写入登记时存储为-1，就得自行识别
        /// </summary>
        public int Res { get; set; }
        public UDiskLicenseInfo() { }
    }
}
