/*
 * Holds the uid, user name, department name and IP of a user being dragged between departments,
 * plus a flg marker that both constructors start as an empty string.
 */
namespace NSEC.Core.Models.Organization
{
    /// <summary>
    /// 拖拽用户用的基本信息类
    /// </summary>
    public class UserConBasic
    {
        public UserConBasic()
        {
            flg = "";
        }

        public UserConBasic(string uid, string uname, string divName, string ip)
        {
            Uid = uid;
            UserName = uname;
            DivName = divName;
            flg = "";
            IP = ip;
        }

        #region 成员

        public string Uid { get; set; }

        public string UserName { get; set; }

        public string DivName { get; set; }

        public string IP { get; set; }

        #endregion

        /// <summary>
        /// done 用于判断是否已经处理过的标识:* 和 空格 
        /// </summary>
        public string flg { get; set; }
    }
}
