namespace NSEC.Toolsets.Core
{
	public class CommonData
	{
		/// <summary>
		/// 状态变化通知，state 为 InitState 的名称
		/// </summary>
		public delegate void GetEnableEventHandler(object sender, string state);
	}
}
