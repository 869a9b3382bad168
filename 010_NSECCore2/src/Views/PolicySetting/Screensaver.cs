/*
 * Converts desktop-background and screensaver settings between a Screensaver object and a Base64
 * string of UTF-8 XML. It also copies chosen images into a local folder and fetches the server's
 * image archive on a background thread. ClientDesktopData.CreateXML and GetClientDesktopSetting
 * write and read a ClientDesktop root with desktop_background and screensaver elements, and
 * CopyFile stores an image under its guid plus type. DownloadImage receives the wanted image
 * records through SetDatas, which starts a thread that downloads and unzips the archive and keeps
 * the records whose guid plus type names an extracted file. Callers poll GetHasData for the
 * outcome and then read the list with GetDatas.
 */
using NSEC.Core;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace NSEC.Core2.Views.PolicySetting
{
    /// <summary>
    /// Settings model: waitTime is in minutes here but in seconds in the XML, and LockSreen lists
    /// the images the screensaver shows.
    /// </summary>
    public class Screensaver
    {
        public Screensaver()
        {
            // position starts at 1, and GetClientDesktopSetting overwrites it only when a
            // desktop_background element is present.
            this.position = 1;
        }
        public int backon { get; set; }
        public int change { get; set; }
        public int position { get; set; }
        public DesktopBackgroundInfo back = new DesktopBackgroundInfo();
        public int lockon { get; set; }
        public int waitTime { get; set; }
        public int intervalTime { get; set; }
        public List<DesktopBackgroundInfo> LockSreen = new List<DesktopBackgroundInfo>();
    }

    /// <summary>
    /// An image record: type is appended directly to guid to form the stored file name, and path is
    /// the local file once it has been found.
    /// </summary>
    public class DesktopBackgroundInfo
    {
        public string guid { get; set; }
        public string type { get; set; }
        public string path { get; set; }
        public string imageName { get; set; }
    }


    public class ClientDesktopData
    {
        public static string CreateXML(Screensaver data)
        {
            string result = string.Empty;
            // A null argument gives the empty string.
            if (null != data)
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("ClientDesktop");
                doc.AppendChild(root);               
                // The background element is written only when back.path is set, yet path itself is
                // not written; the image is identified by guid, type and imageName.
                if (!string.IsNullOrEmpty(data.back.path))
                {
                    XmlElement desktopElement = doc.CreateElement("desktop_background");
                    desktopElement.SetAttribute("on", data.backon.ToString());
                    desktopElement.SetAttribute("change", data.change.ToString());
                    desktopElement.SetAttribute("position", data.position.ToString());
                    desktopElement.SetAttribute("guid", data.back.guid);
                    desktopElement.SetAttribute("type", data.back.type);
                    desktopElement.SetAttribute("imageName", data.back.imageName);
                    root.AppendChild(desktopElement);
                }

                XmlElement screensaverElement = doc.CreateElement("screensaver");
                screensaverElement.SetAttribute("on", data.lockon.ToString());
                // Minutes become seconds here; for example, 5 is written as 300.
                screensaverElement.SetAttribute("waitTime", (data.waitTime*60).ToString());
                screensaverElement.SetAttribute("intervalTime", data.intervalTime.ToString());
                root.AppendChild(screensaverElement);
                if (data.LockSreen.Count >0)
                {
                    foreach (var item in data.LockSreen)
                    {
                        // Each lock-screen image becomes an Images child of screensaver, and
                        // GetClientDesktopSetting reads these back in the same order.
                        XmlElement Images = doc.CreateElement("Images");
                        Images.SetAttribute("guid", item.guid);
                        Images.SetAttribute("type", item.type);
                        Images.SetAttribute("imageName", item.imageName);
                        screensaverElement.AppendChild(Images);
                    }
                }

                result = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(doc.InnerXml));
            }
            return result;
        }



        /// <summary>
        /// Folder that CopyFile copies images into.
        /// </summary>
        public static string files = AppProfile.DataDir + "\\ScreensaverSetting";
        public static string console_desktop = AppProfile.DataDir + "\\ScreensaverSetting\\DesktopBackground.zip";
        public static string server_desktop =  "\\static\\config\\DesktopBackground.zip";
        public static string local = AppProfile.DataDir + "\\Screensaver";
        public static List<string> fileNames = new List<string>();
        public static string setting = AppProfile.DataDir + "\\DesktopBackground.zip";
        /// <summary>
        ///  解析桌面背景及屏保设置
        /// </summary>
        /// <param name="additional"></param>
        public static Screensaver GetClientDesktopSetting(string additional)
        {
            // A null or empty input, or a document whose ClientDesktop has no children, returns
            // the defaults, including position 1.
            Screensaver screensaverInfo = new Screensaver();
            if (!string.IsNullOrEmpty(additional))
            {
                additional = Encoding.UTF8.GetString(Convert.FromBase64String(additional));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(additional);
                XmlElement dataInfo = (XmlElement)doc.SelectSingleNode("ClientDesktop");

                if (null != dataInfo && dataInfo.ChildNodes.Count > 0)
                {
                   
                    XmlElement desktopElement = (XmlElement)dataInfo.SelectSingleNode("desktop_background");
                    if (null != desktopElement)
                    {
                        screensaverInfo.back.guid = CommonUtil.IsNullAttributes(desktopElement.Attributes["guid"]);
                        screensaverInfo.back.type = CommonUtil.IsNullAttributes(desktopElement.Attributes["type"]);
                        screensaverInfo.backon = CommonUtil.AttributesZero(desktopElement.Attributes["on"]);
                        screensaverInfo.change = CommonUtil.AttributesZero(desktopElement.Attributes["change"]);
                        // back.path is never filled from the XML, so a parsed object has no local
                        // path until one is set elsewhere.
                        screensaverInfo.position = CommonUtil.AttributesZero(desktopElement.Attributes["position"]);
                        screensaverInfo.back.imageName = CommonUtil.IsNullAttributes(desktopElement.Attributes["imageName"]);
                    }

                    XmlElement screensaverElement = (XmlElement)dataInfo.SelectSingleNode("screensaver");
                    if (null != screensaverElement)
                    {
                        screensaverInfo.lockon = CommonUtil.AttributesZero(screensaverElement.Attributes["on"]);
                        // Seconds go back to minutes by integer division; for example, 150 becomes
                        // 2.
                        screensaverInfo.waitTime = CommonUtil.AttributesZero(screensaverElement.Attributes["waitTime"]) / 60;
                        screensaverInfo.intervalTime = CommonUtil.AttributesZero(screensaverElement.Attributes["intervalTime"]);
                        if (screensaverElement.ChildNodes.Count > 0)
                        {
                            foreach (XmlNode xml in screensaverElement.ChildNodes)
                            {
                                // Nodes without attributes, such as text or comment nodes, are
                                // skipped.
                                if (xml.Attributes !=null)
                                { 
                                    DesktopBackgroundInfo info = new DesktopBackgroundInfo();
                                    info.guid = CommonUtil.IsNullAttributes(xml.Attributes["guid"]);
                                    info.type = CommonUtil.IsNullAttributes(xml.Attributes["type"]);
                                    info.imageName = CommonUtil.IsNullAttributes(xml.Attributes["imageName"]);
                                    screensaverInfo.LockSreen.Add(info);
                                }
                            }
                        }
                    }
                    
                }
            }
            return screensaverInfo;
        }

        /// <summary>
        /// 复制文件
        /// </summary>
        /// <param name="path">本地图片路径</param>
        /// <param name="guid">唯一标示</param>
        /// <param name="type">文件后缀</param>
        /// <param name="imageName">原始文件名称</param>
        /// <returns></returns>
        public static bool CopyFile(string path, string guid, string type,string imageName)
        {
            // When path does not contain guid, the image is treated as new: it is copied over any
            // file named imageName in the folder and then renamed to guid plus type. For example,
            // C:\pics\sea.jpg with guid abc and type .jpg ends up as abc.jpg. Otherwise it is
            // copied straight to that name without overwrite.
            bool result = false;
            try
            {
                if (!path.Contains(guid)) //图片名称不等于标示，证明是新图片
                {                   
                    File.Copy(path, files + "\\" + imageName, true);
                    File.Move(files + "\\" + imageName, files + "\\" + guid + type);
                }
                else
                {
                     
                    File.Copy(path, files + "\\" + guid + type); //同样的图片再次上传 
                }

                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                Logger.Log(LOG_LEVEL.DEBUG, ex.Message, "DESKTOPFILE_OPERATION_ERROR");
            }
          
            return result;
        }




        /// <summary>
        /// Returns the first entry whose file name, extension included, equals guid exactly and
        /// case-sensitively. image is set true only on a match and is left untouched otherwise.
        /// </summary>
        private static string GetPath(string guid,List<string> fileNames,ref bool image)
        {
            string path = string.Empty;
            for (int i = 0; i < fileNames.Count; i++)
            {
                var file = new FileInfo(fileNames[i]);
                if (file.Name.Equals(guid))
                {
                    image = true;
                    path = fileNames[i];
                    break;
                }
            }
            return path;
        }
    }

    public class DownloadImage
    {
        public static string server_desktop = "\\static\\config\\DesktopBackground.zip";
        public static string local = AppProfile.DataDir + "\\Screensaver";
        private Thread _thread;
        private object _lock = new object();
        /// <summary>
        /// datas is replaced as a whole under _lock, while getDatas is static, so records passed to
        /// SetDatas are shared by all instances.
        /// </summary>
        private List<DesktopBackgroundInfo> datas = new List<DesktopBackgroundInfo>();
        private List<string> fileNames = new List<string>();
        private static List<DesktopBackgroundInfo> getDatas = new List<DesktopBackgroundInfo>();

        private bool isDownload { get; set; }

        /// <summary>
        /// Status: 0 after SetDatas, 3 once the fetch has found images, 2 when it found none.
        /// </summary>
        private int isGetData { get; set; }

        /// <summary>
        /// 获在线桌面
        /// </summary>
        /// <returns></returns>
        public List<DesktopBackgroundInfo> GetDatas()
        {
            // Returns the list itself, not a copy. RefreshData swaps in a new list rather than
            // changing this one, so a reader keeps the list it already has.
            lock (this._lock)
            {
                return datas;
            }
        }


        public void Start()
        {
            // A call while a thread is still assigned does nothing; RefreshData clears _thread at
            // its end so a later call can start again.
            if (_thread == null)
            {
                isDownload = true;
                _thread = new Thread(new ThreadStart(RefreshData));
                _thread.IsBackground = true;
                _thread.Start();
            }
        }


        /// <summary>
        /// 桌面获取状态
        /// </summary>
        /// <returns></returns>
        public int GetHasData()
        {
            return isGetData;
        }

        public void SetDatas(List<DesktopBackgroundInfo> info)
        {
            // The status is reset before the thread starts, so a poll made right after this call
            // sees 0 until the thread finishes.
            this.isGetData = 0;
            getDatas = info;
            Start();
        }


        public void End()
        {
            this.isDownload = false;
        }


        private void RefreshData()
        {
            var usbdata = this.GetReportData();
            // The status goes to 3 and drops to 2 when nothing matched; in that case the previous
            // datas stay in place.
            this.isGetData = 3;
            if (usbdata.Count > 0)
            {
                lock (_lock)
                {
                    this.datas = usbdata;
                }
            }
            else
            {
                this.isGetData = 2;
            }

            Thread.Sleep(1);
            // Clearing the field lets a later Start create a new thread.
            _thread = null;
        }


        /// <summary>
        /// 获取桌面背景
        /// </summary>
        /// <returns></returns>
        private List<DesktopBackgroundInfo> GetReportData()
        {
            List<DesktopBackgroundInfo> info = new List<DesktopBackgroundInfo>();
            // An existing folder is emptied by deleting and recreating it.
            if (!Directory.Exists(local))
            {
                Directory.CreateDirectory(local);
            }
            else
            {
                Directory.Delete(local, true);
                Directory.CreateDirectory(local);
            }
            string ZipPath = local + "\\DesktopBackground.zip";
            // Downloads the server archive into the fresh folder; UnZipFile is then passed
            // fileNames, and the matching below reads the extracted paths from it.
            NSTP.TSDownloadFileToFile(server_desktop, ZipPath, null);
            if (CompressionHelper.UnZipFile(ZipPath,ref fileNames))
            {
                lock (_lock)
                { 
                    // Records are matched by guid plus type against file names. A match sets path
                    // on the caller's own record object, and records without a match are left out.
                    foreach (var item in getDatas)
                    {
                        bool image = false;
                        string path = GetPath(item.guid + item.type, fileNames, ref image);
                        if (image)
                        {
                            item.path = path;
                            info.Add(item);
                        }
                    }
                }
                // isDownload is cleared and the archive deleted only when unzipping succeeds.
                this.isDownload = false;
                File.Delete(ZipPath);
            }

            return info;
        }


        /// <summary>
        /// Same lookup as ClientDesktopData.GetPath: the first exact, case-sensitive file-name
        /// match, with image set only when one is found.
        /// </summary>
        private static string GetPath(string guid, List<string> fileDatas, ref bool image)
        {
            string path = string.Empty;
            for (int i = 0; i < fileDatas.Count; i++)
            {
                var file = new FileInfo(fileDatas[i]);
                if (file.Name.Equals(guid))
                {
                    image = true;
                    path = fileDatas[i];
                    break;
                }
            }
            return path;
        }
    }
}
