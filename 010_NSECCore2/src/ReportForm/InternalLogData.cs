/*
 * Carries one internal log record. Type, Uid and Additional feed outgoing logs, while Id and Name
 * are filled when reading back. Additional starts empty, so the XML attribute has a value.
 */
namespace NSEC.Core2.ReportForm
{
    using System;

    public class InternalLogData
    {
        public InternalType Type;
        public string Uid;
        public string Additional;

        public InternalLogData()
        {
            this.Additional = string.Empty;
        }

        public string Message { get; set; }

        public DateTime Time { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public string group { get; set; }

        public string type { get; set; }
    }
}
