namespace NSEC.Toolsets.Core
{
	/// <summary>
	/// PathMoveView 的流程状态
	/// </summary>
	public enum InitState
	{
		none,
		backupInit,
		backuping,
		InitView,
		InitSuccess,
		Moving,
		MoveSuccess,
		Allsuccess
	}

	/// <summary>
	/// BackupData 执行的命令：备份数据库，或迁移后重新配置数据路径
	/// </summary>
	public enum RunCmdType
	{
		backup,
		dptools
	}

	public enum MessageType
	{
		none
	}
}
