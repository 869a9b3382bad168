/*
 * Plain record of a log type: an integer Id, the Id of its parent type, and its name.
 */
using static NSEC.Core.AppProfile;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.LogConfig;
using NSEC.MP.Common;

namespace NSEC.Core2.Views.Setting
{
    public class LogTypeInfo
    {
        public int Id { get; set; }

        public int ParentId { get; set; }

        public string LogName { get; set; }
    }
}
