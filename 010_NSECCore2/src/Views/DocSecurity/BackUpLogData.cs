/*
 * Loads backup log rows from MySQL into BackUpLogInfo objects, each with a readable size label,
 * and parses such a label back into bytes. GetData builds the label with
 * BackupCore.HumanReadableFilesize, and GetSize turns the "number unit" form back into a byte
 * count by multiplying by 1024 once per unit step.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

using Common.DB;

using NSEC.Core.Models.Backup;
using NSEC.Core.Util;

namespace NSEC.Core2.Views.DocSecurity
{
	public class BackUpLogData
	{
		/// <summary>
		/// Any exception silently ends reading and returns the rows already collected. The
		/// connection goes back to the pool in finally.
		/// </summary>
		public static List<BackUpLogInfo> GetData()
		{
			List<BackUpLogInfo> list = new List<BackUpLogInfo>();
			MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB_TYPE_SQL);
			MySqlCommand cmd = new MySqlCommand();
			try
			{
				cmd.CommandText = "SELECT * FROM tbl_report_backuplog;";
				cmd.Connection = conn;
				MySqlDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					BackUpLogInfo info = new BackUpLogInfo();
					// The id and date columns are joined into one string key, so rows that share
					// an id but differ in date get distinct keys.
					info.id = CommonUtil.GetNullDbValue(reader["id"]) + CommonUtil.GetNullDbValue(reader["date"]);
					info.policyName = CommonUtil.GetNullDbValue(reader["policy_name"]);
					info.count = CommonUtil.GetDbZero(reader["backup_count"]);
					info.size = Convert.ToInt64(reader["backup_size"]);
					info.time = Convert.ToDateTime(reader["backup_time"].ToString());
					Sizeunit unit = Sizeunit.B;
					// A size of zero or less skips the conversion, and unit stays B, so the label
					// reads "0 B".
					string sizeText = info.size > 0 ? BackupCore.HumanReadableFilesize(info.size, ref unit) : "0";
					info.displaySize = string.Format("{0} {1}", sizeText, unit.ToString());
					info.backup_path = CommonUtil.GetNullDbValue(reader["backup_path"]);
					list.Add(info);
				}
				reader.Close();
			}
			catch
			{
			}
			finally
			{
				cmd.Dispose();
				DBCPool.GetInstance().ReleaseConnection(conn);
			}
			return list;
		}

		/// <summary>
		/// Spaces are removed first and the last two characters are read as the unit, e.g. "12.5
		/// MB" gives suffix "MB" and number "12.5". Two 1024 multiplications then give 13107200.
		/// The loop counts the enum down to B, so it needs the units to be consecutive values above
		/// B.
		/// </summary>
		public static long GetSize(string value)
		{
			double size = 0;
			Sizeunit unit = Sizeunit.B;
			value = value.Replace(" ", "");
			string suffix = value.Substring(value.Length - 2);
			string number = value.Substring(0, value.Length - 2);
			switch (suffix)
			{
				case "KB":
					unit = Sizeunit.KB;
					break;
				case "MB":
					unit = Sizeunit.MB;
					break;
				case "GB":
					unit = Sizeunit.GB;
					break;
				case "TB":
					unit = Sizeunit.TB;
					break;
			}
			if (unit == Sizeunit.B)
			{
				// With no recognised suffix, e.g. "512B", only the final character is dropped and
				// the rest is parsed as an integer, giving 512.
				size = Convert.ToInt32(value.Substring(0, value.Length - 1));
				return Convert.ToInt64(Math.Round(size, 0));
			}
			size = Convert.ToDouble(number);
			for (; unit != Sizeunit.B; unit--)
			{
				size *= 1024;
			}
			return Convert.ToInt64(Math.Round(size, 0));
		}
	}

	public class BackUpLogInfo
	{
		public BackUpLogInfo()
		{
		}

		public string id { get; set; }
		
		public string policyName { get; set; }
		
		public int count { get; set; }
		
		public long size { get; set; }
		
		public string displaySize { get; set; }
		
		public DateTime time { get; set; }
		
		public string backup_path { get; set; }
		
		public string date { get; set; }
	}
}
