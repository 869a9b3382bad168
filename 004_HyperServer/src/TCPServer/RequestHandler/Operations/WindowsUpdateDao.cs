/*
 * Reads and deletes patch download rows in table tbl_om_patch_down, using a connection borrowed
 * from DBCPool for the WISE_SMART database. GetPatchUrlData loads every row into a Hashtable of
 * WindowsPatchUrl_Data keyed by os and filename. DelPatchUrlData takes a Hashtable of that shape
 * and deletes one row per value, matched by os and filename.
 */
using Common.DB;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections;

namespace HyperServer.TCPServer.RequestHandler.Operations
{
	internal class WindowsUpdateDao
	{
		/// <summary>
		/// Read errors are caught and ignored, so the caller gets whatever rows were read before
		/// the failure, possibly an empty table.
		/// </summary>
		public static Hashtable GetPatchUrlData()
		{
			Hashtable hashtable = new Hashtable();
			MySqlConnection connection = DBCPool.GetInstance().GetConnection(DB_Type.WISE_SMART);
			using (MySqlCommand mySqlCommand = new MySqlCommand("SELECT * FROM tbl_om_patch_down;", connection))
			{
				try
				{
					using (MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader())
					{
						while (mySqlDataReader.Read())
						{
							string os = mySqlDataReader["os"].ToString();
							string filename = mySqlDataReader["filename"].ToString();
							// For example, os "win10" and filename "a.msu" give the key
							// "win10-a.msu". A later row with the same pair overwrites the earlier
							// entry.
							string key = string.Format("{0}-{1}", os, filename);
							// A NULL url becomes "" and a NULL size becomes "0", so
							// Convert.ToInt64 gets a parsable default.
							WindowsPatchUrl_Data value = new WindowsPatchUrl_Data
							{
								os = os,
								filename = filename,
								url = GetDBValue(mySqlDataReader["url"], ""),
								size = Convert.ToInt64(GetDBValue(mySqlDataReader["size"], "0"))
							};
							hashtable[key] = value;
						}
						mySqlDataReader.Close();
					}
				}
				catch
				{
				}
				finally
				{
					// Runs even after a read error, so the connection always goes back to the
					// pool.
					DBCPool.GetInstance().ReleaseConnection(connection);
				}
				return hashtable;
			}
		}

		public static void DelPatchUrlData(Hashtable htdown)
		{
			MySqlConnection connection = DBCPool.GetInstance().GetConnection(DB_Type.WISE_SMART);
			// One command is reused for every entry. Only its parameter values change per row.
			using (MySqlCommand mySqlCommand = new MySqlCommand("DELETE FROM tbl_om_patch_down WHERE os=@os AND filename=@filename;", connection))
			{
				foreach (DictionaryEntry dictionaryEntry in htdown)
				{
					WindowsPatchUrl_Data windowsPatchUrl_Data = dictionaryEntry.Value as WindowsPatchUrl_Data;
					// Keys are ignored. Values of any other type are skipped.
					if (windowsPatchUrl_Data == null)
					{
						continue;
					}
					try
					{
						mySqlCommand.Parameters.AddWithValue("@os", windowsPatchUrl_Data.os);
						mySqlCommand.Parameters.AddWithValue("@filename", windowsPatchUrl_Data.filename);
						mySqlCommand.ExecuteNonQuery();
					}
					catch
					{
					}
					finally
					{
						// Clearing after every attempt keeps the next AddWithValue from adding a
						// second @os or @filename to the reused command.
						mySqlCommand.Parameters.Clear();
					}
				}
				DBCPool.GetInstance().ReleaseConnection(connection);
				return;
			}
		}

		/// <summary>
		/// Returns the fallback str when the column value is null or DBNull, and the value's text
		/// otherwise.
		/// </summary>
		private static string GetDBValue(object obj, string str)
		{
			string result;
			if (obj != null && obj != DBNull.Value)
			{
				result = obj.ToString();
			}
			else
			{
				result = str;
			}
			return result;
		}
	}
}
