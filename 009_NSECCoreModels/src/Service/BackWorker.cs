/*
 * Starts a background thread that loads activation data, the application and website libraries and
 * the suffix database once, then keeps the thread in an endless sleep loop. The four loads share
 * one try, so a failure skips every later load and is only logged.
 */
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Models.NetManagement;
using NSEC.Core.Services;
using NSEC.Util;
using System;
using System.Threading;

namespace NSEC.Core.Models.Service
{
    public static class BackWorker
    {
        public static void StartWorker()
        {
            // IsBackground lets the process exit without waiting for this never-ending thread.
            Thread td = new Thread(new ThreadStart(InitWorkerThread));
            td.IsBackground = true;
            td.Start();
        }
        private static void InitWorkerThread()
        {
            try
            {
                //激活信息
                Activation.GetInstance().GetApplicationCode();

                //应用程序库
                AppBanData.GetAppLib();

                //网址库
                WebsiteLibData.GetWebLib();

                //加载后缀库
                LeakTrackData.DownloadSuffixDB();

            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR,"DOWNLOAD_LIB_ERROR!!" +  e.Message);
            }

            while (true)
            {
                // While activation is forbidden each pass waits 30 minutes (1800 × 1000 ms),
                // otherwise 60 seconds.
                if (AppProfile.ActivationState.State == ActState.StateForbid)
                {
                    Thread.Sleep(1800 * 1000);
                    continue;
                }
                Thread.Sleep(60 * 1000);
            }
        }
    }
}
