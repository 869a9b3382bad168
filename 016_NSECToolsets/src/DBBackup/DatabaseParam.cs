namespace NSEC.DBBackup
{
	/// <summary>
	/// 数据库备份结果：none 仍在进行，noFile 没有找到数据库，fail 备份失败，success 备份完成
	/// </summary>
	public enum DatabaseParam
	{
		none,
		noFile,
		fail,
		success
	}
}
