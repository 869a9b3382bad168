/*
 * Turns the download manager's task list into DownLoadInfo rows for display. GetDownloadInfos
 * reads every task from the NSFTP_DL_Mgr singleton and looks up an icon by file extension. It then
 * computes a percentage and maps the task state to status text and a size string, and GetDownSize
 * formats the byte counts. Errors are logged and the rows built so far are returned.
 */
using NSEC.Core.Models.Operations;
using NSEC.Core.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NSEC.Util;

namespace NSEC.Core.Models.Others
{
    public class FileTaskInfo
    {
        /// <summary>
        /// 获取所有下载信息
        /// </summary>
        /// <returns></returns>
        public static List<DownLoadInfo> GetDownloadInfos()
        {
            var rtnValue = new List<DownLoadInfo>();
            try
            {
                // Rows come out in the order GetTasks returns the tasks.
                List<NSFTP_DL_Task> v_tasks = NSFTP_DL_Mgr.GetInstance().GetTasks();
                foreach (NSFTP_DL_Task v_task in v_tasks)
                {
                    string v_ext = Path.GetExtension(v_task.file);

                    // Tasks whose file name has no extension are skipped and never shown.
                    if (v_ext == null || string.IsNullOrEmpty(v_ext))
                        continue;

                    Bitmap v_icon = RemoteFile.icon_of_path_large(v_ext, false).ToBitmap();
                    string v_name = Path.GetFileName(v_task.file);

                    // Progress is an integer percent: 512 of 2048 bytes gives 25. A total of zero
                    // or less gives 0 instead of dividing by zero.
                    DownLoadInfo v_downLoadInfo = new DownLoadInfo
                    {
                        Uid = v_task.uid,
                        Guid = v_task.guid,
                        Icon = v_icon,
                        FileName = v_name,
                        Progress = (v_task.total <= 0 ? 0 : (v_task.downloaded * 100 / v_task.total)),
                        Uri = v_task.uri,
                        DownState = v_task.state,
                        Dst = v_task.dst,
                        downloaded=v_task.downloaded,
                        total=v_task.total
                    };

                    // States outside these four leave State null.
                    switch (v_task.state)
                    {
                        case NSFTP_DOWN_TYPE.NSFTP_DOWN_SUCCESS:
                            v_downLoadInfo.State = string.Format("已完成 - {0}", GetDownSize(v_task.total));
                            break;
                        case NSFTP_DOWN_TYPE.NSFTP_DOWN_DOWNLOADING:
                            v_downLoadInfo.State = "正在下载";
                            break;
                        case NSFTP_DOWN_TYPE.NSFTP_DOWN_SUSPEND:
                            v_downLoadInfo.State = "暂停";
                            break;
                        case NSFTP_DOWN_TYPE.NSFTP_DOWN_UNKNOWN:
                            v_downLoadInfo.State = "下载失败";
                            break;
                        default:
                            break;
                    }

                    // Finished and failed tasks show no size text; the others show
                    // downloaded/total, e.g. "1.5KB/3MB".
                    if (v_task.state == NSFTP_DOWN_TYPE.NSFTP_DOWN_SUCCESS || v_task.state == NSFTP_DOWN_TYPE.NSFTP_DOWN_UNKNOWN)
                    {
                        v_downLoadInfo.Rate = "";
                    }
                    else
                    {
                        v_downLoadInfo.Rate = string.Format("{0}/{1}", GetDownSize(v_task.downloaded), GetDownSize(v_task.total));
                    }

                    rtnValue.Add(v_downLoadInfo);
                }
            }
            catch (System.Exception oe)
            {
                // Any exception ends the loop early; rows added before it are still returned.
                Logger.Log(LOG_LEVEL.ERROR, "DOWNLOADFILEDATA_ERROR!!" + oe.Message);
            }

            return rtnValue;
        }

        /// <summary>
        /// Formats a byte count with one decimal: 500 gives "500B", 1536 gives "1.5KB" (1.5 KiB),
        /// and 3145728 gives "3MB" (3072 KiB, which is at least 1024). Values under 1024, including
        /// negatives, stay in bytes.
        /// </summary>
        private static string GetDownSize(long bit)
        {
            double tempValue = 0;
            string retVal = string.Format("{0}B", bit);
            tempValue = bit / 1024.0;
            if (tempValue >= 1024)
            {
                retVal = string.Format("{0}MB", Math.Round(tempValue / 1024, 1));
            }
            else if (tempValue >= 1 && tempValue < 1024)
            {
                retVal = string.Format("{0}KB", Math.Round(tempValue, 1));
            }
            return retVal;
        }
    }
}
