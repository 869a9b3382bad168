/*
 * Productive, unproductive, idle and undefined totals for a user and session. cid defaults to
 * ServerProfile.DefaultCID and date to the creation time.
 */
using System;
using Common;

namespace HyperServer.PO.Record
{
    class EfficiencyWorkRecord
    {
        public string uid;
        public string sid;
        public double productive;
        public double unproductive;
        public double idle;
        public double undefined;
        public string cid = ServerProfile.DefaultCID;
        public DateTime date = DateTime.Now;
    }
}
