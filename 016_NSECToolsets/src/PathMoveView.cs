/*
 * Runs a timer-driven state machine that moves data from an old root to a new one, with an
 * optional database backup first. The states run in this order: backupInit, backuping (only when
 * backup is on), InitView, InitSuccess, Moving and MoveSuccess, ending at Allsuccess. The backup
 * runs on the BackupData worker and the file move on the MoveFileData worker, and each tick polls
 * whichever worker is active. Every tick adds progress messages to _data and rebinds them to the
 * grid. InitView(PathData) must supply the paths before the ticks that read them.
 */
namespace NSEC.Toolsets
{
	using NSEC.Toolsets.Core;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public partial class PathMoveView : DevExpress.XtraEditors.XtraUserControl
	{
		#region "声明"

		/// <summary>
		/// The only driver of progress; each state sets the interval for the next poll.
		/// </summary>
		private Timer _timer;
		private string _oldpath = "";
		private string _newpath = "";
		private readonly MoveFileData _background = new MoveFileData();
		private readonly List<MessageInfo> _data = new List<MessageInfo>();
		private bool _backup = true;
		/// <summary>
		/// Used twice: first for the backup, then for the dptools run on the new path once the
		/// files are moved.
		/// </summary>
		private readonly BackupData _backupground = new BackupData();

		/// <summary>
		/// Changed only by RefreshView, MovingFile and MoveSuccess; GetState exposes it.
		/// </summary>
		private InitState _state = InitState.none;

		private delegate void UpdateGridHandler(List<MessageInfo> datas);

		/// <summary>
		/// Raised once, with a null sender and the text "Allsuccess".
		/// </summary>
		public event CommonData.GetEnableEventHandler SuccessChange;

		#endregion "声明"

		public PathMoveView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 窗体重载，初始化定时器，启动计时器
		/// </summary>
		private void PathMoveView_Load(object sender, EventArgs e)
		{
			_timer = new Timer();
			// A 1 ms interval makes the first state run almost at once.
			_timer.Interval = 1;
			this._state = InitState.backupInit;
			_timer.Tick += new System.EventHandler(RefreshView);
			_timer.Start();
		}

		/// <summary>
		/// 控制计时器的全部响应内容，根据状态区分
		/// </summary>
		private void RefreshView(object sender, System.EventArgs e)
		{
			switch (this._state)
			{
				case InitState.backupInit:
					if (_backup)
					{
						SetText("正在备份数据库", "");

						// The timestamp string sorts lexically in time order, so the grid's
						// descending date sort shows the newest message first.
						_data.Add(new MessageInfo("备份初始化，请稍候...", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
						_data.Add(new MessageInfo("备份过程中请不要关闭此工具，以免造成数据损坏。", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));

						//启动线程备份数据库，状态切至 backuping
						_backupground.SetInit(RunCmdType.backup, "");
						_backupground.Start();
						this._state = InitState.backuping;
						// Polls the backup result once per second.
						_timer.Interval = 1000;
					}
					else
					{
						_timer.Interval = 1;
						this._state = InitState.InitView;
					}
					break;

				case InitState.backuping:
					if (_backup)
					{
						try
						{
							//判断数据看是否备份成功，如果成功则切至 InitView，如果失败则提示失败信息，状态切至MoveSuccess，停止计时器
							var param = _backupground.GetState().param;
							// A result of none means the backup is still running; any other value
							// ends this step.
							if (param != NSEC.DBBackup.DatabaseParam.none)
							{
								var _str = "";
								switch (param)
								{
									case NSEC.DBBackup.DatabaseParam.noFile:
										_str = "没有发现数据库，请确认是否安装Ping32。";
										_data.Add(new MessageInfo("没有发现数据库文件。", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
										break;

									case NSEC.DBBackup.DatabaseParam.fail:
										_str = "数据备份失败，请确认服务器是否正在运行。";
										_data.Add(new MessageInfo("数据库备份失败。", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
										break;

									case NSEC.DBBackup.DatabaseParam.success:
										_data.Add(new MessageInfo("数据库备份完成。", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
										this._state = InitState.InitView;
										break;
								}
								_backupground.End();
								// For noFile and fail, the timer stops in state MoveSuccess, so
								// that branch never runs and SuccessChange is not raised.
								if (!string.IsNullOrEmpty(_str))
								{
									SetText(_str, "");
									this._state = InitState.MoveSuccess;
									_timer.Stop();
								}
							}
						}
						catch (Exception)
						{
						}
					}
					break;

				case InitState.InitView:
					//备份完成，设置显示，切换至 InitSuccess
					SetText("正在移动", _newpath);
					_data.Add(new MessageInfo("正在初始化，请稍候...", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
					// Waits 3 seconds before the file count starts.
					_timer.Interval = 3000;
					this.progressBarControl1.EditValue = 0;
					this._state = InitState.InitSuccess;
					break;

				case InitState.InitSuccess:
					//统计文件数量确定进度条最大值，开始处理文件
					var _filecount = Count($@"{_oldpath}\tsdata");
					_filecount += Count($@"{_oldpath}\dbdata");
					this.progressBarControl1.Properties.Maximum = _filecount;

					_data.Add(new MessageInfo("初始化完成", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
					_background.SetPath(_oldpath, _newpath);
					_background.Start();
					_timer.Interval = 2000;
					this._state = InitState.Moving;
					break;

				case InitState.Moving:
					//处理文件
					MovingFile();
					break;

				case InitState.MoveSuccess:
					//处理文件成功，等待数据库处理完成后切换至 Allsuccess，向外部发回事件
					if (_backupground.GetState()._dptools)
					{
						_backupground.End();
						_data.Add(new MessageInfo("数据迁移成功", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), MessageType.none, MoveFileData.GenerateStringID()));
						MoveSuccess();
					}
					break;
			}
			InitData();
		}

		/// <summary>
		/// 函数回收刷新表格数据，使用代理中回调的方式使更改跨线程
		/// </summary>
		private void InitData()
		{
			// Once the grid has a handle, the rebind is queued on the UI thread. Before that, the
			// list is assigned directly.
			if (this.gcMessage.IsHandleCreated)
			{
				this.gcMessage.BeginInvoke(new UpdateGridHandler(this.BindCollection), new object[] { _data });
			}
			else
			{
				this.gcMessage.DataSource = _data;
			}
			// Fills the empty area white only when there are messages.
			gridView1.Appearance.Empty.BackColor = _data.Count <= 0 ? Color.Transparent : Color.White;
		}

		/// <summary>
		/// 处理移动文件后进度条回显函数，进度完成时结束线程，启动数据库处理并切换至 MoveSuccess 状态
		/// </summary>
		private void MovingFile()
		{
			// Each poll returns how many items were processed since the last one, plus their
			// messages.
			var _msg = _background.GetCount();
			_data.AddRange(_msg.info);
			this.progressBarControl1.Increment(_msg.count);

			// For example, with a maximum of 7, increments of 3 and then 4 reach 7 and end the
			// move.
			if (Convert.ToInt32(this.progressBarControl1.EditValue) >= this.progressBarControl1.Properties.Maximum)
			{
				try
				{
					//结束线程并切换状态
					_background.End();
					// Records the new path, then starts the dptools run against it.
					MoveFileData.SetPath(_newpath);
					_backupground.SetInit(RunCmdType.dptools, _newpath);
					_backupground.Start();
				}
				catch
				{
				}
				// The state advances even if the calls above threw.
				this._state = InitState.MoveSuccess;
			}
			else
			{
				// While work remains, the next poll comes after 1 ms.
				_timer.Interval = 1;
			}
		}

		/// <summary>
		/// 完成所有操作，切至 Allsuccess 状态，停止计时器，发回事件
		/// </summary>
		private void MoveSuccess()
		{
			SetText("您的数据迁移成功!", $@"您目前的数据所在位置为：{_newpath}");
			_timer.Stop();
			this._state = InitState.Allsuccess;

			if (SuccessChange != null)
				SuccessChange(null, this._state.ToString());
		}

		/// <summary>
		/// 设置状态文字及跟随的路径文字
		/// </summary>
		/// <param name="state">要显示的文字信息</param>
		/// <param name="path">跟随的文字信息</param>
		private void SetText(string state, string path)
		{
			this.lcState.Text = state;
			// Places the path label 20 px past the state label's right edge; for example, X 59
			// plus width 108 gives 187.
			this.lcPath.Location = new Point(this.lcState.Location.X + this.lcState.Width + 20, this.lcPath.Location.Y);
			this.lcPath.Text = path;
		}

		/// <summary>
		/// 获取当前状态
		/// </summary>
		public InitState GetState()
		{
			return this._state;
		}

		private void BindCollection(List<MessageInfo> collection)
		{
			// Rebinds while keeping focus and scroll: the focused row is found again by its guid,
			// or by its old handle when that guid is gone.
			int oldRow = 0;
			int oldTopRow = 0;
			object oldRowGuid = null;
			bool showLastRow = true;
			if (this.gridView1 != null)
			{
				oldRow = this.gridView1.FocusedRowHandle;
				oldTopRow = this.gridView1.TopRowIndex;
				oldRowGuid = this.gridView1.GetFocusedRowCellValue(this.gridView1.Columns["guid"]);
			}
			this.gcMessage.BeginUpdate();
			this.gcMessage.DataSource = collection;
			this.gcMessage.RefreshDataSource();
			if (this.gridView1 != null)
			{
				if (oldRowGuid != null)
				{
					for (int i = 0; i < this.gridView1.RowCount; i++)
					{
						// Guids are compared as strings.
						string rowGuid = this.gridView1.GetRowCellValue(i, gridView1.Columns["guid"]).ToString();
						if (rowGuid.Equals(oldRowGuid.ToString()))
						{
							this.gridView1.FocusedRowHandle = i;
							showLastRow = false;
							break;
						}
					}
				}
				if (showLastRow)
				{
					this.gridView1.FocusedRowHandle = oldRow;
				}
				this.gridView1.TopRowIndex = oldTopRow;
			}
			this.gcMessage.EndUpdate();
		}

		/// <summary>
		/// 外部向其传入相关路径
		/// </summary>
		public void InitView(PathData path)
		{
			// A null argument keeps the defaults: empty paths and backup on.
			if (path == null)
			{
				return;
			}
			this.lcPath.Text = path.newpath;
			_oldpath = path.oldpath;
			_newpath = path.newpath;
			_backup = path.backup;
		}

		/// <summary>
		/// 文件或文件夹计数函数，递归调用，统计文件数量及文件夹数量
		/// </summary>
		private static int Count(string src)
		{
			// Returns 0 for a missing path. An existing folder counts 1, plus its files, plus the
			// counts of its subfolders.
			int count = 0;
			if (Directory.Exists(src))
			{//是否为目录
				var dirs = Directory.GetDirectories(src);
				count++;                            //计数
				for (int i = 0; i < dirs.Length; i++)
				{//扫描子目录
					var count1 = Count(dirs[i]);
					count += count1;
				}
				var files = Directory.GetFiles(src);//读取源文件夹下的文件
				count += files.Length;
			}
			return count;
		}
	}
}
