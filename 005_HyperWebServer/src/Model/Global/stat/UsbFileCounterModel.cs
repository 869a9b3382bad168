/*
 * A count of one event type for one USB insert, terminal and date.
 */
using System;

namespace HyperWebServer.Model.Global.stat
{
    class UsbFileCounterModel
    {
        public string UsbInsertID { get; set; }
        public DateTime Date { get; set; }
        public string Uid { get; set; }
        public int EventType { get; set; }
        public int Count { get; set; }
    }
}
