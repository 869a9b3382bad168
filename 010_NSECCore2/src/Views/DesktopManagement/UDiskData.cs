using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;

namespace NSEC.Core2.Views.DesktopManagement
{
    public class UDiskData
    {
        #region 查询获取
        /// <summary>
        /// 获取已登记U盘记录
        /// </summary>
        public static List<UDiskDao> GetRegUdiskInfo(List<uint> id)
        {
            // Only registered drives (reg_date set) are listed, oldest last_date first. An id
            // filter adds one @idN parameter per id.
            List<UDiskDao> rouDisk = new List<UDiskDao>();
            MySqlCommand query = new MySqlCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM tbl_usb_driver WHERE reg_date IS NOT NULL ");
            if (id != null && id.Count > 0)
            {
                strSql.Append(" AND usb_id IN ( ");
                for (int i = 0; i < id.Count; i++)
                {
                    strSql.Append(i == id.Count - 1 ? string.Format("@id{0} )", i) : string.Format("@id{0},", i));
                    query.Parameters.AddWithValue("@id" + i, id[i]);
                }
            }
            strSql.Append(" ORDER BY last_date;");
            MySqlConnection con = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.MASTER);
            try
            {
                query.CommandText = strSql.ToString();
                query.Connection = con;
                // The reader closes the connection when it is disposed; the pool release still
                // follows in finally.
                using (MySqlDataReader reader = query.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        UDiskDao ud = new UDiskDao();
                        ud.id = reader["usb_id"].ToString();
                        ud.friname = DBHelper.GetString(reader["friendly_name"]);
                        ud.des = DBHelper.GetString(reader["des"]);
                        ud.remark = DBHelper.GetString(reader["remark"]);
                        ud.reg_date = GetTime(reader["reg_date"]);
                        ud.lastuse_date = GetTime(reader["last_date"]);
                        try
                        {
                            // The numeric id is shown as 8-digit uppercase hex. For example, 255
                            // becomes "000000FF". Rows whose id does not parse are skipped.
                            ud.sequence = Convert.ToString(Convert.ToInt64(ud.id), 16).PadLeft(8, '0').ToUpper();
                            ud.u_id = Convert.ToUInt32(ud.id);

                        }
                        catch (Exception ex)
                        {
                            continue;
                        }
                        rouDisk.Add(ud);
                    }
                    reader.Close();
                }
            }
            catch
            {
                // Any query failure returns null rather than an empty list, so callers must check
                // for null.
                rouDisk = null;
            }
            finally
            {
                query.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(con);
            }
            return rouDisk;
        }

        /// <summary>
        /// 获取U盘时间字符串
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static string GetTime(object reader)
        {
            // Null, DBNull or an unparseable value all show as "-".
            string time = "-";
            if (reader != null && reader != DBNull.Value)
            {
                try
                {
                    time = Convert.ToDateTime(reader).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch
                {
                    time = "-";
                }
            }
            return time;
        }

        #endregion

        #region 写

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int EegedudiskInsert(List<UDiskLicenseInfo> datas)
        {
            int res = 0;
            // This is an upsert. Re-registering an existing usb_id updates its name, description
            // and last use, but keeps reg_date and usb_type.
            string sql = "INSERT INTO tbl_usb_driver(usb_id,friendly_name,des,usb_type,reg_date,insert_date,last_date,last_uid) " +
                         "VALUES (@usbid,@friendlyname,@des,@usbtype,NOW(),NOW(),NOW(),@uid) " +
                         "ON DUPLICATE KEY   UPDATE friendly_name=@friendlyname,des=@des,last_date=NOW(),last_uid=@uid;";
            using (MySqlConnection con = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.MASTER))
            {
                MySqlCommand cmd = new MySqlCommand(sql, con);
                foreach (UDiskLicenseInfo item in datas)
                {

                    // Each drive is written separately and failures are skipped, so the result
                    // counts only the rows that succeeded. With MySQL, an updated duplicate counts
                    // 2.
                    try
                    {
                        cmd.Parameters.AddWithValue("@usbid", item.UDiskId);
                        cmd.Parameters.AddWithValue("@friendlyname", item.Friname);
                        cmd.Parameters.AddWithValue("@des", item.Mark);
                        cmd.Parameters.AddWithValue("@usbtype", 2);
                        cmd.Parameters.AddWithValue("@uid", item.Uid);
                        res += cmd.ExecuteNonQuery();
                    }
                    catch { }
                    finally
                    {
                        // Parameters are cleared after every item so the next item can add the
                        // same names again.
                        cmd.Parameters.Clear();
                    }
                }
                cmd.Dispose();
                global::Common.DB.DBCPool.GetInstance().ReleaseConnection(con);
            }
            return res;
        }

        /// <summary>
        /// 在U盘登记表中删除制定的记录
        /// </summary>
        /// <param name="id">记录ID</param>
        public int EegedudiskDelete(string id)
        {
            // Returns 0 when the statement runs, even if no row matched, and 1 on error.
            int result = 1;
            string sql = "DELETE FROM tbl_usb_driver WHERE usb_id = @id";
            using (MySqlConnection con = global::Common.DB.DBCPool.GetInstance().CreateConnection(global::Common.DB.DB_Type.MASTER))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    try
                    {
                        cmd.ExecuteNonQuery();
                        result = 0;
                    }
                    catch
                    {
                        result = 1;
                    }
                    finally
                    {
                        cmd.Dispose();
                        global::Common.DB.DBCPool.GetInstance().ReleaseConnection(con);
                    }
                }
            }
            return result;
        }

        #region 数据转成base64的xml

        /// <summary>
        /// 获取Base64字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string CreateXml(UdiskPolicyDao data)
        {
            // Element order is access1, access2, access3, roIDs, type. GetUDiskData reads them by
            // name.
            XmlDocument xml = new XmlDocument();
            //添加根节点
            XmlElement rouDiskDto = xml.CreateElement("rouDiskDto");
            xml.AppendChild(rouDiskDto);
            //加入access1
            XmlElement access1 = xml.CreateElement("access1");
            access1.InnerText = data.access1.ToString();
            rouDiskDto.AppendChild(access1);
            //加入access2
            access1 = xml.CreateElement("access2");
            access1.InnerText = data.access2.ToString();
            rouDiskDto.AppendChild(access1);
            //加入access3
            access1 = xml.CreateElement("access3");
            access1.InnerText = data.access3.ToString();
            rouDiskDto.AppendChild(access1);
            //加入roids
            access1 = xml.CreateElement("roIDs");
            access1.InnerText = data.roIDs;
            rouDiskDto.AppendChild(access1);
            //加入type
            access1 = xml.CreateElement("type");
            access1.InnerText = data.type.ToString();
            rouDiskDto.AppendChild(access1);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.InnerXml));
        }

        /// <summary>
        /// 获取U盘策略数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static UdiskPolicyDao GetUDiskData(string xml)
        {
            UdiskPolicyDao data = new UdiskPolicyDao();
            // Bad Base64 throws here, outside the try. XML and number errors after this point
            // return a partly filled object.
            xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNode rouDiskDto = doc.SelectSingleNode("rouDiskDto");
                if (rouDiskDto != null)
                {
                    XmlNode access1Ele = rouDiskDto.SelectSingleNode("access1");
                    if (access1Ele != null)
                    {
                        data.access1 = Convert.ToInt16(access1Ele.InnerText);
                    }
                    // roIDs is not read back, so it keeps its default value.
                    access1Ele = rouDiskDto.SelectSingleNode("access2");
                    if (access1Ele != null)
                    {
                        data.access2 = Convert.ToInt16(access1Ele.InnerText);
                    }
                    access1Ele = rouDiskDto.SelectSingleNode("access3");
                    if (access1Ele != null)
                    {
                        data.access3 = Convert.ToInt16(access1Ele.InnerText);
                    }
                    access1Ele = rouDiskDto.SelectSingleNode("type");
                    if (access1Ele != null)
                    {
                        data.type = Convert.ToInt16(access1Ele.InnerText);
                    }
                }
            }
            catch { }
            return data;
        }

        #endregion

        #endregion
    }
}
