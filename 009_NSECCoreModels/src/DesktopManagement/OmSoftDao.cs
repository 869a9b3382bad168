/*
 * Holds one installed-software record with the user, department and IP it belongs to, plus a user
 * count and rate. Clone returns a shallow copy, so copies share the icon byte array.
 */
using System;

namespace NSEC.Core.Models.DesktopManagement
{
    public class OmSoftDao
    {
        public string Uid { get; set; }
        public string Uname { get; set; }
        public string Dept { get; set; }
        public string Ip { get; set; }
        public string name { get; set; }
        public string version { get; set; }
        public string publisher { get; set; }
        public string install { get; set; }
        public int UserCount { get; set; }
        public double Rate { get; set; }
        public string Checksum { get; set; }
        public string Installpath { get; set; }
        /// <summary>
        /// icon16 starts as an empty string, unlike the other strings, which start null.
        /// </summary>
        public string icon16 = string.Empty;

        public int id { get; set; }
        public byte[] icon { get; set; }
        public DateTime time { get; set; } //时间
        public object Clone()
        {
            return this.MemberwiseClone() as OmSoftDao;
        }
    }
}
