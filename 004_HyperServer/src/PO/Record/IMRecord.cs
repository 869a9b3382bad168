/*
 * One chat message for a user, holding both parties' accounts and nicknames, the text, time,
 * checksum, type, recv and group name. cid defaults to ServerProfile.DefaultCID and grouptype to
 * "0".
 */
using Common;

namespace HyperServer.PO.Record
{
    public class IMRecord
    {
        public string uid;
        public string ownaccount;
        public string ownnick;
        public string otheraccount;
        public string othernick;
        public string message;
        public string time;
        public string checksum;
        public int type;
        public int recv;
        public string groupname;
        public string cid = ServerProfile.DefaultCID;
        public string grouptype = "0";
    }
}
