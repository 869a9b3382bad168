/*
 * One internal log entry: integer group and type, the terminal uid, the message text, a time kept
 * as a string and extra data.
 */
using System;

namespace HyperWebServer.Model.Internal
{
    class InternalLogModel
    {
        public int Id { get; set; }
        public int Group { get; set; }
        public int Type { get; set; }
        public string Uid { get; set; }
        public string Message { get; set; }
        public string Time { get; set; }
        public string Additional { get; set; }
    }
}
