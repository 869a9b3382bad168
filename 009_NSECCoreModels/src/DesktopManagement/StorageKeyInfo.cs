using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.DesktopManagement
{
    public class StorageKeyInfo
    {
        public static List<StorageKeyData> GetKeys()
        {
            var keys = new List<StorageKeyData>();
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var command = new MySqlCommand("SELECT * FROM tbl_system_diskcrypt_key;", conn))
                {

                    try
                    {
                        using(var reader =command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                keys.Add(new StorageKeyData() { id = reader["id"].ToString(), secretkey = reader["disk_key"].ToString(), type = Convert.ToInt16(reader["type"]), des = reader["des"].ToString(), date = Convert.ToDateTime(reader["update_time"]) });
                            }

                            reader.Close();
                        }
                    }
                    catch { }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return keys;
        }
        public static int GetKeysCount()
        {
            int KeysCount = 0;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var command = new MySqlCommand("SELECT COUNT(1)count FROM tbl_system_diskcrypt_key;", conn))
                {

                    try
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                KeysCount = Convert.ToInt32(reader["count"]);
                            }

                            reader.Close();
                        }
                    }
                    catch { }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return KeysCount;
        }
        public static int InsertKeys(StorageKeyData data)
        {
            int res = -1;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var command = new MySqlCommand("INSERT INTO tbl_system_diskcrypt_key(id, disk_key, type, des, update_time) VALUES (@id, @skey, @type, @des, NOW());", conn))
                {
                    command.Parameters.AddWithValue("@id", data.id);
                    command.Parameters.AddWithValue("@skey", data.secretkey);
                    command.Parameters.AddWithValue("@type", data.type);
                    command.Parameters.AddWithValue("@des", data.des);
                    try
                    {
                        res = command.ExecuteNonQuery();
                    }
                    catch (Exception) { }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return res;
        }

        public static int ModifyKeys(StorageKeyData data)
        {
            int res = -1;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (var command = new MySqlCommand("UPDATE tbl_system_diskcrypt_key SET disk_key=@skey,type=@type,des=@des,update_time=NOW() WHERE id=@id;", conn))
                {
                    command.Parameters.AddWithValue("@id", data.id);
                    command.Parameters.AddWithValue("@skey", data.secretkey);
                    command.Parameters.AddWithValue("@type", data.type);
                    command.Parameters.AddWithValue("@des", data.des);
                    try
                    {
                        res = command.ExecuteNonQuery();
                    }
                    catch { }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return res;
        }
        public static int DeleteKeys(List<string> keys)
        {
            int res = -1;
            using (var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                string sqlstr = "DELETE FROM tbl_system_diskcrypt_key WHERE id IN (";
                using (var command = new MySqlCommand())
                {
                    for (int i = 0; i < keys.Count; i++)
                    {
                        command.Parameters.AddWithValue("@id" + i, keys[i]);
                        sqlstr += i == keys.Count - 1 ? string.Format("@id{0} )", i) : string.Format("@id{0}, ", i);
                    }
                    command.Connection = conn;
                    command.CommandText = sqlstr;
                    try
                    {
                        res = command.ExecuteNonQuery();
                    }
                    catch { }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
            }
            return res;
        }
        public static List<UDriverList> GetDriverDatas()
        {
            List<UDriverList> dirvers = new List<UDriverList>();
            try
            {
                if (NativeMethod.NSInit())
                {
                    long fb = (long)NativeMethod.GetVolumeDevices(null); //获取数据头地址
                    byte[] message = new byte[4096];
                    for (int i = 0; i < 4096; i++)
                    {
                        message[i] = (byte)Marshal.PtrToStructure(new IntPtr(fb++), typeof(byte));
                    }
                    if (message.Length != 0)
                    {
                        dirvers = GetDrivers(message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, "DRIVERINFO_GET_ERROR!!" + ex.Message);
            }
            return dirvers;
        }

        public static List<UDriverList> GetDrivers(byte[] buffer)
        {
            List<UDriverList> dirvers = new List<UDriverList>();
            XmlDocument doc = new XmlDocument();
            try
            {
                string msgxml = Encoding.UTF8.GetString(buffer);
                doc.LoadXml(msgxml);
                int index = 0;
                XmlNode node = doc.SelectSingleNode("devices");
                if (node != null && node.HasChildNodes)
                {
                    foreach (XmlNode NSnode in node.ChildNodes)
                    {
                        try
                        {
                            int subind = 0;
                            int sublen = 0;
                            foreach (XmlNode drivenode in NSnode.ChildNodes)
                            {
                                string driveroot = CommonUtil.IsNullAttributes(drivenode.Attributes["drive"], "");
                                if (!string.IsNullOrEmpty(driveroot))
                                {
                                    driveroot += "\\";
                                    if (NativeMethod.IsUSBDrive(driveroot) == 1)
                                    {
                                        UDriverList driver = new UDriverList();

                                        driver.ParentFieldName = index.ToString();
                                        driver.KeyFieldName = string.Format("partition{0}{1}", index, subind);
                                        driver.device = drivenode.Attributes["device"].Value;
                                        driver.drive = drivenode.Attributes["drive"].Value;
                                        driver.size = drivenode.Attributes["size"].Value;
                                        driver.label = drivenode.Attributes["label"].Value;
                                        driver.removable = NSnode.Attributes["removable"].Value;
                                        dirvers.Add(driver);

                                        subind++;
                                        sublen++;
                                    }
                                }


                            }
                            if (sublen > 0)
                            {
                                UDriverList driver = new UDriverList();
                                driver.ParentFieldName = "";
                                driver.KeyFieldName = index.ToString();
                                driver.removable = CommonUtil.IsNullAttributes(NSnode.Attributes["removable"],"0");
                                driver.device = driver.removable.Equals("0") ? "硬盘 " + NSnode.Attributes["device"].Value : "移动硬盘 " + NSnode.Attributes["device"].Value;
                                driver.size = CommonUtil.IsNullAttributes(NSnode.Attributes["size"],"0 MB");

                                dirvers.Add(driver);
                            }
                            index++;
                        }
                        catch { }
                    }
                }
            }
            catch
            {

            }
            return dirvers;
        }

        /// <summary>
        /// 根据盘符判断是否加锁
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsDiskEncryption(string name)
        {   
            bool state = true;
            try
            {
                DriveInfo[] s = DriveInfo.GetDrives();
                foreach (DriveInfo p in s)
                {
                    if (p.Name.IndexOf(name) >= 0)
                    {
                        state = !p.IsReady;
                        break;
                    }
                }
            }
            catch { }
            return state;
        }

       /// <summary>
       /// xml,Base64
       /// </summary>
       /// <param name="items"></param>
       /// <returns></returns>
        public static string CreateXml(List<StorageKeyData> items)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement ec = doc.CreateElement("diskcrypt");
            doc.AppendChild(ec);

            foreach (StorageKeyData data in items)
            {
                XmlElement element = doc.CreateElement("item");
                element.SetAttribute("id", data.id.ToString());
                element.SetAttribute("auth", data.auth.ToString());
                ec.AppendChild(element);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.InnerXml));
        }

        /// <summary>
        /// 解析key
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static Hashtable GetDetails(string xml)
        {
            Hashtable hs = new Hashtable();
            if (!string.IsNullOrEmpty(xml))
            {
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.LoadXml(xml);
                    XmlNode node = doc.SelectSingleNode("diskcrypt");
                    if (node != null && node.HasChildNodes)
                    {
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            hs[item.Attributes["id"].Value] = Convert.ToInt16(item.Attributes["auth"].Value);
                        }
                    }
                }
                catch
                {

                }
            }
            return hs;
        }

        /// <summary>
        /// 生成XML配置文件
        /// </summary>
        /// <returns></returns>
        public static bool CreateXml(string filename, List<StorageKeyData> datas)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement ec = doc.CreateElement("diskcrypt");
            doc.AppendChild(ec);

            foreach (StorageKeyData data in datas)
            {
                XmlElement element = doc.CreateElement("item");
                element.SetAttribute("id", data.id);
                element.SetAttribute("key", data.secretkey);
                element.SetAttribute("type", data.type.ToString());
                element.SetAttribute("des", data.des);
                ec.AppendChild(element);
            }

            bool res = false;
            try
            {
                string str = DesMethod.Encrypt(doc.InnerXml);
                using (StreamWriter sw = new StreamWriter(filename))
                {
                    sw.Write(str);
                    sw.Flush();
                    sw.Close();
                }
                res = true;
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.DEBUG, "KEY_DOWN_ERROR!!", ex.StackTrace);

            }
            return res;
        }
    }

   public class StorageKeyData
    {
        public string id { get; set; }

        public string secretkey { get; set; }

        public Int16 type { get; set; }

        public string des { get; set; }

        public DateTime date { get; set; }

        //权限：1.不能查看 2.不能修改 3.正常
        public Int16 auth { get; set; }

        public StorageKeyData()
        {
            id = "";
            secretkey = "";
            type = 1;
            des = "";
            auth = 1;
            date = DateTime.Now;
        }
    }

    public class UDriverList
    {
        //节点索引
        public string KeyFieldName { get; set; }

        //父节点索引
        public string ParentFieldName { get; set; }

        //设备
        public string device { get; set; }
        //驱动器
        public string drive { get; set; }
        //大小
        public string size { get; set; }
        //标志
        public string label { get; set; }
        //可移动设备
        public string removable;
    }
}
