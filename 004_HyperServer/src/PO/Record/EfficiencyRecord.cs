/*
 * Plain record of one efficiency event for a user and session, holding window, path, icon, input
 * count and product details plus a JSON string. cid defaults to ServerProfile.DefaultCID and
 * view_flg to 1. timestart and timeend each take the local time when the object is created.
 */
using System;
using Common;

namespace HyperServer.PO.Record
{
    class EfficiencyRecord
    {
        public string uid;
        public string sid;
        public string sevent;
        public int isactivesession;
        public int eventtype;
        public string eventWindowTitle;
        public string path;
        public string icon16;
        public string icon32;
        public int mouse;
        public int keyboard;
        public string productName;
        public string des;
        public string company;
        public string productversion;
        public string json;
        public string cid = ServerProfile.DefaultCID;
        public DateTime timestart = DateTime.Now;
        public DateTime timeend = DateTime.Now;
        public int view_flg = 1;
    }
}
