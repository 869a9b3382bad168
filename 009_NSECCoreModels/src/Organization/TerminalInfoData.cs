/*
 * Property bag for one terminal row, carrying its display fields plus the counters State and
 * Operation and the change flags Different, ipopeartions and commentoperaions.
 */
namespace NSEC.Core.Models.Organization
{
    public class TerminalInfoData
    {
        public string Uid { get; set; }
        public string Dept { get; set; }
        public string Ip { get; set; }
        public string Uname { get; set; }
        public string Pc { get; set; }
        public string Mac { get; set; }
        public string Rts { get; set; }
        public string Pf { get; set; }
        public string Age { get; set; }
        public string Dtc { get; set; }
        public string Fs { get; set; }
        public string licenseDes { get; set; }

        /// <summary>
        /// Pc, Mac, Pf, Rts, Age, Dtc and Fs start as "-" so an unset value still shows a
        /// placeholder; Uid, Dept, Ip, Uname, Comment, DeptN, UnameN and licenseDes stay null until
        /// assigned, and all five integers start at 0.
        /// </summary>
        public TerminalInfoData()
        {
            Pc = "-";
            Mac = "-";
            Pf = "-";
            Rts = "-";
            Age = "-";
            Dtc = "-";
            Fs = "-";

            State = 0;
            Operation = 0;
            Different = 0;
            ipopeartions = 0;
            commentoperaions = 0;
        }

        public string DeptN { get; set; }

        public string UnameN { get; set; }
        public string Comment { get; set; }
        public int State { get; set; }
        //Operation 0:未操作  1:查看  2:删除 3:添加
        public int Operation { get; set; }
        /// <summary>
        /// 0:保持不变  1:添加  2:修改
        /// </summary>
        public int Different { get; set; }
        /// <summary>
        /// 发生IP变动为1,否则为0
        /// </summary>
        public int ipopeartions { get; set; }
        /// <summary>
        /// 发生备注名变动为1,否则为0
        /// </summary>
        public int commentoperaions { get; set; }
    }
}
