/*
 * Loads and saves one client user's profile in tbl_client_user, keyed by uid. GetEndUser copies
 * each column of the matching row onto an EndUser, and SetUserInfo writes every field back in a
 * single insert-or-update statement. The two methods must therefore agree on the column list,
 * including the columns spelled brithday and postion. Both take a connection from the pool and
 * hand it back when done. Errors are swallowed and reported as a null user or a false result.
 */
using HyperServer.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Text;

using MySQLDB = Common.DB.DBCPool;
using Common.DB;

namespace HyperServer.Dao
{
   public class EndUserDao
    {
        /// <summary>
        /// A missing uid does not give null: with no matching row the method returns a fresh
        /// EndUser whose fields, UID included, keep their defaults. It returns null only when the
        /// query or a column read throws.
        /// </summary>
        public static EndUser GetEndUser(string uid)
        {
            EndUser user = new EndUser();
            // Columns are read by name below, so their order in the table does not matter. Every
            // named column must still exist, or the indexer throws and the whole result becomes
            // null.
            string sqlcmd = "SELECT * FROM tbl_client_user WHERE uid=@uid";
            MySqlConnection conn = MySQLDB.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);
            using (MySqlCommand command = new MySqlCommand(sqlcmd, conn))
            {
                try
                {
                    command.Parameters.AddWithValue("@uid", uid);
                    // CloseConnection closes the connection as soon as the reader closes, which
                    // happens before the finally block hands it back to the pool.
                    using (MySqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                    {
                        // If more than one row matches, each row overwrites the values copied from
                        // the one before, leaving the last row's data.
                        while (reader.Read())
                        {
                            user.UID = uid;
                            // sex uses ToString rather than DBHelper.GetString, so a database NULL
                            // here becomes an empty string through DBNull.ToString.
                            user.Sex = reader["sex"].ToString();
                            user.Birthday = DBHelper.GetString(reader["brithday"]);
                            user.BloodType = DBHelper.GetString(reader["blood_type"]);
                            user.IdCard = DBHelper.GetString(reader["id_card"]);
                            user.Position = DBHelper.GetString(reader["postion"]);
                            user.Mobile = DBHelper.GetString(reader["mobile"]);
                            user.Tel = DBHelper.GetString(reader["tel"]);
                            user.Email = DBHelper.GetString(reader["email"]);
                            user.Wechat = DBHelper.GetString(reader["wechat"]);
                            user.Qq = DBHelper.GetString(reader["qq"]);
                            user.Address = DBHelper.GetString(reader["address"]);
                            user.Education = DBHelper.GetString(reader["education"]);
                            user.Major = DBHelper.GetString(reader["major"]);
                            user.School = DBHelper.GetString(reader["school"]);
                            user.EmergencyContact = DBHelper.GetString(reader["emergency_contact"]);
                            user.EmergencyPhone = DBHelper.GetString(reader["emergency_phone"]);
                            user.Leader = DBHelper.GetString(reader["leader"]);
                            user.HireDate = DBHelper.GetString(reader["hiredate"]);
                            user.Worklife = DBHelper.GetString(reader["worklife"]);
                            user.Incumbency = DBHelper.GetString(reader["incumbency"]);
                            user.DepartureTime = DBHelper.GetString(reader["departuretime"]);
                            user.Memo = DBHelper.GetString(reader["memo"]);
                            user.Headportrait = DBHelper.GetString(reader["image"]);

                        }
                        reader.Close();
                    }
                }
                catch
                {
                    // Any failure, including a missing column, discards the fields already copied
                    // and returns null.
                    user = null;
                }
                finally
                {
                    // Release sits in finally, so the connection goes back to the pool on both the
                    // success and the failure path.
                    MySQLDB.GetInstance().ReleaseConnection(conn);
                    command.Dispose();
                }

            }
            return user;
        }

        /// <summary>
        /// Upserts the user. When the insert collides on a unique key, every listed column except
        /// uid is overwritten with the new values, so the stored row ends up holding what user
        /// carries instead of a merge with the old values.
        /// </summary>
        public static bool SetUserInfo(EndUser user)
        {
            bool res = false;
            StringBuilder new_user = new StringBuilder();
            new_user.Append("INSERT INTO tbl_client_user (uid,sid,sex,brithday,blood_type,id_card,postion,mobile,tel,email,wechat,qq,address,");
            new_user.Append(" education,major,school,emergency_contact,emergency_phone,leader,hiredate,worklife,incumbency,departuretime,memo,image) ");
            new_user.Append(" VALUES (@uid,@sid,@sex,@brithday,@blood_type,@id_card,@postion,@mobile,@tel,@email,@wechat,@qq,@address,@education,");
            new_user.Append(" @major,@school,@emcontact,@emphone,@leader,@hiredate,@worklife,@incumbency,@departuretime,@memo,@image) ");
            // The emergency contact parameters are named @emcontact and @emphone rather than after
            // their columns, and they must match the AddWithValue names below.
            new_user.Append(" ON DUPLICATE KEY UPDATE sid=@sid,sex=@sex,brithday=@brithday,blood_type=@blood_type,id_card=@id_card,");
            new_user.Append(" postion=@postion,mobile=@mobile,tel=@tel,email=@email,wechat=@wechat,qq=@qq,address=@address,education=@education,");
            new_user.Append(" major=@major,school=@school,emergency_contact=@emcontact,emergency_phone=@emphone,leader=@leader,hiredate=@hiredate,");
            new_user.Append(" worklife=@worklife,incumbency=@incumbency,departuretime=@departuretime,memo=@memo,image=@image;");
            MySqlConnection conn = MySQLDB.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);
            try
            {
                using (MySqlCommand command = new MySqlCommand(new_user.ToString(), conn))
                {

                    command.Parameters.AddWithValue("@uid", user.UID);
                    command.Parameters.AddWithValue("@sid", user.Sid);
                    command.Parameters.AddWithValue("@sex", user.Sex);
                    // An empty birthday is sent as null instead of an empty string, and hiredate
                    // and departuretime are handled the same way. Other empty strings are written
                    // as they are.
                    command.Parameters.AddWithValue("@brithday", string.IsNullOrEmpty(user.Birthday) ? null : user.Birthday);
                    command.Parameters.AddWithValue("@blood_type", user.BloodType);
                    command.Parameters.AddWithValue("@id_card", user.IdCard);
                    command.Parameters.AddWithValue("@postion", user.Position);
                    command.Parameters.AddWithValue("@mobile", user.Mobile);
                    command.Parameters.AddWithValue("@tel", user.Tel);
                    command.Parameters.AddWithValue("@email", user.Email);
                    command.Parameters.AddWithValue("@wechat", user.Wechat);
                    command.Parameters.AddWithValue("@qq", user.Qq);
                    command.Parameters.AddWithValue("@address", user.Address);
                    command.Parameters.AddWithValue("@education", user.Education);
                    command.Parameters.AddWithValue("@major", user.Major);
                    command.Parameters.AddWithValue("@school", user.School);
                    command.Parameters.AddWithValue("@emcontact", user.EmergencyContact);
                    command.Parameters.AddWithValue("@emphone", user.EmergencyPhone);
                    command.Parameters.AddWithValue("@leader", user.Leader);
                    command.Parameters.AddWithValue("@hiredate", string.IsNullOrEmpty(user.HireDate) ? null : user.HireDate);
                    command.Parameters.AddWithValue("@worklife", user.Worklife);
                    command.Parameters.AddWithValue("@incumbency", user.Incumbency);
                    command.Parameters.AddWithValue("@departuretime", string.IsNullOrEmpty(user.DepartureTime) ? null : user.DepartureTime);
                    command.Parameters.AddWithValue("@memo", user.Memo);
                    command.Parameters.AddWithValue("@image", user.Headportrait);

                    // res becomes true once the statement runs without throwing; the affected-row
                    // count is not checked.
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    res= true;
                }
            }
            catch(Exception )
            {
                
            }
            MySQLDB.GetInstance().ReleaseConnection(conn);
            return res;

        }
    }
}
