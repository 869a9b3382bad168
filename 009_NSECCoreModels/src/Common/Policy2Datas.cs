/*
 * Models one policy row together with the users it targets, resolving its uid text against
 * TerminalPool when built from a database reader. A uid value of "*" pulls every terminal of the
 * requested UserType, while any other value is split on semicolons. UidList and UidModifyList are
 * filled for display, and UidWhole collects uids only for accounts that are not super admins. The
 * parameterless constructor keeps the field defaults for a new policy, and Clone gives a shallow
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.MP.Common;


namespace NSEC.Core.Models.Common
{
    public class Policy2Datas : ICloneable
    {
        private int id;
        private int state;
        // 目标用户列表
        private List<String> _uidList =  new List<string>();
        // 目标用户列表
        private List<UserConBasic> _uidModifyList = new List<UserConBasic>();

        /// <summary>
        /// Filled only for non-super-admin tokens. It is exposed read-only through UidWhole, so
        /// callers can add to the list but cannot replace it.
        /// </summary>
        private List<string> _uidwhole = new List<string>();

        private int usercount;

        /// <summary>
        /// Defaults kept by the parameterless constructor: a default policy name, the UserSelect1
        /// text, the creation time and image 1.
        /// </summary>
        private string name = "默认策略";

        /// <summary>
        /// Set to 1 by the reader constructor and left at 0 by the parameterless one.
        /// </summary>
        public int PolicyDes;
        public int FunctionPage;

        private string userdes = TextResources.UserSelect1;

        private DateTime time = DateTime.Now;

        private int userimage = 1;

        public Policy2Datas()
        {
            Flg = Policy2Flg.Default;
        }

        /// <summary>
        /// Expects the columns id, policy_id, state, stateDes, name, update_date, uids, additional
        /// and common_para. A DBNull in id, policy_id, state or update_date makes the conversion
        /// throw.
        /// </summary>
        public Policy2Datas(MySqlDataReader reader, UserType type)
        {
            Id = Convert.ToInt32(reader["id"]);
            PolicyId = Convert.ToInt32(reader["policy_id"]);
            State = Convert.ToInt32(reader["state"]);
            StateDes = reader["stateDes"].ToString();
            StatePolicy = "●";
            Name = CommonUtil.GetNullDbValue(reader["name"], "");
            Time = Convert.ToDateTime(reader["update_date"]);
            Uid = reader["uids"].ToString();
            UidModify = reader["uids"].ToString();
            Additional = reader["additional"].ToString();
            CommonPara = CommonUtil.GetNullDbValue(reader["common_para"], "");

            Flg = Policy2Flg.Default;

            PolicyDes = 1;
            // "*" targets all users: UserDes gets the all-users note and the lists are filled from
            // the terminal set of the given type. A type other than Des, Nis or Both leaves the
            // lists empty.
            if (Uid.Equals("*"))
            {
                UserDes = TextResources.AllUserNote;

                switch (type)
                {
                case UserType.Des:
                    foreach (var t in TerminalPool.GetInstance().GetDesComputers())
                    {
                        // 游离用户
                        UidModifyList.Add(new UserConBasic(t.uid, t.userName, t.deptName, t.ip));
                        UidList.Add(t.uid);
                    }

                    // 管理员用户能够显示全部用户及部门
                    if (AppProfile.Token.SuperAdmin)
                    {
                        // For a super admin, UidWhole stays empty.
                        break;
                    }

                    foreach (var t in TerminalPool.GetInstance().GetDesComputers_A())
                    {
                        // 授权用户
                        UidWhole.Add(t.uid);
                    }

                    break;

                case UserType.Nis:
                    foreach (var t in TerminalPool.GetInstance().GetNisComputers())
                    {
                        // 游离用户
                        UidModifyList.Add(new UserConBasic(t.uid, t.userName, t.deptName, t.ip));
                        UidList.Add(t.uid);
                    }

                    // 管理员用户能够显示全部用户及部门
                    if (AppProfile.Token.SuperAdmin)
                    {
                        break;
                    }

                    foreach (var t in TerminalPool.GetInstance().GetNisComputers_A())
                    {
                        // 授权用户
                        UidWhole.Add(t.uid);
                    }

                    break;

                case UserType.Both:
                    foreach (var t in TerminalPool.GetInstance().GetNormalComputers())
                    {
                        // 游离用户
                        UidModifyList.Add(new UserConBasic(t.uid, t.userName, t.deptName, t.ip));
                        UidList.Add(t.uid);
                    }

                    // 管理员用户能够显示全部用户及部门
                    if (AppProfile.Token.SuperAdmin)
                    {
                        break;
                    }

                    foreach (var t in TerminalPool.GetInstance().GetNormalComputers_A())
                    {
                        // 授权用户
                        UidWhole.Add(t.uid);
                    }

                    break;
                }
            }
            else
            {
                // Empty segments are dropped, so "u1;;u2;" yields u1 and u2.
                UidList = Uid.Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                foreach (var uid in UidList)
                {
                    var computer = TerminalPool.GetInstance().GetComputer(uid);
                    // Uids missing from TerminalPool stay in UidList but get no UidModifyList
                    // entry, so the count in UserDes can be lower than UserCount.
                    if (computer != null)
                    {
                        UidModifyList.Add(new UserConBasic(uid, computer.userName, computer.deptName, computer.ip));
                    }

                    // Every listed uid, found or not, goes into UidWhole unless the token is a
                    // super admin.
                    if (!AppProfile.Token.SuperAdmin)
                    {
                        UidWhole.Add(uid);
                    }
                }

                UserDes = string.Format(TextResources.UserSelect, UidModifyList.Count);
            }
            // UserCount counts UidList, which for "*" means every terminal of the requested type.
            UserCount = UidList.Count;
        }

        public int Id
        {
            set { id = value; }
            get { return id; }
        }

        public int PolicyId { set; get; }

        /**
         * 状态：开/关
         */
        public int State
        {
            set { state = value; }
            get { return state; }
        }

        public string StateDes { set; get; }

        /**
         * 名称
         */
        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        /**
         * 设定时间
         */
        public DateTime Time
        {
            set { time = value; }
            get { return time; }
        }

        /**
         * 目标信息
         */
        public string Uid { set; get; }

        public string UidModify { set; get; }

        /**
         * 账号附加信息
         */
        public string Additional { set; get; }

        public string CommonPara { set; get; }

        public Policy2Flg Flg { set; get; }

        public List<string> UidList
        {
            set { _uidList = value; }
            get { return _uidList; }
        }

        public List<UserConBasic> UidModifyList
        {
            set { _uidModifyList = value; }
            get { return _uidModifyList; }
        }

        public List<string> UidWhole
        {
            get { return _uidwhole; }
        }

        public string UserDes
        {
            set { userdes = value; }
            get { return userdes; }
        }

        public int UserCount
        {
            set { usercount = value; }
            get { return usercount; }
        }

        public int UserImage
        {
            set { userimage = value; }
            get { return userimage; }
        }

        public string StatePolicy { set; get; }

        /// <summary>
        /// Shallow copy: the clone shares the same UidList, UidModifyList and UidWhole instances
        /// with the original, so changes to their contents show in both.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
