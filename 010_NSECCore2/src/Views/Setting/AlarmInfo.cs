using Common.DB;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace NSEC.Core2.Views.Setting
{
    /// <summary>
    /// Alarm settings that AddAlramInfo serializes. The initialized fields are the values
    /// GetAlarmInfo returns for any part it could not read; udisk, website, software, hardware and
    /// word start as null.
    /// </summary>
    public class AlarmInfo
    {
        public string udisk { get; set; }

        public string website { get; set; }

        public string software { get; set; }

        public string hardware { get; set; }

        public string word { get; set; }

        public string dialog = "1";

        public string evaluate = "0";

        public string alert = "0";

        public string warn = "0";

        /// <summary>
        /// Default "30" for secound and "10" for count are kept as strings, like every other
        /// setting here, because they go straight into XML attributes.
        /// </summary>
        public string secound = "30";

        public string count = "10";

        public string choose = "0";

        /// <summary>
        /// Created empty, so GetAlarmInfo can add entries directly. The order of entries is the
        /// order of the items in the XML.
        /// </summary>
        public List<AddAlarminfo> info = new List<AddAlarminfo>();
    }

    public class AddAlarminfo : EventArgs
    {
        public string name { get; set; }

        public string value { get; set; }

        public string des { get; set; }

        public string note { get; set; }
    }

    /// <summary>
    /// Looked up by item name in GetDetectionRule's table. GetAlarmInfo copies only des from it
    /// into each entry.
    /// </summary>
    public class AlarmRule
    {
        public string content = "";

        public string des = "";

        public string note = "";
    }
}
