/*
 * Maps one database row into a device record with id, uid, friendly name, MAC and IP, and derives
 * a check flag from whether an IP is present.
 */
using NSEC.Core.Util;
using MySql.Data.MySqlClient;

namespace NSEC.Core.Models.NAC
{
    public class NACDevicesData
    {
        public string Id;
        public string Uid;
        public string Ip;
        public NACDevicesData(MySqlDataReader reader)
        {
            Id = CommonUtil.GetNullDbValue(reader["id"]);
            Uid = CommonUtil.GetNullDbValue(reader["uid"]);
            Friendlyname = CommonUtil.GetNullDbValue(reader["friendly_name"]);
            Mac = CommonUtil.GetNullDbValue(reader["mac"]); ;
            Ip = CommonUtil.GetNullDbValue(reader["ip"]); ;
            // An empty or missing IP yields "0"; any non-empty IP yields "1".
            Checkflg = string.IsNullOrEmpty(Ip) ? "0" : "1";
        }

        public string Checkflg { get; set; }
        public string Friendlyname { get; set; }
        public string Mac { get; set; }
    }
}
