/*
 * Holds the row shape for a device usage view, EquipmentUseInfo. It carries department, name, IP,
 * account, the UType/UName fields, an integer UOptionsType and a time. GetData returns a new,
 * empty list of these rows whatever type string it is given.
 */
using Common.DB;
using Common.Utils.WCF;
using MySql.Data.MySqlClient;
using NSEC.Common.Models.Common.HistoryView;
using static NSEC.Core.AppProfile;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Util.Common;
using System;
using System.Collections.Generic;

namespace NSEC.Core2.Views.Ultimate.Equipment
{
    public class EquipmentUseData
    {
        /// <summary>
        /// Each call allocates a fresh empty list, so the result is never shared between callers.
        /// </summary>
        public static List<EquipmentUseInfo> GetData(string type)
        {
            List<EquipmentUseInfo> useInfos = new List<EquipmentUseInfo>();
            return useInfos;
        }
    }

    public class EquipmentUseInfo
    {
        public string Dept { get; set; }

        public string Name { get; set; }

        public string Ip { get; set; }

        public string Account { get; set; }

        public string UType { get; set; }

        public string UName { get; set; }

        public int UOptionsType { get; set; }

        public DateTime Time { get; set; }
    }
}
