/*
 * Produces per-terminal time statistics, either from the NSTP service or from tbl_stat_basic.
 * GetStatXml sends the dates through GetTimeStat, parses the TimeStat XML reply and fills entries
 * with formatted run, idle, IM and web times. GetTimeStatInfos queries the table for a period code
 * or range, applies the current token's organisation limits and fills both raw and formatted
 * times. Both skip entries that fail or have no known terminal, and both return an empty or
 * partial list instead of throwing.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Core.Models.Monitor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Common.DB;

namespace NSEC.Core.Models.Reportform {
	public static class TimeStatReport {
		public static List<TimeStat> GetStatXml(List<String> dates) {
			List<TimeStat> list = new List<TimeStat>();

			try {
				string xmlStr;
				if (GetTimeStat(dates, out xmlStr)) {
					if (!string.IsNullOrEmpty(xmlStr)) {
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(xmlStr);
						// If the reply has no TimeStat root, the null root makes the loop throw
						// and the outer catch returns the empty list.
						XmlNode root = doc.SelectSingleNode("TimeStat");
						foreach (XmlNode node in root) {
							try {
								TimeStat item = new TimeStat();
								// A node without UID is dropped. One whose Run, Idle, IM or Web
								// attribute is missing or not an integer throws and is skipped by
								// the inner catch before being added.
								item.Uid = (node.Attributes["UID"] == null) ? "" : node.Attributes["UID"].Value;

								if (!string.IsNullOrEmpty(item.Uid)) {
									Terminal user = TerminalPool.GetInstance().GetComputer(item.Uid);
									if (user != null) {
										item.Uname = user.userName;
										item.Dept = user.deptName;
										item.IP = user.ip;

										item.Run = CommonUtil.ConvertTime(int.Parse(node.Attributes["Run"].Value));
										item.Idle = CommonUtil.ConvertTime(int.Parse(node.Attributes["Idle"].Value));
										item.Im = CommonUtil.ConvertTime(int.Parse(node.Attributes["IM"].Value));
										item.Web = CommonUtil.ConvertTime(int.Parse(node.Attributes["Web"].Value));

										list.Add(item);
									}
								}
							} catch {
							}
						}
					}
				}
			} catch {
			}

			return list;
		}

		/// <summary>
		/// Exceptions from the send are not caught here; they reach the outer catch in GetStatXml.
		/// </summary>
		private static bool GetTimeStat(List<string> dates, out string xml) {
			bool retval = false;
			string dateStr = "";
			// Dates are joined with a trailing semicolon each, so d1 and d2 give "d1;d2;".
			foreach (string date in dates) {
				dateStr = dateStr + date + ";";
			}
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("timestat");
			root.SetAttribute("dates", dateStr);

			doc.AppendChild(root);
			NSTPRequest request = new NSTPRequest();
			request.cmd = NSTPCMD.TS_CMD_GET_TIME_STAT;
			request.para.encode = true;
			request.stream = new MemoryStream(Encoding.UTF8.GetBytes(doc.InnerXml));

			NSTPResponse response = NSTP.TSSendRequest(request);
			if (response.error == NSTPError.TS_ERROR_SUCCESS) {
				retval = true;
				xml = Encoding.UTF8.GetString(response.buffer);
			} else {
				xml = "";
			}

			return retval;
		}

		public static List<TimeStat> GetTimeStatInfos(int date, OperBackgroundPara para) 
		{
			List<TimeStat> timeList = new List<TimeStat>();

			MySqlCommand cmd = new MySqlCommand();
			StringBuilder sql = new StringBuilder();
			sql.Append(" SELECT uid,SUM(os_idle)os_idle, SUM(os_run)os_run,SUM(im)im,SUM(web)web,SUM(user_active)user_active FROM tbl_stat_basic WHERE");
			// Same period codes as the IM report: 0 today, 1 three days, 2 seven days, 3 one
			// month, 4 the previous calendar month, 5 a custom range with an optional UID list.
			switch (date) {
				case 0:
					sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
					break;
				case 1:
					sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
					break;
				case 2:
					sql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
					break;
				case 3:
					sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
					break;
				case 4:
					sql.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
					break;
				case 5:
					if (para.Uids != null && para.Uids.Count > 0) {
						sql.Append(" uid IN ( ");
						for (int i = 0; i < para.Uids.Count; i++) {
							sql.Append((i != para.Uids.Count - 1) ? string.Format("@UserID{0},", i) : string.Format("@UserID{0} )", i));
							cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
						}
						sql.Append(" AND");
					}
					sql.Append(" date >= @start AND date <= @end");
					cmd.Parameters.AddWithValue("@start", para.Timestart);
					cmd.Parameters.AddWithValue("@end", para.Timeend);
					break;
			}
			sql.Append(" GROUP BY uid");
			MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
			try {
				cmd.CommandText = sql.ToString();
				cmd.Connection = conn;
				using (MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection)) {
					while (reader.Read()) {
						try {
							Terminal data = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
							if (data != null) {
								// A non-super-admin with a non-empty organisation list sees only
								// terminals whose deptID is in that list; super admins, or tokens
								// with no organisations, see all.
								if (AppProfile.Token.SuperAdmin == false && AppProfile.Token.Orgs != null
									&& AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(data.deptID)) {
									continue;
								}
								// A NULL sum reads as empty text, which int.Parse rejects, so such
								// a row is skipped.
								TimeStat time = new TimeStat { Uid = data.uid, Uname = data.userName, Dept = data.deptName, IP = data.ip, RunTime = int.Parse(reader["os_run"].ToString()), ImTime = int.Parse(reader["im"].ToString()), WebTime = int.Parse(reader["web"].ToString()), ActiveTime = int.Parse(reader["user_active"].ToString()) };
								// Idle time is run minus active, so 3600 run and 2400 active give
								// 1200.
								time.IdleTime = time.RunTime - time.ActiveTime;
								time.Run = CommonUtil.ConvertTime(time.RunTime);
								time.Im = CommonUtil.ConvertTime(time.ImTime);
								time.Web = CommonUtil.ConvertTime(time.WebTime);
								time.Active = CommonUtil.ConvertTime(time.ActiveTime);
								time.Idle = CommonUtil.ConvertTime(time.IdleTime);
								timeList.Add(time);
							}
						} catch {

						}
					}
					reader.Close();
				}
			} catch {
			} finally {
				cmd.Dispose();
				sql = null;
				DBCPool.GetInstance().ReleaseConnection(conn);
			}

			return timeList;
		}
	}
	/// <summary>
	/// Carries one terminal's figures: the string properties hold ConvertTime text for display, and
	/// the int properties hold raw totals. Only GetTimeStatInfos sets the ints and Active, while
	/// GetStatXml fills only the Run, Idle, Im and Web text.
	/// </summary>
	public class TimeStat {
		public TimeStat() {
			this.RunTime = 0;
			this.IdleTime = 0;
			this.ImTime = 0;
			this.WebTime = 0;
			this.ActiveTime = 0;
		}

		public string Uid {
			get;
			set;
		}
		public string Uname {
			get;
			set;
		}
		public string Dept {
			get;
			set;
		}
		public string IP {
			get;
			set;
		}
		public string Run {
			get;
			set;
		}
		public string Idle {
			get;
			set;
		}
		public string Im {
			get;
			set;
		}
		public string Web {
			get;
			set;
		}
		public string Active {
			get;
			set;
		}

		public int RunTime {
			get;
			set;
		}
		public int IdleTime {
			get;
			set;
		}
		public int ImTime {
			get;
			set;
		}
		public int WebTime {
			get;
			set;
		}
		public int ActiveTime {
			get;
			set;
		}
	}
}
