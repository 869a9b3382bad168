namespace NSEC.Core.DB
{
    /// <summary>
    /// DB parameters settings unit
    /// </summary>
    public class DBPara
    {
        /// <summary>
        /// server address
        /// </summary>
        public string server { get; set; }

        /// <summary>
        /// user name
        /// </summary>
        public string user { get; set; }

        /// <summary>
        /// user password
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// server port number
        /// </summary>
        public int port { get; set; }
    }
}
