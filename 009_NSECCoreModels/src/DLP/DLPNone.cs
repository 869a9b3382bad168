namespace NSEC.Core.Models.DLP
{
	/// <summary>
	/// Rule returns ProcessState.
	/// </summary>
	public enum ProcessState
	{
		/// <summary>
		/// 拒绝
		/// </summary>
		Reject = 0,
		/// <summary>
		/// 允许
		/// </summary>
		Accept = 1,
		/// <summary>
		/// 等待处理
		/// </summary>
		Pending = 2,
	}

	/// <summary>
	/// Rule operation like insert,update,delete.
	/// </summary>
	public enum RuleOperation
	{
		/// <summary>
		/// Normal is 0, the value of a record that has no pending change.
		/// </summary>
		Normal = 0,
		Insert = 1,
		Update = 2,
		Delete = 3,
		Create = Insert,
		Edit = Update,
	}
	/// <summary>
	/// Rule data can do what like add,edit,delete.
	/// </summary>
	public enum RulePermission
	{
		/// <summary>
		/// Normal is 0, the unset value, meaning no permission override.
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 在DLP框架下级发布高于上级
		/// </summary>
		Higher = 1,
		/// <summary>
		/// 上级降低权限
		/// </summary>
		Lower = 2,
	}
}
