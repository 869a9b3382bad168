using HyperWebServer.Model.Identity;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Common.DB;
using NSEC.Util;

namespace HyperWebServer.Dal.Identity
{
    class OmAccountsDal
    {
        /// <summary>
        /// Loads every account whose account_type is 1; an error while reading returns whatever
        /// rows were read before it.
        /// </summary>
        public static List<OmAccountsModel> GetOmAccountsData()
        {
            List<OmAccountsModel> list = new List<OmAccountsModel>();
            // SELECT * relies on the column names read below being present in the table.
            string sql = "SELECT * FROM tbl_om_accounts WHERE account_type=1;";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(new OmAccountsModel
                            {
                                Uid = reader["uid"].ToString(),
                                Sid = reader["sid"].ToString(),
                                AccountType = int.Parse(reader["account_type"].ToString()),
                                AccountName = reader["account_name"].ToString(),
                                Password = DBHelper.GetString(reader["password"]),
                                PasswordLength = DBHelper.GetInt(reader["password_length"]),
                                Valid = int.Parse(reader["valid"].ToString()),
                                Expiration = int.Parse(reader["expiration"].ToString()),
                                ExpirationDate = DBHelper.GetString(reader["expiration_date"]),
                                StaffName = DBHelper.GetString(reader["staff_name"]),
                                StaffDept = DBHelper.GetString(reader["staff_dept"]),
                                StaffPosition = DBHelper.GetString(reader["staff_position"]),
                                StaffSex = DBHelper.GetInt(reader["staff_sex"]),
                                OfficePhone = DBHelper.GetString(reader["office_phone"]),
                                StaffTel = DBHelper.GetString(reader["staff_tel"]),
                                StaffEmail = DBHelper.GetString(reader["staff_email"]),
                                StaffAddress = DBHelper.GetString(reader["staff_address"]),
                                StaffBirth = DBHelper.GetString(reader["staff_birth"]),
                                Additional = DBHelper.GetString(reader["additional"])
                            });
                        }
                        reader.Close();
                    }
                }
            }
            catch
            {
                
            }

            // Released after both success and swallowed errors.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return list;
        }
    }
}
