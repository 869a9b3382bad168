/*
 * Runs resumable file transfers on background threads and fetches server responses over HTTP,
 * alongside a few plain data holders. A transfer task starts one thread that gives the NSFTP
 * client its byte offset, the remaining length and a progress callback. Each callback adds to the
 * shared counter. When the counter reaches the total, the callback marks success and posts a popup
 * to NsftpDone. Stop or UploadStop clears the thread and the flag, so a later start resumes from
 * the saved count.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.Core.Models.Operations;
using NSEC.Util;
using NSEC.Common;

namespace NSEC.Core.Services
{
    public class NotifyServiceMask
    {
        public uint mask;
        public double send;
        public double recv;
    }

    public class ThreadPara
    {
        public int[] rows;
        public string path;
    }

    /// <summary>
    /// The downloaded field also counts bytes for uploads, and both start methods share the one
    /// thread slot, so a task records at most one transfer thread at a time.
    /// </summary>
    public class NSFTP_DL_Task : ICloneable
    {
        public string guid;
        public string uid;
        public string file;
        public string uri;
        public string md5;
        public string dst;
        public long downloaded;
        public long total;
        public NSFTP_DOWN_TYPE state;

        Thread thread;
        bool isDownload;
        bool isUpload;

        public void Start()
        {
            // A non-null thread means a transfer is recorded as running, so a second Start is
            // ignored until Stop clears it.
            if (thread == null)
            {
                thread = new Thread(TaskThread);
                thread.IsBackground = true;
                isDownload = true;
                thread.Start();
            }
        }
        void TaskThread()
        {
            NSFTP temp = new NSFTP(uid);
            // Resumes at downloaded and asks only for what remains: with total 1000 and 600 done,
            // it asks for 400 bytes from offset 600.
            temp.DownloadFile(uri, dst, downloaded, total - downloaded, DlCallback);
        }

        public void Stop()
        {
            isDownload = false;
            // Dropping the reference lets a later Start spawn a fresh thread; if the old thread is
            // still calling back, it then counts as superseded and gets false.
            thread = null;
        }

        bool DlCallback(ref int downloadedThisTime)
        {
            if (Superseded())
            {
                return false;
            }
            // After Stop, the null thread is not treated as superseded, so one last chunk is still
            // counted before false is returned.
            downloaded = this.downloaded + downloadedThisTime;
            // Success needs an exact match: with total 1000 and 600 done, a 400-byte chunk reaches
            // 1000 and posts the popup.
            if (downloaded == total)
            {
                state = NSFTP_DOWN_TYPE.NSFTP_DOWN_SUCCESS;
                PopupsInfo popi = new PopupsInfo() { title = uid, content = file };
                NsftpDone.GetInstance().AddNewInfo(popi);
            }
            return isDownload;
        }

        /// <summary>
        /// True in a transfer whose thread has been replaced by a later Start or UploadStart; the
        /// field is read once, since Stop may clear it meanwhile.
        /// </summary>
        bool Superseded()
        {
            Thread current = thread;
            return current != null && current != Thread.CurrentThread;
        }

        public void UploadStart()
        {
            if (thread == null)
            {
                thread = new Thread(UploadTaskThread);
                thread.IsBackground = true;
                isUpload = true;
                thread.Start();
            }
        }
        void UploadTaskThread()
        {
            NSFTP temp = new NSFTP(uid);
            temp.UploadFile(uri, dst, downloaded, total - downloaded, DlUploadCallback);
        }

        public void UploadStop()
        {
            isUpload = false;
            thread = null;
        }

        bool DlUploadCallback(ref int uploadedThisTime)
        {
            if (Superseded())
            {
                return false;
            }
            downloaded = this.downloaded + uploadedThisTime;
            if (downloaded == total)
            {
                state = NSFTP_DOWN_TYPE.NSFTP_UPLOAD_SUCCESS;
                PopupsInfo popi = new PopupsInfo() { title = uid, content = file };
                NsftpDone.GetInstance().AddNewInfo(popi);
            }
            return isUpload;
        }

        /// <summary>
        /// The copy is shallow and shares the thread reference, so while the original runs, Start
        /// on the clone does nothing.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }


    public class RequestHelper
    {
        /// <summary>
        /// Decodes with Encoding.Default, whose code page depends on the platform; null bytes or
        /// any exception give an empty string.
        /// </summary>
        public static string GetHttpRequestS(String uri, String uid)
        {
            string strResult = string.Empty;
            try
            {
                byte[] buffResult = GetHttpRequestB(uri, uid);
                if (null != buffResult)
                {
                    strResult = Encoding.Default.GetString(buffResult);
                }
            }
            catch
            {

            }

            return strResult;
        }

        public static byte[] GetHttpRequestB(String uri, String uid)
        {
            byte[] bRes = null;
            string testUrl = string.Format("http://{0}:{1}/{2}", AppProfile.ServIP, AppProfile.SVPort, uri);
            RequestItem item = new RequestItem()
            {
                URL = testUrl,
                ResultType = ResultType.Byte,
                Timeout = 1000,
            };
            item.Header.Add("NSEC-UID", AppProfile.Token.ID);

            try
            {
                HttpHelper helper = new HttpHelper();
                ResponseItem resp;
                resp = helper.Request(item);
                // Any status other than 200 OK, or any thrown exception, leaves the result null.
                if (resp.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    bRes = resp.ResultByte;
                }
            }
            catch
            {

            }

            return bRes;
        }
    }

    public class WebClass
    {
        public string domain;
        public string name;
        public WebRelated related;
        public WebType type;
    }
}
