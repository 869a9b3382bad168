namespace NSEC.Core2.Views.Ultimate
{
    public  class CommonData
    {
        /// <summary>
        /// Maps a module or leak-category key to its display name; unknown keys are returned
        /// unchanged. Two keys share the same name.
        /// </summary>
        public static string GetDES(string key)
        {
            string des = "";
            switch (key)
            {
                case "Web":
                    des = "浏览网站";
                    break;
                case "IM":
                    des = "即时通讯";
                    break;
                case "Mail":
                    des = "电子邮件";
                    break;
                case "LeakTrack":
                    des = "文件外发";
                    break;
                case "LeakWeb":
                    des = "网站";
                    break;
                case "LeakInternet":
                    des = "文件外发";
                    break;
                case "LeakIM":
                    des = "聊天";
                    break;
                case "LeakMail":
                    des = "邮件";
                    break;
                case "LeakNetdisk":
                    des = "网盘";
                    break;
                case "LeakDocument":
                    des = "文档";
                    break;
                case "LeakInternetOther":
                    des = "其他";
                    break;
                case "LeakPicture":
                    des = "图片";
                    break;
                case "LeakDraw":
                    des = "图纸";
                    break;
                case "LeakMedia":
                    des = "多媒体";
                    break;
                case "LeakCode":
                    des = "代码";
                    break;
                case "LeakFileOther":
                    des = "未定义";
                    break;
                case "LeakUSB":
                    des = "移动存储";
                    break;
                default:
                    des = key;
                    break;
            }
            return des;
        }
    }
}
