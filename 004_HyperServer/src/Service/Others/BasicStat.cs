/*
 * Holds integer counters for one uid and date, plus type and newness flags; GetHash keys the
 * record by uid and date.
 */
namespace HyperServer.Service.Others
{
    class BasicStat
    {
        public int type;
        public bool bNew;
        public string uid;
        public string date;
        public int im = 0;
        public int web = 0;
        public int running = 0;
        public int activeSessionIdle = 0;
        public int terminalIdle = 0;
        public int useactive = 0;

        /// <summary>
        /// Concatenation means uid "ab" with date "c" hashes like uid "a" with date "bc".
        /// </summary>
        public int GetHash()
        {
            return (uid + date).GetHashCode();
        }


    }
}
