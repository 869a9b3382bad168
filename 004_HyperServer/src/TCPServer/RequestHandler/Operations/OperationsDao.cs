/*
 * Data access for the operations tables of the core database: distribution tasks and per-client
 * progress, installed and uninstall software, Windows patches, OS asset marks, support tickets and
 * Windows accounts. The public methods are static; on their normal path each takes a connection
 * from the DBCPool singleton, runs parameterized MySQL statements and gives the connection back
 * with ReleaseConnection. Most methods catch database exceptions and report failure only through
 * their return value: an empty or partial list, a count, -1 or false. Per-client data is keyed by
 * the uid string. InsertInstalledSoftwares, InsertWindowsPatch and UpdateOSMark replace a client's
 * rows by deleting them first and then inserting the newly reported set.
 */
namespace HyperServer.TCPServer.RequestHandler.Operations
{
	using global::Common.DB;
	using global::HyperServer.TCPServer.RequestHandler.Operations.PO;
	using MySql.Data.MySqlClient;
	using NSEC.Util;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Text;
	using System.Xml;

	/// <summary>
	/// Holds no fields, so concurrent calls share nothing here but the connection pool.
	/// </summary>
	internal class OperationsDao
	{
		/// <summary>
		/// Returns the tasks addressed to this client that it has not yet reported with state 2,
		/// sorted newest first by their date text.
		/// </summary>
		public static List<Distribution_Task> GetDistributionTasks(string uid)
		{
			List<Distribution_Task> list = new List<Distribution_Task>();
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			DataSet result = new DataSet();
			// A task targets the client when uids is '*' or LOCATE finds the uid anywhere inside
			// it. For example, uid 'A1' in uids 'A1,B2' gives LOCATE 1, which MySQL treats as
			// true, while a miss gives 0.
			string cmdText = "SELECT * FROM tbl_om_distribution WHERE (uids = '*' OR LOCATE(@uid, uids)) ";
			// The subquery drops tasks for which this uid already has a process row with state 2,
			// so the result depends on what ReportDistributionTaskState has stored.
			cmdText += " AND guid NOT IN (SELECT guid FROM tbl_om_distribution_process WHERE uid=@uid AND state = 2);";
			try
			{
				using (MySqlCommand command = new MySqlCommand(cmdText, dbConnection))
				{
					command.Parameters.AddWithValue("@uid", uid);
					using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
					{
						adapter.Fill(result);
					}
				}
				// Fill puts the single SELECT's rows in Tables[0]. If building a task from one row
				// throws, only that row is skipped and the others are still returned.
				foreach (DataRow row in result.Tables[0].Rows)
				{
					try
					{
						Distribution_Task item = new Distribution_Task
						{
							name = DBHelper.GetString(row["name"]),
							guid = DBHelper.GetString(row["guid"]),
							type = DBHelper.GetInt(row["type"]),
							runas = DBHelper.GetInt(row["runas"]),
							raw_name = DBHelper.GetString(row["raw_name"]),
							dst_path = DBHelper.GetString(row["dst_path"]),
							additional = DBHelper.GetString(row["additional"]),
							date = DBHelper.GetTimeString(row["date"]),
							sha256 = DBHelper.GetString(row["sha256"])
						};
						list.Add(item);
						continue;
					}
					catch
					{
						continue;
					}
				}
			}
			catch
			{
			}
			// Release comes after the outer try, so the connection goes back to the pool even when
			// the query failed; in that case the list stays empty.
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			// The sort key is the text from GetTimeString, compared as strings rather than as
			// timestamps.
			list = list.OrderByDescending<Distribution_Task, string>(delegate (Distribution_Task s) {
				return s.date;
			}).ToList<Distribution_Task>();
			return list;
		}

		/// <summary>
		/// Deletes the given tasks together with their per-client process rows in one two-statement
		/// command. Returns ExecuteNonQuery's result, or -1 when the command throws.
		/// </summary>
		public static int DeleteDistributionTask(List<string> guids)
		{
			int num;
			string str = string.Empty;
			// Process rows are deleted before task rows, and both statements fill the same {0}
			// slot with one shared placeholder list.
			string str2 = " DELETE FROM tbl_om_distribution_process WHERE guid IN ( {0} ); ";
			str2 = (str2 + " DELETE FROM tbl_om_distribution WHERE guid IN ( {0} );");
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			using (MySqlCommand command = new MySqlCommand())
			{
				// Each guid gets its own named parameter. For three guids the text becomes
				// '@guid0,@guid1,@guid2,' and the trailing comma is cut below.
				for (int i = 0; i < guids.Count; i++)
				{
					str = str + string.Format("@guid{0},", i);
					command.Parameters.AddWithValue("@guid" + i, guids[i]);
				}
				// With an empty guids list the placeholder text stays empty and the SQL reads 'IN
				// (  )'. MySQL rejects that, so the call returns -1.
				if (!string.IsNullOrEmpty(str))
				{
					str = str.Substring(0, str.Length - 1);
				}
				command.Connection = dbConnection;
				command.CommandText = string.Format(str2, str);
				try
				{
					num = command.ExecuteNonQuery();
				}
				catch
				{
					num = -1;
				}
				command.Dispose();
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return num;
		}

		/// <summary>
		/// Upserts one process row per reported state and returns the sum of ExecuteNonQuery
		/// results. A failing state adds nothing to the sum, and the remaining states still run.
		/// </summary>
		public static int ReportDistributionTaskState(List<DistributionTaskState> lstStates)
		{
			int num = 0;
			string str = "INSERT IGNORE INTO tbl_om_distribution_process (guid, uid, source, begin_time, end_time, state) VALUES ";
			// On a duplicate key, only begin_time, end_time and state are overwritten; guid, uid
			// and source keep their stored values.
			str = (str + " (@guid, @uid, @source, @begin, @end, @state) ON DUPLICATE KEY UPDATE ") + " begin_time=@begin,end_time=@end,state=@state; ";
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			using (MySqlCommand command = new MySqlCommand())
			{
				command.CommandText = str;
				command.Connection = dbConnection;
				foreach (DistributionTaskState state in lstStates)
				{
					command.Parameters.AddWithValue("@guid", state.guid);
					command.Parameters.AddWithValue("@uid", state.uid);
					command.Parameters.AddWithValue("@source", state.source);
					command.Parameters.AddWithValue("@begin", state.begin_time);
					command.Parameters.AddWithValue("@end", state.end_time);
					command.Parameters.AddWithValue("@state", state.state);
					try
					{
						num += command.ExecuteNonQuery();
					}
					catch
					{
					}
					finally
					{
						// Clearing after every state lets the reused command add the same
						// parameter names again on the next pass instead of adding a second @guid.
						command.Parameters.Clear();
					}
				}
				command.Dispose();
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return num;
		}

		/// <summary>
		/// Lists every process row stored for one task guid, one entry per reporting client. Rows
		/// that fail to convert are skipped, and a failed query returns an empty list.
		/// </summary>
		public static List<DistributionTaskState> GetDistributionTaskState(string guid)
		{
			List<DistributionTaskState> list = new List<DistributionTaskState>();
			string cmdText = "SELECT * FROM tbl_om_distribution_process WHERE guid=@guid;";
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			DataSet result = new DataSet();
			try
			{
				using (MySqlCommand command = new MySqlCommand(cmdText, dbConnection))
				{
					command.Parameters.AddWithValue("@guid", guid);
					using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
					{
						adapter.Fill(result);
					}
				}
				foreach (DataRow row in result.Tables[0].Rows)
				{
					try
					{
						DistributionTaskState item = new DistributionTaskState
						{
							guid = DBHelper.GetString(row["guid"]),
							uid = DBHelper.GetString(row["uid"]),
							source = DBHelper.GetString(row["source"]),
							begin_time = DBHelper.GetTimeString(row["begin_time"]),
							end_time = DBHelper.GetTimeString(row["end_time"]),
							state = DBHelper.GetInt(row["state"])
						};
						list.Add(item);
						continue;
					}
					catch
					{
						continue;
					}
				}
			}
			catch
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return list;
		}

		/// <summary>
		/// Inserts one task row and returns true only when ExecuteNonQuery finished without
		/// throwing; any failing insert yields false.
		/// </summary>
		public static bool CreateDistributionTask(Distribution_Task task)
		{
			bool flag = false;
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			try
			{
				using (MySqlCommand command = new MySqlCommand("INSERT INTO tbl_om_distribution (guid, name, type, runas, raw_name, size, dst_path, uids, additional, date, icon16, sha256) VALUES (@guid, @name, @type, @runas, @raw_name, @size, @dst_path, @uids, @additional, @date, @icon16, @sha256)", dbConnection))
				{
					try
					{
						command.Parameters.AddWithValue("@guid", task.guid);
						command.Parameters.AddWithValue("@name", task.name);
						command.Parameters.AddWithValue("@type", task.type);
						command.Parameters.AddWithValue("@runas", task.runas);
						command.Parameters.AddWithValue("@raw_name", task.raw_name);
						command.Parameters.AddWithValue("@size", task.size);
						command.Parameters.AddWithValue("@dst_path", task.dst_path);
						// uids is stored exactly as given. GetDistributionTasks later matches
						// clients against it through '*' or a substring search.
						command.Parameters.AddWithValue("@uids", task.uids);
						command.Parameters.AddWithValue("@additional", task.additional);
						command.Parameters.AddWithValue("@date", task.date);
						command.Parameters.AddWithValue("@icon16", task.icon16);
						command.Parameters.AddWithValue("@sha256", task.sha256);
						command.ExecuteNonQuery();
						command.Parameters.Clear();
						flag = true;
					}
					catch (Exception)
					{
						command.Parameters.Clear();
					}
				}
			}
			catch
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return flag;
		}

		/// <summary>
		/// Replaces a client's installed-software rows: it deletes them all and then inserts each
		/// reported item, returning the summed insert counts. An empty list returns 0 before any
		/// connection is taken, so the stored rows are kept rather than cleared.
		/// </summary>
		public static int InsertInstalledSoftwares(string uid, List<InstalledSoftware> lstInstalledSoftwares)
		{
			if (lstInstalledSoftwares.Count == 0)
			{
				return 0;
			}
			int num = 0;
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			MySqlCommand command = new MySqlCommand
			{
				Connection = dbConnection
			};
			// The delete is not tied to the inserts by any transaction. If it fails, the failure
			// is ignored and the inserts still run; INSERT IGNORE then skips rows whose key
			// already exists.
			string str = "DELETE FROM tbl_om_installed_software WHERE uid = @uid";
			command.CommandText = str;
			command.Parameters.AddWithValue("@uid", uid);
			try
			{
				command.ExecuteNonQuery();
			}
			catch
			{
			}
			finally
			{
				command.Parameters.Clear();
			}
			str = "INSERT IGNORE INTO tbl_om_installed_software (uid, checksum, name, version, publisher, install, installed_time, size, help_url, support_url) VALUES ";
			str = str + "(@uid, @checksum, @name, @version, @publisher, @install, @installed_time, @size, @help_url, @support_url);";
			command.CommandText = str;
			foreach (InstalledSoftware software in lstInstalledSoftwares)
			{
				command.Parameters.AddWithValue("@uid", uid);
				// The checksum is CRC32 of uid, name and version joined as text. For example, uid
				// 'A1', name 'Foo' and version '2.0' hash 'A1Foo2.0'. UpdateUninstallApp and
				// DeleteUninstallApp find rows by this value.
				command.Parameters.AddWithValue("@checksum", CRC32.GetCRC32(uid + software.name + software.version));
				command.Parameters.AddWithValue("@name", software.name);
				command.Parameters.AddWithValue("@version", software.version);
				command.Parameters.AddWithValue("@publisher", software.publisher);
				command.Parameters.AddWithValue("@install", software.install);
				command.Parameters.AddWithValue("@installed_time", software.installed_time);
				command.Parameters.AddWithValue("@size", software.size);
				command.Parameters.AddWithValue("@help_url", software.help_url);
				command.Parameters.AddWithValue("@support_url", software.support_url);
				try
				{
					num += command.ExecuteNonQuery();
				}
				catch (Exception)
				{
				}
				finally
				{
					command.Parameters.Clear();
				}
			}
			command.Dispose();
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return num;
		}

		/// <summary>
		/// Replaces the client's patch rows inside one transaction, so the delete and the inserts
		/// commit together. Returns the summed insert counts; an empty list returns 0 without
		/// taking a connection.
		/// </summary>
		public static int InsertWindowsPatch(string uid, List<WindowsPatch_Data> lstUpdates)
		{
			int num = 0;
			if (lstUpdates.Count > 0)
			{
				MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
				MySqlCommand command = new MySqlCommand();
				string str = "DELETE FROM tbl_om_patch WHERE uid=@uid; ";
				StringBuilder builder = new StringBuilder();
				builder.Append(" INSERT INTO tbl_om_patch (uid,KBid,flag,msid,os,installed,name,date,warnlevel,suggestion,affect,description,");
				builder.Append(" installParam,exclusive,page_CN,page_EN,url_CN,url_EN,size_CN,size_EN,md5_CN,md5_EN) VALUES ");
				builder.Append(" (@uid,@KBid,@flag,@msid,@os,@installed,@name,@date,@warnlevel,@suggestion,@affect,@description,");
				builder.Append(" @installParam,@exclusive,@page_CN,@page_EN,@url_CN,@url_EN,@size_CN,@size_EN,@md5_CN,@md5_EN)");
				// The transaction starts before the try so that the finally block can always
				// dispose it along with the command and the connection.
				MySqlTransaction transaction = dbConnection.BeginTransaction();
				try
				{
					command.Connection = dbConnection;
					command.Transaction = transaction;
					command.CommandText = str;
					command.Parameters.AddWithValue("@uid", uid);
					// If this delete throws, control goes to the outer catch, the transaction is
					// rolled back, and no insert runs.
					command.ExecuteNonQuery();
					command.Parameters.Clear();
					command.CommandText = builder.ToString();
					foreach (WindowsPatch_Data data in lstUpdates)
					{
						// Each insert has its own catch, so a single failing patch is skipped
						// while the rest commit with the delete. Only failures outside this loop
						// lead to the rollback.
						try
						{
							command.Parameters.AddWithValue("@uid", uid);
							command.Parameters.AddWithValue("@KBid", data.KBID);
							command.Parameters.AddWithValue("@flag", data.VFlags);
							command.Parameters.AddWithValue("@msid", data.Msid);
							command.Parameters.AddWithValue("@os", data.OS);
							command.Parameters.AddWithValue("@installed", data.installed);
							command.Parameters.AddWithValue("@name", data.Name);
							command.Parameters.AddWithValue("@date", data.Date);
							command.Parameters.AddWithValue("@warnlevel", data.Warnlevel);
							command.Parameters.AddWithValue("@suggestion", data.Suggerstion);
							command.Parameters.AddWithValue("@affect", data.Affects);
							command.Parameters.AddWithValue("@description", data.Description);
							command.Parameters.AddWithValue("@installParam", data.InstallParam);
							command.Parameters.AddWithValue("@exclusive", data.Exclusive);
							command.Parameters.AddWithValue("@page_CN", data.Page_CN);
							command.Parameters.AddWithValue("@page_EN", data.Page_EN);
							command.Parameters.AddWithValue("@url_CN", data.URL_CN);
							command.Parameters.AddWithValue("@url_EN", data.URL_EN);
							command.Parameters.AddWithValue("@size_CN", data.Size_CN);
							command.Parameters.AddWithValue("@size_EN", data.Size_EN);
							command.Parameters.AddWithValue("@md5_CN", data.MD5_CN);
							command.Parameters.AddWithValue("@md5_EN", data.MD5_EN);
							num += command.ExecuteNonQuery();
						}
						catch
						{
						}
						finally
						{
							command.Parameters.Clear();
						}
					}
					transaction.Commit();
				}
				catch (Exception exception)
				{
					// Rolling back also undoes the delete, so the client's earlier patch rows
					// remain after a failed run.
					transaction.Rollback();
					Logger.Log(LOG_LEVEL.ERROR, exception, "Windows_Update!!");
				}
				finally
				{
					transaction.Dispose();
					command.Dispose();
					DBCPool.GetInstance().ReleaseConnection(dbConnection);
				}
			}
			return num;
		}

		/// <summary>
		/// Replaces the client's tbl_om_assets row of type 1 with the given mark and stores os_bit
		/// inside a small XML document in the additional column.
		/// </summary>
		public static void UpdateOSMark(string uid, string os_mark, string os_bit)
		{
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			MySqlCommand command = new MySqlCommand
			{
				Connection = dbConnection
			};
			string str = "DELETE FROM tbl_om_assets WHERE uid = @uid AND type = 1";
			command.CommandText = str;
			command.Parameters.AddWithValue("@uid", uid);
			try
			{
				command.ExecuteNonQuery();
			}
			catch
			{
			}
			finally
			{
				command.Parameters.Clear();
			}
			// A null os_bit becomes an empty attribute value so the XML can still be built. For
			// os_bit '64' the stored text is <os os_bit="64" />.
			if (os_bit == null)
			{
				os_bit = string.Empty;
			}
			XmlDocument doc = new XmlDocument();
			XmlElement element = doc.CreateElement("os");
			doc.AppendChild(element);
			element.SetAttribute("os_bit", os_bit);
			string innerXml = doc.InnerXml;
			// With INSERT IGNORE, a key conflict means no row is written and no error is raised.
			str = "INSERT IGNORE INTO tbl_om_assets (uid, type, mark, additional) VALUES (@uid, 1, @mark, @additional);";
			command.CommandText = str;
			try
			{
				command.Parameters.AddWithValue("@uid", uid);
				command.Parameters.AddWithValue("@mark", os_mark);
				command.Parameters.AddWithValue("@additional", innerXml);
				command.ExecuteNonQuery();
			}
			catch
			{
			}
			command.Dispose();
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
		}

		/// <summary>
		/// Stores one support ticket. It returns true whenever the statement ran without throwing,
		/// including when INSERT IGNORE wrote nothing because the key already existed.
		/// </summary>
		public static bool ReportTicket(TicketInfo ticket)
		{
			bool flag = false;
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			MySqlCommand command = new MySqlCommand
			{
				Connection = dbConnection
			};
			try
			{
				string str = "INSERT IGNORE INTO tbl_om_supportticket (id, uid, type, title, content, tel, time, state) VALUES (@id, @uid, @type, @title, @content, @tel, @time, @state);";
				command.CommandText = str;
				command.Parameters.AddWithValue("@id", ticket.id);
				command.Parameters.AddWithValue("@uid", ticket.uid);
				command.Parameters.AddWithValue("@type", ticket.type);
				command.Parameters.AddWithValue("@title", ticket.title);
				command.Parameters.AddWithValue("@content", ticket.content);
				command.Parameters.AddWithValue("@tel", ticket.tel);
				command.Parameters.AddWithValue("@time", ticket.time);
				command.Parameters.AddWithValue("@state", ticket.state);
				command.ExecuteNonQuery();
				flag = true;
			}
			catch
			{
			}
			command.Dispose();
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return flag;
		}

		/// <summary>
		/// Returns all tickets of one client. The result column is read here, but ReportTicket
		/// never writes it.
		/// </summary>
		public static List<TicketInfo> GetAllTicketInfo(string uid)
		{
			List<TicketInfo> list = new List<TicketInfo>();
			string cmdText = "SELECT * FROM tbl_om_supportticket WHERE uid=@uid;";
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			DataSet result = new DataSet();
			try
			{
				using (MySqlCommand command = new MySqlCommand(cmdText, dbConnection))
				{
					command.Parameters.AddWithValue("@uid", uid);
					using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
					{
						adapter.Fill(result);
					}
				}
				foreach (DataRow row in result.Tables[0].Rows)
				{
					try
					{
						TicketInfo item = new TicketInfo
						{
							id = DBHelper.GetString(row["id"]),
							uid = DBHelper.GetString(row["uid"]),
							type = DBHelper.GetInt(row["type"]),
							title = DBHelper.GetString(row["title"]),
							content = DBHelper.GetString(row["content"]),
							tel = DBHelper.GetString(row["tel"]),
							time = DBHelper.GetTimeString(row["time"]),
							state = DBHelper.GetInt(row["state"]),
							result = DBHelper.GetString(row["result"])
						};
						list.Add(item);
						continue;
					}
					catch
					{
						continue;
					}
				}
			}
			catch
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return list;
		}

		/// <summary>
		/// Syncs a client's accounts in two passes: it upserts each reported account, then sets
		/// valid to 0 on every other stored account of that uid. An empty list returns before any
		/// change, so stored accounts keep their valid flag.
		/// </summary>
		public static void UpdateWindowsAccountsInfo(string uid, List<WindowsAccount> lstAccounts)
		{
			if (lstAccounts.Count <= 0)
			{
				return;
			}
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			string str = "INSERT IGNORE INTO tbl_om_accounts (uid, sid, account_type, account_name) VALUES ";
			// The account type is always written as 0 here, so the type of an existing row is
			// overwritten on every report; a reported account is marked valid again.
			str = (str + " (@uid, @sid, @account_type, @account_name) ON DUPLICATE KEY UPDATE") + " account_type=@account_type, account_name=@account_name, valid=1";
			MySqlCommand command = new MySqlCommand
			{
				Connection = dbConnection
			};
			foreach (WindowsAccount account in lstAccounts)
			{
				try
				{
					command.CommandText = str;
					command.Parameters.AddWithValue("@uid", uid);
					command.Parameters.AddWithValue("@sid", account.sid);
					command.Parameters.AddWithValue("@account_type", 0);
					command.Parameters.AddWithValue("@account_name", account.name);
					command.ExecuteNonQuery();
				}
				catch
				{
				}
				finally
				{
					// Clearing here also matters for the second pass, which adds its @sid
					// parameters to this same command and needs it to start empty.
					command.Parameters.Clear();
				}
			}
			str = "UPDATE tbl_om_accounts SET valid = 0 WHERE uid=@uid AND sid NOT IN (";
			// Adds one placeholder per account. For two accounts the clause ends 'NOT IN ( @sid0,
			// @sid1) '. The Count check at the top keeps this list from being empty.
			for (int i = 0; i < lstAccounts.Count; i++)
			{
				if (i == (lstAccounts.Count - 1))
				{
					str = str + string.Format(" @sid{0}) ", i);
				}
				else
				{
					str = str + string.Format(" @sid{0}, ", i);
				}
				command.Parameters.AddWithValue("@sid" + i, lstAccounts[i].sid);
			}
			try
			{
				command.Parameters.AddWithValue("@uid", uid);
				command.CommandText = str;
				command.ExecuteNonQuery();
			}
			catch (Exception exception)
			{
				// Only this second pass logs its failure; errors in the upsert loop are dropped
				// without a log entry.
				Logger.Log(LOG_LEVEL.ERROR, "MonitorDao", "2-WebRecords " + exception.Message);
			}
			command.Dispose();
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
		}

		/// <summary>
		/// Loads every account_type 1 row across all clients. staff_name maps to real_name, and
		/// valid and expiration become booleans that are true only for the value 1. An account
		/// upserted by UpdateWindowsAccountsInfo is given account_type 0, so it no longer appears
		/// here.
		/// </summary>
		public static List<IdentityAccount> GetIdentityAccounts()
		{
			List<IdentityAccount> list = new List<IdentityAccount>();
			string cmdText = "SELECT * FROM tbl_om_accounts WHERE account_type=1;";
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			DataSet result = new DataSet();
			try
			{
				using (MySqlCommand command = new MySqlCommand(cmdText, dbConnection))
				{
					using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
					{
						adapter.Fill(result);
					}
				}
				foreach (DataRow row in result.Tables[0].Rows)
				{
					try
					{
						IdentityAccount item = new IdentityAccount
						{
							sid = DBHelper.GetString(row["sid"]),
							name = DBHelper.GetString(row["account_name"]),
							password = DBHelper.GetString(row["password"]),
							real_name = DBHelper.GetString(row["staff_name"]),
							valid = DBHelper.GetInt(row["valid"]) == 1,
							expiration = DBHelper.GetInt(row["expiration"]) == 1,
							expiration_date = DBHelper.GetTimeString(row["expiration_date"])
						};
						list.Add(item);
						continue;
					}
					catch
					{
						continue;
					}
				}
			}
			catch
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return list;
		}

		/// <summary>
		/// Reads the client's rows from tbl_om_uninstall_software through a data reader. name and
		/// checksum use ToString, which yields an empty string for DBNull. The other text columns
		/// go through GetDBValue, and state is not read.
		/// </summary>
		public static List<InstalledSoftware> GetUninstallApp(string uid)
		{
			List<InstalledSoftware> list = new List<InstalledSoftware>();
			string str = "SELECT * FROM tbl_om_uninstall_software WHERE uid=@uid";
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			try
			{
				using (MySqlCommand command = new MySqlCommand(str, dbConnection))
				{
					command.Parameters.AddWithValue("@uid", uid);
					using (MySqlDataReader reader = command.ExecuteReader())
					{
						// If reading throws partway, the loop stops and the rows read so far are
						// still returned.
						while (reader.Read())
						{
							list.Add(new InstalledSoftware
							{
								name = reader["name"].ToString(),
								checksum = reader["checksum"].ToString(),
								version = GetDBValue(reader["version"], string.Empty),
								publisher = GetDBValue(reader["publisher"], string.Empty),
								install = GetDBValue(reader["install"], string.Empty)
							});
						}
						reader.Close();
					}
				}
			}
			catch
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return list;
		}

		/// <summary>
		/// Sets state on every uninstall row with the given checksum and returns the affected
		/// count, or 0 on failure. The uid argument is not used in the WHERE clause; since the
		/// checksum is built from uid, name and version, it already separates clients.
		/// </summary>
		public static int UpdateUninstallApp(string uid, InstalledSoftware app)
		{
			int num = 0;
			string str = " UPDATE tbl_om_uninstall_software SET state=@state WHERE checksum=@checksum";
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			try
			{
				using (MySqlCommand command = new MySqlCommand(str, dbConnection))
				{
					command.Parameters.AddWithValue("@state", app.state);
					command.Parameters.AddWithValue("@checksum", app.checksum);
					num = command.ExecuteNonQuery();
				}
			}
			catch
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return num;
		}

		/// <summary>
		/// Deletes the uninstall row for this client and checksum. When state is 2, it also deletes
		/// the matching installed-software row in the same command. Returns ExecuteNonQuery's
		/// count, or 0 on failure.
		/// </summary>
		public static int DeleteUninstallApp(string uid, string checksum, int state)
		{
			int num = 0;
			string str = " DELETE FROM tbl_om_uninstall_software WHERE uid=@uid AND checksum=@checksum;";
			if (state == 2)
			{
				// The first statement ends with a semicolon, so appending forms a two-statement
				// batch that shares @uid and @checksum.
				str = str + "DELETE FROM tbl_om_installed_software WHERE uid=@uid AND checksum = @checksum";
			}
			MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection(DB_Type.Core);
			try
			{
				using (MySqlCommand command = new MySqlCommand(str, dbConnection))
				{
					command.Parameters.AddWithValue("@uid", uid);
					command.Parameters.AddWithValue("@checksum", checksum);
					num = command.ExecuteNonQuery();
				}
			}
			catch (Exception)
			{
			}
			DBCPool.GetInstance().ReleaseConnection(dbConnection);
			return num;
		}

		/// <summary>
		/// Returns obj as text, or the fallback str when obj is null or DBNull.Value.
		/// GetUninstallApp passes string.Empty as that fallback.
		/// </summary>
		private static string GetDBValue(object obj, string str)
		{
			if ((obj != null) && (obj != DBNull.Value))
			{
				return obj.ToString();
			}
			return str;
		}
	}
}
