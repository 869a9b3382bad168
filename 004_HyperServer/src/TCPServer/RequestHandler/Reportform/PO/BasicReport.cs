/*
 * Plain data holders for work-statistic reports. BasicReport sums OS, IM and web times, keeping
 * SoftLog entries in soft keyed by image and WebLog entries in webs keyed by name. The Hashtable
 * references are readonly, but their contents are added to and changed when reports are merged.
 */
namespace HyperServer.TCPServer.RequestHandler.Reportform.PO
{
    internal class SoftLog
    {
        public string image;
        public string des;
        public int run;
    }
    internal class WebLog
    {
        public string name;
        public int times;
    }
    internal class BasicReport
    {
        public int run = 0;
        public int idle = 0;
        public int im = 0;
        public int web = 0;

        public readonly System.Collections.Hashtable webs = new System.Collections.Hashtable();
        public readonly System.Collections.Hashtable soft = new System.Collections.Hashtable();
    }

    internal class IMCount
    {
        public string date;
        public int count;
    }

    internal class SoftwareReport
    {
        public string uid;
        public string image;
        public string des;
        public string major_type = "";
        public string minor_type = "";
        public string manufacturer = "";
        /// <summary>
        /// run is a double here, unlike the int in SoftLog.
        /// </summary>
        public double run;
    }
}
