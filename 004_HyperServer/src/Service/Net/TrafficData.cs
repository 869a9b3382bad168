namespace HyperServer.Service.Net
{
    /// <summary>
    /// 流量数据类
    /// </summary>
    class TrafficData
    {
        /// <summary>
        /// 上行流量大小
        /// </summary>
        public decimal up = 0;

        /// <summary>
        /// 下行流量大小
        /// </summary>
        public decimal down = 0;

        /// <summary>
        /// 量数据是否提交到服务器
        /// </summary>
        public bool success = false;
        /// <summary>
        /// Identifies which endpoint the traffic totals belong to.
        /// </summary>
        public string uid;

        public TrafficData() { }

        public TrafficData(string uid, decimal up, decimal down)
        {
            this.uid = uid;
            this.up = up;
            this.down = down;
        }
    }  
}
