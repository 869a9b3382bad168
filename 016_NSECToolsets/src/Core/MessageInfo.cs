namespace NSEC.Toolsets.Core
{
	/// <summary>
	/// 迁移过程中显示在表格中的一条消息
	/// </summary>
	public class MessageInfo
	{
		public MessageInfo(string message, string date, MessageType type, string guid)
		{
			this.message = message;
			this.date = date;
			this.type = type;
			this.guid = guid;
		}

		public string message { get; set; }
		public string date { get; set; }
		public MessageType type { get; set; }
		public string guid { get; set; }
	}
}
