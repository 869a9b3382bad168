/*
 * Holds the row shape for a device file-event view, EquipmentLeaktarckInfo. It carries department,
 * name, IP and account details, the UType/UName fields, file options, backup, and file name, type,
 * size and time. GetData returns a new, empty list of these rows.
 */
using NSEC.Core.Services;
using NSEC.Core2.Views.Util;
using System;
using System.Collections.Generic;

namespace NSEC.Core2.Views.Ultimate.Equipment
{
    public class EquipmentLeakTrackData
    {
        /// <summary>
        /// Each call returns its own new empty list, so callers may add to it freely.
        /// </summary>
        public static List<EquipmentLeaktarckInfo> GetData()
        {
            List<EquipmentLeaktarckInfo> alldatas = new List<EquipmentLeaktarckInfo>();
            return alldatas;
        }

    }

    public class EquipmentLeaktarckInfo
    {
        public string Dept { get; set; }

        public string Name { get; set; }

        public string Ip { get; set; }

        public string Account { get; set; }

        public string UType { get; set; }

        public string UName { get; set; }

        public int FileOptions { get; set; }

        public int Backup { get; set; }

        public string FileName { get; set; }

        public int FileType { get; set; }

        public string FileSize { get; set; }

        public DateTime Time { get; set; }
    }
}
