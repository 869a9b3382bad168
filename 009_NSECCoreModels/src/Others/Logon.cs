/*
 * Handles administrator logon and the saved logon list. GetAdminTokenRaw sends the name and
 * password to the server and returns its raw XML reply. Parse reads an adminTokenDto reply into an
 * AdminToken, applying the NSTP session ID, MySQL pool parameters, trial state and license check
 * as it goes, then stores the token in AppProfile. ParseType checks the activation level against
 * the product type. GetLo, SetValues and DeleteLog read, write and remove rows of the login table
 * in a local SQLite file under AppProfile.ConfigDir.
 */
using NSEC.Core.DB;
using NSEC.Core.Models.Logon;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using NSEC.Common;
using System;
using System.Collections;
using System.Data;
// System.Data.SQLite is handed on to Mono's own Mono.Data.Sqlite.
using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;
using System.Linq;
using System.Text;
using System.Xml;

namespace NSEC.Core.Models.Others
{
    public class Logon
    {
        /// <summary>
        /// Every SQLite call in this class uses inconfig.cfg in the configuration directory. The
        /// path is fixed when the class is first used.
        /// </summary>
        private static string constring =
            "Data Source="
            + AppProfile.ConfigDir
            + "\\inconfig.cfg;Password=CHANGE_ME_PASSWORD;";

        /// <summary>
        /// Returns the server's UTF-8 reply text on TS_ERROR_SUCCESS. Any other error code, or an
        /// exception, returns null, and an exception's message is logged.
        /// </summary>
        public static string GetAdminTokenRaw(string username, string password)
        {
            string result = null;
            try
            {
                XmlDocument document = new XmlDocument();
                XmlElement dto = document.CreateElement("adminTokenDto");
                document.AppendChild(dto);

                // Setting InnerText escapes XML markup, so names or passwords containing < or &
                // still give well-formed XML.
                XmlElement name = document.CreateElement("adminName");
                name.InnerText = username;
                XmlElement psw = document.CreateElement("password");
                psw.InnerText = password;

                dto.AppendChild(name);
                dto.AppendChild(psw);

                NSTPRequest req = new NSTPRequest();
                req.cmd = Command.CMD_TS_M_LOGON;
                req.para.encode = true;

                req.stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(document.InnerXml));

                NSTPResponse resp = NSTP.TSSendRequest(req);

                if (resp.error == NSTPError.TS_ERROR_SUCCESS)
                {
                    result = Encoding.UTF8.GetString(resp.buffer);
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "Logon", e.Message);
            }
            return result;
        }

        /// <summary>
        /// Fills an AdminToken from an adminTokenDto reply and publishes it to AppProfile.Token
        /// only at the end. Side effects (session ID, DB pool parameters, trial state, license
        /// check) are applied as each element is read. A failure midway therefore leaves those
        /// applied while the token is not replaced, and the failure is logged as Login-Error:1001.
        /// </summary>
        public static void Parse(string xml)
        {
            try
            {
                AdminToken token = new AdminToken();

                XmlDocument document = new XmlDocument();
                // With no resolver, external entities and DTDs in the reply are not fetched.
                document.XmlResolver = null;
                document.LoadXml(xml);

                XmlElement dto = (XmlElement)document.SelectSingleNode("adminTokenDto");

                // superAdmin is required: if it is absent, the null node throws and the whole
                // parse falls to the catch. The other elements are optional.
                XmlNode superAdmin = dto.SelectSingleNode("superAdmin");
                token.SuperAdmin = superAdmin.InnerText.Equals("1");

                XmlNode identity = dto.SelectSingleNode("ID");
                if (identity != null)
                {
                    token.ID = identity.InnerText;
                }
                XmlNode adminname = dto.SelectSingleNode("AdminName");
                if (adminname != null)
                {
                    token.AdminName = adminname.InnerText;
                }
                XmlNode session = dto.SelectSingleNode("SessionID");
                if (session != null)
                {
                    token.SessionID = session.InnerText;
                    // The session ID is also stored in NSTP.SESSION_ID, static state shared
                    // outside this class.
                    NSTP.SESSION_ID = token.SessionID;
                }
                XmlElement db = (XmlElement)dto.SelectSingleNode("DB");
                if (db != null)
                {
                    // Database credentials from the reply are paired with the configured server
                    // IP, not a host from the reply. 13306 is the default passed to AtrributeToInt
                    // for the port.
                    DBPara para = new DBPara();
                    para.server = AppProfile.ServIP;
                    para.user = db.GetAttribute("user");
                    para.password = db.GetAttribute("password");
                    para.port = CommonUtil.AtrributeToInt(db.Attributes["port"], 13306);
                    global::Common.DB.DBCPool.GetInstance().InitDBPara(para);
                }

                XmlNode other = dto.SelectSingleNode("otherInfo");
                if (other != null)
                {
                    // A count above 0 means TRIAL; 0 or less means EXPRIED. Non-numeric text
                    // throws and aborts the parse.
                    AppProfile.ActivationState.TrialLeft = Convert.ToInt32(other.InnerText);
                    AppProfile.ActivationState.State = AppProfile.ActivationState.TrialLeft > 0 ? ActivationState.TRIAL : ActivationState.EXPRIED;
                }

                XmlNode claims = dto.SelectSingleNode("token");
                if (claims != null)
                {
                    XmlElement system = (XmlElement)claims.SelectSingleNode("system");
                    // Setting is turned on only when system has on="1"; otherwise it keeps
                    // AdminToken's default.
                    if (system != null && system.GetAttribute("on").Equals("1"))
                    {
                        token.Setting = true;
                    }
                    XmlElement org = (XmlElement)claims.SelectSingleNode("org");
                    if (org != null)
                    {
                        token.Management = org.GetAttribute("on");
                        if (org.HasAttribute("item"))
                        {
                            // Semicolon lists drop empty entries: "a;;b;" gives [a, b].
                            token.Orgs = org.GetAttribute("item").Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                        }
                        if (org.HasAttribute("parent"))
                        {
                            token.OrgParents = org.GetAttribute("parent").Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                        }
                    }
                    XmlElement mods = (XmlElement)claims.SelectSingleNode("modules");
                    // A modules element with no item attribute gives an empty list.
                    if (mods != null && mods.Attributes != null)
                    {
                        token.AccessibleModules = mods.GetAttribute("item").Split(';').Where(s => !string.IsNullOrEmpty(s)).ToList();
                    }
                    XmlElement des = (XmlElement)claims.SelectSingleNode("des");
                    if (des != null)
                    {
                        token.OnlyAgent = des.GetAttribute("agent").Equals("1");
                    }
                }
                
                // The license text is decoded with Base64Ex before VerifyKey. Without a Lic
                // element, Login-Error:1002 is logged but the token is still stored.
                XmlNode lic = dto.SelectSingleNode("Lic");
                if (lic != null)
                {
                    string value = lic.InnerText;
                    value = Base64Ex.Base64DecodeExUTF8(value);
                    Activation.GetInstance().VerifyKey(value);
                }
                else
                {
                    Logger.Log(LOG_LEVEL.ERROR, "Login-Error:1002");
                }
                AppProfile.Token = token;
            }
            catch
            {
                Logger.Log(LOG_LEVEL.ERROR, "Login-Error:1001");
            }
        }

        /// <summary>
        /// Returns whether ActivationState.NISType reaches the minimum for the current product
        /// type: at least 0 for NONE, 1 for Basic, 2 for Professional, 7 for Ultimate and 4 for
        /// Authentication. Any other type returns true. Example: Basic with NISType 0 gives false.
        /// </summary>
        public static bool ParseType()
        {
            bool result = true;
            if (AppProfile.GetInstance().ProductType == _ProductType.NONE)
            {
                result = AppProfile.ActivationState.NISType >= 0;
            }
            else if (AppProfile.GetInstance().ProductType == _ProductType.Basic)
            {
                result = AppProfile.ActivationState.NISType >= 1;
            }
            else if (AppProfile.GetInstance().ProductType == _ProductType.Professional)
            {
                result = AppProfile.ActivationState.NISType >= 2;
            }
            else if (AppProfile.GetInstance().ProductType == _ProductType.Ultimate)
            {
                result = AppProfile.ActivationState.NISType >= 7;
            }
            else if (AppProfile.GetInstance().ProductType == _ProductType.Authentication)
            {
                result = AppProfile.ActivationState.NISType >= 4;
            }
            return result;
        }

        /// <summary>
        /// Reads every login row into a Hashtable keyed by district, where a later row with the
        /// same district replaces an earlier one. Errors are swallowed, so a failure returns the
        /// rows read before it, possibly none.
        /// </summary>
        public static Hashtable GetLo()
        {
            Hashtable hashes = new Hashtable();
            SQLiteConnection conn = new SQLiteConnection(constring);
            using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM login", conn))
            {
                try
                {
                    conn.Open();
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            LoginDao dao = new LoginDao();
                            dao.district = reader["district"].ToString();
                            dao.connect_address = reader["connect_address"].ToString();
                            // connect_type and state go through Convert.ToInt32, so a NULL or
                            // non-numeric value throws and ends the read.
                            dao.connect_type = Convert.ToInt32(reader["connect_type"]);
                            dao.administrator = CommonUtil.GetNullDbValue(reader["administrator"]);
                            dao.psw = CommonUtil.GetNullDbValue(reader["psw"].ToString());
                            dao.pswlength = CommonUtil.GetNullDbValue(reader["psw_length"], 0L);
                            dao.state = Convert.ToInt32(reader["state"]);
                            string time = CommonUtil.GetNullDbValue(reader["time"]);
                            // An empty time maps to DateTime.MinValue. Other text goes through
                            // Convert.ToDateTime, which matches the yyyy-MM-dd HH:mm:ss form
                            // SetValues writes.
                            dao.time = string.IsNullOrEmpty(time) ? DateTime.MinValue : Convert.ToDateTime(time);
                            hashes[dao.district] = dao;
                        }
                        reader.Close();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    command.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
            }
            return hashes;
        }

        /// <summary>
        /// Saves one login row and returns ExecuteNonQuery's count, or 0 when anything fails.
        /// </summary>
        public static int SetValues(LoginDao info, bool islogin)
        {
            int result = 0;
            SQLiteConnection conn = new SQLiteConnection();
            StringBuilder query = new StringBuilder();
            // On login, every row's non-zero state is reset to 0 in the same command text before
            // the replace. Afterwards only the row just written can carry a non-zero state.
            if (islogin)
            {
                query.Append("UPDATE login SET state = 0 WHERE state != 0;");
            }
            // REPLACE deletes any existing row that conflicts on a unique key and inserts this
            // one, so saving again overwrites instead of failing.
            query.Append("replace into login(district,connect_address,connect_type,administrator,psw,psw_length,state,time) values (@district,@connect_address,@connect_type,@administrator,@psw,@pswlength,@state,@time)");
            SQLiteCommand command = new SQLiteCommand(query.ToString(), conn);
            try
            {
                conn.ConnectionString = constring;
                command.Parameters.AddWithValue("@district", info.district);
                command.Parameters.AddWithValue("@connect_address", info.connect_address);
                command.Parameters.AddWithValue("@connect_type", info.connect_type);
                command.Parameters.AddWithValue("@administrator", info.administrator);
                command.Parameters.AddWithValue("@psw", info.psw);
                command.Parameters.AddWithValue("@pswlength", info.pswlength);
                command.Parameters.AddWithValue("@state", info.state);
                // Time is stored as text without fractional seconds, so those are lost when GetLo
                // reads it back.
                command.Parameters.AddWithValue("@time", info.time.ToString("yyyy-MM-dd HH:mm:ss"));
                conn.Open();
                result = command.ExecuteNonQuery();
            }
            catch
            { }
            finally
            {
                command.Dispose();
                conn.Close();
                conn.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Deletes the login rows whose district equals id and returns the number removed, or 0
        /// when none match or on error.
        /// </summary>
        public static int DeleteLog(string id)
        {
            int result = 0;
            string sql = "delete from login where district = @district";
            SQLiteConnection conn = new SQLiteConnection(constring);
            SQLiteCommand command = new SQLiteCommand(sql, conn);
            try
            {
                command.Parameters.AddWithValue("@district", id);
                conn.Open();
                result = command.ExecuteNonQuery();
            }
            catch (Exception)
            { }
            finally
            {
                command.Dispose();
                conn.Close();
                conn.Dispose();
            }
            return result;
        }
    }
}
