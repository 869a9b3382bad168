using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using NSEC.Common;
using NSEC.Core.Models.Others;
using NSEC.Util;

namespace NSEC.Core.Services
{
    /// <summary>
    /// The console's licence check. A licence is &lt;license&gt;&lt;data .../&gt;&lt;sign&gt;Base64&lt;/sign&gt;&lt;/license&gt;:
    /// the UTF-8 outer XML of data, signed (RSA, SHA-256) by the vendor cloud, whose public key is
    /// CommonProfile.CloudPublicKey. Only a licence whose signature verifies changes the activation
    /// state; anything else is refused and leaves the state as it is.
    /// </summary>
    public class Activation
    {
        private static readonly Activation instance = new Activation();
        private string applicationCode;

        public static Activation GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The server's machine code (command 3, CMD_TS_M_MACHINECODE), which the reseller needs
        /// to issue a licence; empty when the server does not give one.
        /// </summary>
        public string GetApplicationCode()
        {
            if (string.IsNullOrEmpty(applicationCode))
            {
                try
                {
                    NSTPResponse resp = NSTP.TSSendRequest(new NSTPRequest { cmd = Command.CMD_TS_M_MACHINECODE });
                    if (resp.error == NSTPError.TS_ERROR_SUCCESS && resp.buffer != null)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(Encoding.UTF8.GetString(resp.buffer));
                        applicationCode = ((XmlElement)doc.SelectSingleNode("root")).GetAttribute("code");
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "GetApplicationCode", e.Message);
                }
            }
            return applicationCode ?? "";
        }

        /// <summary>
        /// Checks a licence file (*.nsc) before it is sent to the server: AuthSuccess with the
        /// licence text as key when its signature verifies.
        /// </summary>
        public ActDao CheckKey(string licFile)
        {
            ActDao dao = new ActDao();
            try
            {
                string text = File.ReadAllText(licFile).Trim();
                dao.type = Verify(text) != null ? ActType.AuthSuccess : ActType.AuthVerifyFail;
                if (dao.type == ActType.AuthSuccess)
                {
                    dao.key = text;
                }
            }
            catch (Exception)
            {
                dao.type = ActType.AuthFail;
            }
            return dao;
        }

        /// <summary>
        /// Applies a licence given by the server: AuthPermitted after a verified licence has been
        /// taken into AppProfile.ActivationState; AuthVerifyFail when it does not verify, AuthExpire
        /// when its end date has passed, AuthError when it cannot be read.
        /// </summary>
        public ActType VerifyKey(string lic)
        {
            try
            {
                XmlElement data = Verify(lic);
                if (data == null)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "licence refused");
                    return ActType.AuthVerifyFail;
                }
                ActivationInfo state = AppProfile.ActivationState;
                if (DateTime.Parse(data.GetAttribute("expire")) < ServerInfo.GetInstance().GetServerTime(false))
                {
                    state.State = ActivationState.LicenseExpired;
                    return ActType.AuthExpire;
                }
                state.NISType = Convert.ToInt32(data.GetAttribute("nis"));
                state.NISID = data.GetAttribute("nisid");
                state.DESAuth = data.GetAttribute("des") == "1";
                state.CompanyName = data.GetAttribute("company");
                state.ShortName = data.GetAttribute("short");
                state.State = ActivationState.Activated;
                return ActType.AuthPermitted;
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "VerifyKey", e.Message);
                return ActType.AuthError;
            }
        }

        /// <summary>
        /// The data element of a licence whose signature verifies with the vendor key, else null.
        /// </summary>
        private static XmlElement Verify(string lic)
        {
            if (string.IsNullOrEmpty(lic))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(lic);
            XmlElement data = (XmlElement)doc.SelectSingleNode("license/data");
            XmlNode sign = doc.SelectSingleNode("license/sign");
            if (data == null || sign == null)
            {
                return null;
            }
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(CommonProfile.CloudPublicKey);
                bool ok = rsa.VerifyData(Encoding.UTF8.GetBytes(data.OuterXml), CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(sign.InnerText.Trim()));
                return ok ? data : null;
            }
        }
    }

    /// <summary>
    /// A setting row (tbl_config): config_key is "section_key".
    /// </summary>
    public class ConfigData
    {
        public string config_key;
        public string section;
        public string key;
        public string value;
    }

    /// <summary>
    /// The console's access to the product settings (Common.Service.Config, table tbl_config). The
    /// console names a setting "section_key", split at the first '_'.
    /// </summary>
    public class GlobalConfig
    {
        private static readonly GlobalConfig instance = new GlobalConfig();

        public static GlobalConfig GetInstance()
        {
            return instance;
        }

        private static string ServerName(string key)
        {
            int i = key.IndexOf('_');
            return i < 0 ? key : key.Substring(0, i) + "-" + key.Substring(i + 1);
        }

        public bool GetConfigData(string key, ref string value)
        {
            return global::Common.Service.Config.GetInstance().GetConfigData(ServerName(key), ref value);
        }

        public bool GetConfigData(string key, ref int value)
        {
            return global::Common.Service.Config.GetInstance().GetConfigData(ServerName(key), ref value);
        }

        /// <summary>
        /// Stores each setting; false when any could not be stored.
        /// </summary>
        public bool SetConfigDatas(List<ConfigData> datas)
        {
            bool ok = true;
            foreach (ConfigData d in datas)
            {
                ok &= global::Common.Service.Config.UpdateConfigData(d.section, d.key, d.value);
            }
            return ok;
        }
    }
}
