/*
 * Collects per-terminal hardware summaries from the asset table. Infos reads one row per terminal
 * and hardware type, with all marks of that type joined by semicolons. It drops terminals the
 * current admin may not see and merges the rows into one HardwareInfo per uid in a Hashtable,
 * while Gethardware copies each mark into the matching field. HardwareInfos is the public entry
 * point; it flattens that table into a list whose order follows the Hashtable and is not sorted.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace NSEC.Core.Models.Operations
{
    public class HardwareData
    {
        /// <summary>
        /// Returns a Hashtable keyed by uid whose values are HardwareInfo objects. A query failure
        /// is swallowed and yields whatever was merged so far.
        /// </summary>
        private static Hashtable Infos()
        {
            var ht = new Hashtable();
            // Grouping by uid and type makes each reader row one hardware type of one terminal.
            // For example, two memory records with marks A and B arrive as the single mark "A;B".
            string sql = "select uid,type,GROUP_CONCAT(mark SEPARATOR';')as mark from tbl_om_assets " +
                         "WHERE type BETWEEN 2 AND 16 group by uid,type;";

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                try
                {
                    // CloseConnection closes the connection as soon as the reader is disposed,
                    // before the pool release in finally runs.
                    using (MySqlDataReader mReader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (mReader.Read())
                        {
                            var uid = mReader["uid"].ToString();
                            var desComputer = TerminalPool.GetInstance().GetComputer(uid);
                            // Assets of uids that TerminalPool does not know are left out.
                            if (desComputer == null) continue;
                            // Admins other than super admins, with a non-empty org list, see only
                            // the terminals of those orgs.
                            if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(desComputer.deptID)) continue;

                            // The first row for a uid starts a new HardwareInfo from the
                            // terminal's department and user. Later rows for the same uid reuse
                            // the stored object, so its details and fields accumulate across
                            // types.
                            HardwareInfo hi = new HardwareInfo();
                            if (ht.Contains(uid))
                            {
                                hi = ht[uid] as HardwareInfo;
                                if (hi == null)
                                {
                                    hi = new HardwareInfo()
                                    {
                                        uid = uid,
                                        deptname = desComputer.deptName,
                                        username = desComputer.userName
                                    };
                                }
                            }
                            else
                            {
                                hi.uid = uid;
                                hi.deptname = desComputer.deptName;
                                hi.username = desComputer.userName;
                            }

                            hi.details.Add(new HardwareDetail()
                            {
                                type = mReader["type"].ToString(),
                                mark = mReader["mark"].ToString()
                            });
                            // The type column is read as a short and cast to typeIDinfo, so a type
                            // number with no case in Gethardware only adds to details.
                            Gethardware(hi, (typeIDinfo)Convert.ToInt16(mReader["type"]), mReader["mark"].ToString());

                            // Writing back by key keeps one entry per uid.
                            ht[uid] = hi;
                        }
                        mReader.Close();
                    }
                }
                catch (Exception)
                { }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }

            return ht;
        }

        /// <summary>
        /// Assigns the mark to the field for its hardware type. A type without a case here changes
        /// no field, so each field keeps its "-" default unless an earlier row set it.
        /// </summary>
        private static void Gethardware(HardwareInfo hardwareInfo, typeIDinfo typeid, string mark)
        {
            switch (typeid)
            {
                case typeIDinfo.mainboard:
                    hardwareInfo.mainboard = mark;
                    break;
                case typeIDinfo.CPU:
                    hardwareInfo.CPU = mark;
                    break;
                case typeIDinfo.memory:
                    hardwareInfo.memory = mark;
                    break;
                case typeIDinfo.harddisk:
                    hardwareInfo.harddisk = mark;
                    break;
                case typeIDinfo.displayer:
                    hardwareInfo.displayer = mark;
                    break;
                case typeIDinfo.networdcard:
                    hardwareInfo.networdcard = mark;
                    break;
                case typeIDinfo.displaycard:
                    hardwareInfo.displaycard = mark;
                    break;
                case typeIDinfo.soundcard:
                    hardwareInfo.soundcard = mark;
                    break;
                case typeIDinfo.CDdevice:
                    hardwareInfo.CDdevice = mark;
                    break;
                case typeIDinfo.loudspeaker:
                    hardwareInfo.loudspeaker = mark;
                    break;
                case typeIDinfo.mic:
                    hardwareInfo.mic = mark;
                    break;
                case typeIDinfo.printer:
                    hardwareInfo.printer = mark;
                    break;
                case typeIDinfo.keyboard:
                    hardwareInfo.keyboard = mark;
                    break;
                case typeIDinfo.mouse:
                    hardwareInfo.mouse = mark;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Wraps Infos into a list of one HardwareInfo per visible terminal; an empty asset table
        /// or a failed query gives an empty list.
        /// </summary>
        public static List<HardwareInfo> HardwareInfos()
        {
            List<HardwareInfo> hardwares = new List<HardwareInfo>();
            foreach (DictionaryEntry dict in Infos())
            {
                hardwares.Add(dict.Value as HardwareInfo);
            }
            return hardwares;
        }
    }

    /// <summary>
    /// One terminal's hardware summary: the typed fields hold the semicolon-joined marks, and
    /// details keeps each raw type and mark pair in read order.
    /// </summary>
    public class HardwareInfo
    {
        public int id;
        /// <summary>
        /// Every descriptive field starts as "-" so a terminal without assets of some type shows a
        /// dash instead of null.
        /// </summary>
        public HardwareInfo()
        {
            this.CPU = "-";
            this.mainboard = "-";
            this.memory = "-";
            this.harddisk = "-";
            this.harddisk = "-";
            this.displayer = "-";
            this.displaycard = "-";
            this.soundcard = "-";
            this.CDdevice = "-";
            this.loudspeaker = "-";
            this.mic = "-";
            this.networdcard = "-";
            this.printer = "-";
            this.keyboard = "-";
            this.mouse = "-";
            this.os = "-";
        }

        public List<HardwareDetail> details = new List<HardwareDetail>();

        public string uid { get; set; }

        public string deptname { get; set; }

        public string username { get; set; }

        public string os { get; set; }

        public string mainboard { get; set; }

        public string CPU { get; set; }

        public string memory { get; set; }

        public string harddisk { get; set; }

        public string displayer { get; set; }

        public string displaycard { get; set; }

        public string soundcard { get; set; }

        public string CDdevice { get; set; }

        public string loudspeaker { get; set; }

        public string mic { get; set; }

        public string networdcard { get; set; }

        public string printer { get; set; }

        public string keyboard { get; set; }

        public string mouse { get; set; }
    }

    public class HardwareDetail
    {
        public string type { get; set; }
        public string mark { get; set; }
    }
}
