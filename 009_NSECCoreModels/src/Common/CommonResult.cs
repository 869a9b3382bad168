using NSEC.Core.Util;

namespace NSEC.Core.Models.Common
{
    public enum CommonError
    {
        Success = 0,
        Info,
        Note,
        Error,
        // The other spellings callers use.
        CANCEL,
        OK = Success,
        SUCCESS = Success,
        Sucess = Success,
        commStatus_Success = Success,
        NONE = Success,
        None = Success,
        PARAM = Error,
        IllegalParam = Error,
        Exception = Error,
        DB_ERROR = Error,
        SelectError = Error,
    }

    /// <summary>
    /// Status for policy to push to terminal uses.
    /// </summary>
    public enum Policy2Flg
    {
        /// <summary>
        /// Default means no push action has been decided.
        /// </summary>
        Default = 0,
        /// <summary>
        /// To insert the policy to MiddleMachine database.
        /// </summary>
        Insert,
        /// <summary>
        /// To update the data if it's in the MiddleMachine database.
        /// </summary>
        Update,
        HasPriority,
        Modify = Update,
    }
    /// <summary>
    /// Flag ID is put.
    /// </summary>
    public static class PolicyPushId
    {
        /// <summary>
        /// Local porlicy push to terminal uses.
        /// </summary>
        public const int POLICY = 1;
        /// <summary>
        /// Deployment results push to terminal uses.
        /// </summary>
        public const int DEAPPRESULT = 16;
		/// <summary>
		/// Dlptasks table push to terminal uses.
		/// </summary>
		public const int DLPTASKS = 32;
		/// <summary>
		/// Distribution system push to terminal uses.
		/// </summary>
		public const int DISTRIBUTION_SYSTEM = 64;
		/// <summary>
		/// Distribution admin push to terminal uses.
		/// </summary>
		public const int DISTRIBUTION_ADMIN = 128;
		/// <summary>
		/// Distribution user push to terminal uses.
		/// </summary>
		public const int DISTRIBUTION_USER = 256;
        /// <summary>
        /// Config changed push to terminal uses.
        /// </summary>
        public const int CONFIGCHANGED = 512;
		/// <summary>
		/// DCKey changed push to terminal uses.
		/// </summary>
		public const int DCKEYCHANGED = 1024;
        /// <summary>
        /// Uninstallapplication table push to terminal uses.
        /// </summary>
        public const int UNINSTALLAPPLICATION = 11;
        /// <summary>
        /// Fileapproval table push to terminal uses.
        /// </summary>
        public const int APPROVAL_FILE = 12;
    }

    public enum MonitorTrend
    {
        /// <summary>
        /// 增长▲
        /// </summary>
        Up = 0,
        /// <summary>
        /// 下降▼
        /// </summary>
        Down = 1,
        /// <summary>
        /// 涨跌一致
        /// </summary>
        Equal = 2,
        /// <summary>
        /// 比较两个数不能比较
        /// </summary>
        Question = 3,
        UP = Up,
        DOWN = Down,
        FLAT = Equal,
        QUESTION = Question,
    }

    public enum UserType
    {
        /// <summary>
        /// The trailing numbers give the codes each user type maps to; Both covers codes 1 and 3.
        /// </summary>
        Both = 0,	// 1,3
        Nis,		// 1
        Des,		// 3
        Dts,			// 4
        // The views' names: computers take NIS policies, users DES ones, departments and whole
        // terminals both; AVAILABLE keeps NIS-authorised terminals, UNAVAILABLE DES-authorised ones.
        Computer = Nis,
        PC = Nis,
        AVAILABLE = Nis,
        User = Des,
        UNAVAILABLE = Des,
        Dept = Both,
        Terminal = Both,
        Administrator = Both
    }

    public enum SelectItemType
    {
        /// <summary>
        /// today is 0, and the values follow in declaration order, with custom at 4.
        /// </summary>
        today = 0,
        three,
        week,
        month,
        custom,
        Today = today,
        ThreeDays = three,
        AWeek = week,
        AMonth = month,
        CustomSelect = custom
    }
}
