/*
 * Writes client session records to MySQL and reads them back, taking a pooled connection for each
 * database call and handing it back afterward. UpdateSession upserts sessions one at a time
 * through one reused command and returns how many succeeded; the single-session overload wraps its
 * argument in a list. UpdateOnlineLog sends the whole batch as one multi-row insert with numbered
 * parameters. GetAllSessions loads the session table and maps each row back into a ClientSession.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.DB;
using HyperServer.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.Dao
{
	internal static class SessionDao
	{
		/// <summary>
		///     更新客户端的会话信息，这个函数是直接操作数据库，会频繁更新数据库
		/// </summary>
		public static int UpdateSession(ClientSession session)
		{
			return UpdateSession(new List<ClientSession> { session });
		}

		/// <summary>
		///     批量操作，一次性将一组客户端的会话信息更新到数据库
		/// </summary>
		public static int UpdateSession(List<ClientSession> lstSessions)
		{
			var iTotal = 0;
			MySqlConnection connP = DBCPool.GetInstance().GetConnection(DB_Type.PERSISTENT);
			// A row already holding the same key is overwritten in place, so repeated heartbeats
			// from one client keep updating one row.
			string sSql = "INSERT INTO tbl_client_session(uid, mark, status, activity_time, ip) VALUES (@uid, @mark, @status, @activity, @ip) ON DUPLICATE KEY UPDATE mark = @mark,status=@status,activity_time=@activity,ip=@ip;"; // 在冲突的时候更新（alert经常会刷session，一旦数据库超时会影响客户端正常心跳，所以执行replace）
			using (var command = new MySqlCommand(sSql, connP))
			{
				try
				{
					foreach (ClientSession session in lstSessions)
					{
						try
						{
							command.Parameters.AddWithValue("@uid", session.uid);
							command.Parameters.AddWithValue("@mark", session.GetMark());
							command.Parameters.AddWithValue("@status", session.activeStatus);
							command.Parameters.AddWithValue("@activity", session.updateTime);
							command.Parameters.AddWithValue("@ip", session.ip);
							command.ExecuteNonQuery();
							// Only sessions whose statement ran without throwing are counted; each
							// failure is swallowed so the remaining sessions are still written.
							iTotal++;
						}
						catch { }
						finally
						{
							// AddWithValue appends, so the parameters must be cleared before the
							// next session or its names would be added a second time.
							command.Parameters.Clear();
						}
					}
				}
				catch
				{
				}
				finally
				{
					command.Dispose();
				}
			}

			DBCPool.GetInstance().ReleaseConnection(connP);
			return iTotal;
		}

		/// <summary>
		///     批量将在线状态变更保存到在线日志表
		/// </summary>
		public static bool UpdateOnlineLog(List<ClientSession> lstSessions)
		{
			var flag = false;

			// An empty list returns false without taking a connection, since an insert with no
			// VALUES rows is not valid SQL.
			if (lstSessions.Count > 0)
			{
				MySqlConnection connP = DBCPool.GetInstance().GetConnection(DB_Type.PERSISTENT);
				var command = new MySqlCommand { Connection = connP };
				// INSERT IGNORE skips rows that collide with an existing key instead of failing
				// the whole statement.
				string sSql = "INSERT IGNORE INTO tbl_internal_onlinelog (uid, type, time) VALUES ";

				for (int i = 0; i < lstSessions.Count; i++)
				{
					if (i == (lstSessions.Count - 1))
					{
						// Only the last tuple ends with a semicolon; two sessions give (@uid0,
						// @type0, NOW()), (@uid1, @type1,NOW());
						sSql += string.Format(" (@uid{0}, @type{0},NOW());", i);
					}
					else
					{
						sSql += string.Format(" (@uid{0}, @type{0}, NOW()),", i);
					}
					command.Parameters.AddWithValue("@uid" + i, lstSessions[i].uid);
					command.Parameters.AddWithValue("@type" + i, lstSessions[i].activeStatus);
				}

				try
				{
					command.CommandText = sSql;
					command.Connection = connP;
					command.ExecuteNonQuery();
					flag = true;
				}
				catch (Exception e)
				{
					Logger.Log(LOG_LEVEL.ERROR, "SessionDao", "UpdateOnlineLog " + e.Message);
				}
				command.Dispose();

				DBCPool.GetInstance().ReleaseConnection(connP);
			}
			return flag;
		}

		/// <summary>
		///     获取所有的客户端会话信息
		/// </summary>
		public static List<ClientSession> GetAllSessions()
		{
			List<ClientSession> lstSessions = new List<ClientSession>();
			MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.PERSISTENT);
			var ds = new DataSet();

			try
			{
				using (var command = new MySqlCommand("SELECT * FROM tbl_client_session;", conn))
				{
					using (var adapter = new MySqlDataAdapter(command))
					{
						adapter.Fill(ds);
					}
				}

				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					var session = new ClientSession();
					try
					{
						session.uid = DBHelper.GetString(dr["uid"]);
						session.wid = DBHelper.GetString(dr["wid"]);
						session.ip = DBHelper.GetString(dr["ip"]);
						session.activeStatus = DBHelper.GetInt(dr["status"]);
						session.updateTime = Convert.ToDateTime(dr["activity_time"]);
						session.SetMark(DBHelper.GetInt(dr["mark"]));
					}
					catch { }

					// If mapping throws partway, later fields stay unset; the row is kept only
					// when uid was read as non-empty.
					if (string.IsNullOrEmpty(session.uid) == false)
						lstSessions.Add(session);
				}
			}
			catch { }
			DBCPool.GetInstance().ReleaseConnection(conn);

			return lstSessions;
		}
	}
}
