using NSEC.Core.PO;
using NSEC.Core.Models.DLP;
using NSEC.Core.Services;


namespace NSEC.Core.Models.Others
{
    public class Popups
    {

        private static readonly Popups instance = new Popups();

        /// <summary>
        /// 获取未读的弹出信息条目数
        /// </summary>
        private int lastAlertUnreadCount = 0;

        public static Popups GetInstance()
        {
            return instance;
        }

        private Popups()
        {
        }

        /// <summary>
        /// 获取弹出提醒消息
        /// </summary>
        /// <returns></returns>
        public PopupsInfo GetPopups()
        {
            PopupsInfo popupsInfo = null;
            popupsInfo = DLPMessage.GetDecryptInfo();

            if (popupsInfo == null)
            {
                popupsInfo = NsftpDone.GetInstance().GetLastedInfo();

                if (popupsInfo == null)
                {
                    popupsInfo = GetAlertPopups();
                }
            }

            if (popupsInfo != null)
            {
                if (string.IsNullOrEmpty(popupsInfo.title) || string.IsNullOrEmpty(popupsInfo.content))
                {
                    popupsInfo = null;
                }
            }
            return popupsInfo;
        }

        private PopupsInfo GetAlertPopups()
        {
            if (GlobalState.GetInstance().UnreadAlert <= lastAlertUnreadCount)
            {
                return null;
            }
            lastAlertUnreadCount = GlobalState.GetInstance().UnreadAlert;
            return GlobalState.GetInstance().LatestPopup;
        }
    }
}
