namespace NSEC.Toolsets.Core
{
	using global::Common;
	using NSEC.DBBackup;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Threading;

	/// <summary>
	/// BackupData 的执行结果：param 为备份结果，_dptools 为数据路径配置已完成
	/// </summary>
	public class BackupState
	{
		public DatabaseParam param { get; set; }
		public bool _dptools { get; set; }
	}

	/// <summary>
	/// 在后台线程中执行命令：backup 用 mysqldump 把数据库备份到安装目录的 dbbackup 下；
	/// dptools 把数据库数据目录（安装目录 mysql\my.ini 的 datadir）改到新目录的 dbdata
	/// </summary>
	public class BackupData
	{
		private RunCmdType _type;
		private string _path = "";
		private Thread _thread;
		private readonly BackupState _state = new BackupState();

		public void SetInit(RunCmdType type, string path)
		{
			_type = type;
			_path = path;
		}

		public void Start()
		{
			if (_type == RunCmdType.backup)
			{
				_state.param = DatabaseParam.none;
			}
			else
			{
				_state._dptools = false;
			}
			_thread = new Thread(_type == RunCmdType.backup ? (ThreadStart)Backup : DPTools);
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

		public BackupState GetState()
		{
			return _state;
		}

		private void Backup()
		{
			var dir = Path.Combine(MoveFileData.InstallDir, "dbbackup");
			var file = Path.Combine(dir, $"{ServerProfile.DBName}_{DateTime.Now:yyyyMMddHHmmss}.sql");
			var psi = new ProcessStartInfo("mysqldump", $"-h {ServerProfile.DBServer} -P {ServerProfile.DBPort} -u {ServerProfile.DBUser} --single-transaction --routines --result-file=\"{file}\" {ServerProfile.DBName}");
			psi.EnvironmentVariables["MYSQL_PWD"] = ServerProfile.DBPassword;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.RedirectStandardError = true;
			var param = DatabaseParam.fail;
			try
			{
				Directory.CreateDirectory(dir);
				using (var p = Process.Start(psi))
				{
					var err = p.StandardError.ReadToEnd();
					p.WaitForExit();
					param = p.ExitCode == 0 ? DatabaseParam.success : err.Contains("Unknown database") ? DatabaseParam.noFile : DatabaseParam.fail;
				}
			}
			catch (Win32Exception)
			{
				param = DatabaseParam.noFile;
			}
			catch (Exception)
			{
			}
			if (param != DatabaseParam.success && File.Exists(file))
			{
				File.Delete(file);
			}
			_state.param = param;
		}

		private void DPTools()
		{
			try
			{
				var ini = Path.Combine(MoveFileData.InstallDir, "mysql", "my.ini");
				if (File.Exists(ini))
				{
					var lines = File.ReadAllLines(ini);
					for (int i = 0; i < lines.Length; i++)
					{
						if (lines[i].TrimStart().StartsWith("datadir", StringComparison.OrdinalIgnoreCase))
						{
							lines[i] = $"datadir=\"{Path.Combine(_path, "dbdata").Replace('\\', '/')}\"";
						}
					}
					File.WriteAllLines(ini, lines);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				_state._dptools = true;
			}
		}
	}
}
