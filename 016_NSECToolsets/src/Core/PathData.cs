namespace NSEC.Toolsets.Core
{
	/// <summary>
	/// 迁移参数：旧数据目录（含 tsdata、dbdata）、新数据目录、迁移前是否备份数据库
	/// </summary>
	public class PathData
	{
		public string oldpath { get; set; }
		public string newpath { get; set; }
		public bool backup { get; set; }
	}
}
