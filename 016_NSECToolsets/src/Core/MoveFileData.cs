namespace NSEC.Toolsets.Core
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Threading;
	using System.Xml;

	/// <summary>
	/// GetCount 的返回值：上次取走以后新增的消息，以及新处理的文件夹和文件个数
	/// </summary>
	public class MoveCount
	{
		public List<MessageInfo> info { get; set; }
		public int count { get; set; }
	}

	/// <summary>
	/// 在后台线程中把旧目录下的 tsdata、dbdata 移到新目录，按文件夹和文件计数（与 PathMoveView.Count 相同）
	/// </summary>
	public class MoveFileData
	{
		private static readonly string[] Folders = { "tsdata", "dbdata" };

		/// <summary>
		/// 安装目录：本工具（NSEC.Toolsets）所在目录，与服务器程序及其配置文件在一起
		/// </summary>
		internal static readonly string InstallDir = Path.GetDirectoryName(typeof(MoveFileData).Assembly.Location);
		private string _oldpath = "";
		private string _newpath = "";
		private Thread _thread;
		private readonly object _locker = new object();
		private List<MessageInfo> _info = new List<MessageInfo>();
		private int _count;

		public static string GenerateStringID()
		{
			return Guid.NewGuid().ToString("N");
		}

		public void SetPath(string oldpath, string newpath)
		{
			_oldpath = oldpath;
			_newpath = newpath;
		}

		public void Start()
		{
			_thread = new Thread(Run);
			_thread.IsBackground = true;
			_thread.Start();
		}

		public void End()
		{
			if (_thread != null && _thread.IsAlive)
			{
				_thread.Join();
			}
		}

		public MoveCount GetCount()
		{
			lock (_locker)
			{
				var result = new MoveCount { info = _info, count = _count };
				_info = new List<MessageInfo>();
				_count = 0;
				return result;
			}
		}

		private void Run()
		{
			foreach (var name in Folders)
			{
				Move(Path.Combine(_oldpath, name), Path.Combine(_newpath, name));
			}
		}

		private void Move(string src, string dst)
		{
			if (!Directory.Exists(src))
			{
				return;
			}
			Directory.CreateDirectory(dst);
			Add($"正在移动 {src}", 1);
			foreach (var dir in Directory.GetDirectories(src))
			{
				Move(dir, Path.Combine(dst, Path.GetFileName(dir)));
			}
			foreach (var file in Directory.GetFiles(src))
			{
				string msg = null;
				try
				{
					var target = Path.Combine(dst, Path.GetFileName(file));
					if (File.Exists(target))
					{
						File.Delete(target);
					}
					File.Move(file, target);
				}
				catch (Exception ex)
				{
					msg = $"移动 {file} 失败：{ex.Message}";
				}
				Add(msg, 1);
			}
			try
			{
				if (Directory.GetFileSystemEntries(src).Length == 0)
				{
					Directory.Delete(src);
				}
			}
			catch (Exception)
			{
			}
		}

		private void Add(string message, int count)
		{
			lock (_locker)
			{
				if (message != null)
				{
					_info.Add(new MessageInfo(message, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, GenerateStringID()));
				}
				_count += count;
			}
		}

		/// <summary>
		/// 记录新的数据路径：安装目录中各程序配置文件（appSettings 的 TSData，由 Common.ServerProfile 读取）指向新的 tsdata
		/// </summary>
		public static void SetPath(string newpath)
		{
			var tsdata = Path.Combine(newpath, "tsdata");
			foreach (var file in Directory.GetFiles(MoveFileData.InstallDir, "*.exe.config"))
			{
				var doc = new XmlDocument();
				doc.Load(file);
				var settings = doc.DocumentElement.SelectSingleNode("appSettings") as XmlElement;
				if (settings == null)
				{
					settings = doc.CreateElement("appSettings");
					doc.DocumentElement.AppendChild(settings);
				}
				var item = settings.SelectSingleNode("add[@key='TSData']") as XmlElement;
				if (item == null)
				{
					item = doc.CreateElement("add");
					item.SetAttribute("key", "TSData");
					settings.AppendChild(item);
				}
				item.SetAttribute("value", tsdata);
				doc.Save(file);
			}
		}
	}
}
