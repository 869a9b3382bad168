/*
 * Downloads backup files on a background thread and tracks each file's state in an XML file under
 * the config directory. Start passes the list to DownThread. DownThread first renames entries
 * whose pathName clashes within the batch or with a file already on disk, records each in the XML,
 * then downloads them one at a time through GetDownLoad. A transfer goes through NSTP when the
 * URL's first eight characters contain "\static" and through HttpDownLoad otherwise, and the
 * item's state becomes 1 on success or 2 on failure. GetState reads the XML back into objects, and
 * DownFile fetches a single file into a per-uid folder, reusing a copy already there.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

using NSEC.Core;
using NSEC.Core.Models.Backup.Dao;
using NSEC.Core.ReportForm;
using NSEC.Core.Util;
using NSEC.Core2.Views.HTTP;
using NSEC.Util;

namespace NSEC.Core2.Views.DocSecurity
{
	public class DownLoadMoreData
	{
		/// <summary>
		/// Returns at once. A background thread does not keep the process alive, so unfinished
		/// downloads stop when the application exits.
		/// </summary>
		public void Start(List<BackupFileInfo> data)
		{
			var thread = new Thread(DownThread)
			{
				IsBackground = true
			};
			thread.Start(data);
		}

		private void DownThread(object obj)
		{
			var data = new List<BackupFileInfo>();
			data = obj as List<BackupFileInfo>;
			if (data.Count > 0)
			{
				// Renaming and XML recording cover the whole batch before any transfer starts.
				GetPathName(data);

				foreach (BackupFileInfo info in data)
				{
					GetDownLoad(info);
				}
			}
		}

		/// <summary>
		/// Returns true only when the transfer succeeds. An empty url skips both the transfer and
		/// the XML update. With downloadone set, the item is also written to the XML before the
		/// transfer, because a single download has not been recorded by GetPathName.
		/// </summary>
		public static bool GetDownLoad(BackupFileInfo info, bool downloadone = false)
		{
			bool result = false;
			string data = string.Format("下载终端 {0} 修改时间为 {1:yyyy-MM-dd HH:mm:ss} 的备份文件", info.Name, info.modify_time);
			var p = new NSEC.Core2.ReportForm.AdminOperateLogInfo(AppProfile.Token.ID,
				(int)AdminOperateModule.USER_OPERATE_MODULE_DATA_COLLECT,
				(int)AdminOperateAction.USER_OPERATE_DOWNLOAD_BACK_FILE, data, System.DateTime.Now);
			if (!string.IsNullOrEmpty(info.url))
			{
				if (downloadone)
				{
					CreateDownLoadXml(info);
				}
				bool flag = false;
				// A URL of eight characters or fewer leaves flag false, so the item ends in state
				// 2.
				if (!string.IsNullOrEmpty(info.url) && info.url.Length > 8)
				{
                    if (info.url.Substring(0, 8).Contains("\\static"))
					{
                        flag = NSTP.TSDownloadFileToFile(info.url, info.File_path, null);
					}
					else
					{
						flag = HttpDownLoad.HttpDownLoadFile(info.url, info.File_path, info.id);
					}
				}
				if (flag)
				{
					result = true;
					info.file_state = 1;
				}
				else
				{
					info.file_state = 2;
				}
				// Runs after the state is set. In CreateDownLoadXml, an existing item with stored
				// state 0 takes the new state.
				CreateDownLoadXml(info);
			}
			return result;
		}

		/// <summary>
		/// Saves to DataDir\FileBackup\&lt;uid&gt;\&lt;text after the url's last backslash&gt; and
		/// returns that path through filepath. If the folder exists and the file is already there,
		/// it returns true with no transfer. A newly created folder always downloads. An empty url
		/// returns false and leaves filepath unchanged.
		/// </summary>
		public static bool DownFile(BackupFileInfo backup, ref string filepath)
		{
			bool result = false;
			if (!string.IsNullOrEmpty(backup.url))
			{
				string str = backup.url.Substring(backup.url.LastIndexOf('\\') + 1);
				 string str2 = string.Format("{0}\\{1}\\{2}", AppProfile.DataDir, "FileBackup", backup.uid);
				filepath = string.Format("{0}\\{1}",str2,str);
				if (!System.IO.Directory.Exists(str2))
				{
					System.IO.Directory.CreateDirectory(str2);
				}
				else if (System.IO.File.Exists(filepath))
				{
					return true;
				}
				if (!string.IsNullOrEmpty(backup.url) && backup.url.Length > 8)
				{
                    if (backup.url.Substring(0, 8).Contains("\\static"))
					{
                        result = NSTP.TSDownloadFileToFile(backup.url, filepath, null);
					}
					else
					{
						result = HttpDownLoad.HttpDownLoadFile(backup.url, filepath, backup.id);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Entries that share a pathName are removed and re-added at the end of the list. The first
		/// keeps its name and later ones get a "(n)" suffix, so three "a.doc" become "a.doc",
		/// "a(1).doc", "a(2).doc". File_path is rebuilt by cutting out the old name and appending
		/// the new one.
		/// </summary>
		private static void GetPathName(List<BackupFileInfo> data)
		{
			foreach (var u in data.GroupBy(x => x.pathName).Where(x=>x.Count()>1).ToList())
			{
				int i = 0;
				foreach (var item in u)
				{
					data.Remove(item);
					if (i > 0)
					{
						string[] array = item.pathName.Split(new char[] { '.' });
						string s1 = item.pathName;
						string t1 = item.File_path.Substring(0, item.File_path.LastIndexOf(".", System.StringComparison.Ordinal) >= 0 ? item.File_path.LastIndexOf(".", System.StringComparison.Ordinal) : item.File_path.Length);
						if (s1.Contains("(") && s1.Contains(")"))
						{
							// If File_path without its extension ends in a numeric "(n)", counting
							// continues from n+1 and that old suffix is removed from the name.
							string s2 = t1.Substring(t1.LastIndexOf("(", System.StringComparison.Ordinal), t1.Length - t1.LastIndexOf("(", System.StringComparison.Ordinal));
							if (IsNumber(s2.Replace("(", "").Replace(")", "")))
							{
								i = System.Convert.ToInt16(s2.Replace("(", "").Replace(")", "")) + 1;
								array[0] = array[0].Replace(s2, "");
							}
						}
						// Only the text before the first dot and the segment after it are kept, so
						// "a.tar.gz" becomes "a(1).tar".
						item.pathName = string.Format("{0}({1}){2}", array[0], i, array.Length > 1 ? "." + array[1] : "");
						item.File_path = string.Format("{0}{1}",item.File_path.Replace(s1,""), item.pathName);
					}
					i++;
					data.Add(item);
				}
			}
			// Each entry is then moved past files already on disk and stamped with the current
			// time. If that creates new clashes, the whole pass runs again recursively before the
			// items are written to the XML.
			foreach (BackupFileInfo info in data)
			{
				GetPathName(info);
				info.down_time = System.DateTime.Now;
			}
			if (data.GroupBy(x => x.pathName).Where(x => x.Count() > 1).ToList().Count>0)
			{
				GetPathName(data);
			}
			foreach (BackupFileInfo item in data)
			{
				CreateDownLoadXml(item);
			}
		}

		private static bool IsNumber(string value)
		{
			return Regex.IsMatch(value, "^[+-]?\\d+$");
		}

		/// <summary>
		/// While the target path exists, a "(n)" counter is raised. The first pass only moves num
		/// from 0 to 1, so an existing "a.doc" becomes "a(1).doc", then "a(2).doc" if that also
		/// exists. An empty url leaves the names unchanged.
		/// </summary>
		private static void GetPathName(BackupFileInfo info)
		{
			if (!string.IsNullOrEmpty(info.url))
			{
				string text = info.pathName;
				string str = info.File_path;
				int num = 0;
                while (System.IO.File.Exists(str))
				{
					string[] array = text.Split(new char[] { '.' });
					string text2 = array.Length > 1 ? "." + array[1] : "";
					string text3 = array[0];
					
                    string s1 = str.Substring(0, str.LastIndexOf(".", System.StringComparison.Ordinal) >= 0 ? str.LastIndexOf(".", System.StringComparison.Ordinal) : str.Length);
                    if (s1.Contains("(") && s1.Contains(")"))
                    {
                        string s2 = s1.Substring(s1.LastIndexOf("(", System.StringComparison.Ordinal), s1.Length - s1.LastIndexOf("(", System.StringComparison.Ordinal));
                        if (IsNumber(s2.Replace("(", "").Replace(")", "")))
                        {
                            num = System.Convert.ToInt16(s2.Replace("(", "").Replace(")", "")) + 1;
                            text3 = array[0].Replace(s2, "");
                        }
                    }
					if (num > 0)
					{
						// The folder comes from the original File_path, so the renamed file stays
						// in the same directory.
						string text4 = info.File_path.Substring(0, info.File_path.LastIndexOf("\\", System.StringComparison.Ordinal));
						str = string.Format("{0}\\{1}({2}){3}", new object[]
						{
							text4,
							text3,
							num,
							text2
						});
						text = string.Format("{0}({1}){2}", text3, num, text2);
					}
					num++;
				}
				info.pathName = text;
                info.File_path = str;
			}
		}

        /// <summary>
        /// Shared by GetState and CreateDownLoadXml, and computed once when the class is first
        /// used.
        /// </summary>
        private static readonly string Savexml = string.Format("{0}\\\\{1}", AppProfile.ConfigDir, "DownloadBackup.xml");

		/// <summary>
		/// Returns an empty list when the file is missing or the DownLoad root has no children.
		/// Each child with attributes becomes one entry, with id and state read through
		/// AttributesZero.
		/// </summary>
		public static List<BackupFileInfo> GetState()
		{
			List<BackupFileInfo> list = new List<BackupFileInfo>();
			string xmlFile = Savexml;
            if (System.IO.File.Exists(xmlFile))
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load(xmlFile);
				XmlNode xmlNode = xmlDocument.SelectSingleNode("DownLoad");
				if (xmlNode != null && xmlNode.ChildNodes.Count > 0)
				{
					foreach (XmlNode xmlNode2 in xmlNode)
					{
						if (xmlNode2.Attributes != null)
						{
							BackupFileInfo item = new BackupFileInfo
							{
								id = CommonUtil.AttributesZero(xmlNode2.Attributes["id"]),
								pathName = CommonUtil.IsNullAttributes(xmlNode2.Attributes["filename"]),
								url = CommonUtil.IsNullAttributes(xmlNode2.Attributes["url"]),
								file_state = (CommonUtil.AttributesZero(xmlNode2.Attributes["state"])),
                                File_path = CommonUtil.IsNullAttributes(xmlNode2.Attributes["down_path"]),
								down_time = System.Convert.ToDateTime(CommonUtil.IsNullAttributes(xmlNode2.Attributes["time"]))
							};
							list.Add(item);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Items are matched by id. Stored 0 with new 0 is left unchanged. Stored 0 with a non-zero
		/// new state updates only the state. A non-zero stored state with new 0 overwrites time,
		/// name, path, url and state. If no node matched, including when both states are non-zero,
		/// a new item is appended.
		/// </summary>
		private static void CreateDownLoadXml(BackupFileInfo info,bool fail = false)
		{
			XmlDocument doc = new XmlDocument();
			bool flag = false;
			if (System.IO.File.Exists(Savexml))
			{
				doc.Load(Savexml);
				XmlNode xmlNode = doc.SelectSingleNode("DownLoad");
				bool flag2 = false;
                if (null != xmlNode && xmlNode.ChildNodes.Count > 0)
				{
					foreach (XmlNode xmlNode2 in xmlNode)
					{
						if (xmlNode2.Attributes != null)
						{
							if (!fail)
							{
                                if (CommonUtil.AttributesZero(xmlNode2.Attributes["id"]) == info.id)
								{
                                    if (CommonUtil.AttributesZero(xmlNode2.Attributes["state"]) == 0 && info.file_state == 0)
									{
										flag2 = true;
									}
                                    else if (CommonUtil.AttributesZero(xmlNode2.Attributes["state"]) == 0 && info.file_state != 0)
									{
										xmlNode2.Attributes["state"].Value = info.file_state.ToString();
										flag2 = true;
									}
                                    else if (CommonUtil.AttributesZero(xmlNode2.Attributes["state"])!= 0 && info.file_state == 0)
									{
										xmlNode2.Attributes["time"].Value = info.down_time.ToString("yyyy-MM-dd HH:mm:ss");
										xmlNode2.Attributes["filename"].Value = info.pathName;
										xmlNode2.Attributes["down_path"].Value = info.File_path;
										xmlNode2.Attributes["url"].Value = info.url;
										xmlNode2.Attributes["state"].Value = info.file_state.ToString();
										flag2 = true;
									}
								}
							}
							else
							{
								// With fail set, only the first node that has attributes is
								// examined: a stored 0 becomes 2, and the file is saved before
								// returning.
								int num = 2;
								if (xmlNode2.Attributes["state"].Value.Equals("0"))
								{
									xmlNode2.Attributes["state"].Value = num.ToString();
								}
								doc.Save(Savexml);
								return;
							}
						}
					}
				}
				if (!flag2)
				{
					XmlElement xmlElement2 = doc.CreateElement("item");
					CreateItem(info, xmlElement2);
					xmlNode.AppendChild(xmlElement2);
				}
			}
			else
			{
				// With no XML file, Create builds the root and this first item, and the Save below
				// writes it.
				flag = true;
			}
			if (flag)
			{
				Create(doc, info);
			}
			doc.Save(Savexml);
		}

		/// <summary>
		/// Builds a DownLoad root holding the single item in the given document. The caller saves
		/// it.
		/// </summary>
		private static System.Xml.XmlDocument Create(System.Xml.XmlDocument doc, BackupFileInfo info)
		{
			XmlElement xmlElement = doc.CreateElement("DownLoad");
			doc.AppendChild(xmlElement);
			XmlElement xmlElement2 = doc.CreateElement("item");
			DownLoadMoreData.CreateItem(info, xmlElement2);
			xmlElement.AppendChild(xmlElement2);
			return doc;
		}

		/// <summary>
		/// The time attribute records the current moment rather than info.down_time.
		/// </summary>
		private static XmlElement CreateItem(BackupFileInfo info, XmlElement item)
		{
			item.SetAttribute("id", info.id.ToString());
			item.SetAttribute("filename", info.pathName);
			item.SetAttribute("url", info.url);
			item.SetAttribute("state", info.file_state.ToString());
			item.SetAttribute("down_path", info.File_path);
			item.SetAttribute("state", info.file_state.ToString());
			item.SetAttribute("time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			return item;
		}
	}
}
