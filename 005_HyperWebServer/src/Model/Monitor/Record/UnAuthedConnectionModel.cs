/*
 * One connection record of a terminal: process id, process name and image description, protocol,
 * IP and port, an integer state and a time kept as a string.
 */
namespace HyperWebServer.Model.Monitor.Record
{
    class UnAuthedConnectionModel
    {
        public int DbId { get; set; }
        public string Cid { get; set; }
        public string Uid { get; set; }
        public int Pid { get; set; }
        public string ProcessName { get; set; }
        public string ImageDescription { get; set; }
        public string Description { get; set; }
        public string Protocol { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public int State { get; set; }
        public string Time { get; set; }
    }
}
