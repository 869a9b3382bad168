/*
 * Joins the client_rts_comunication_port and server_clean_exchanging config values with a hyphen,
 * e.g. "a" and "b" give "a-b". If either is missing or empty, the result is empty.
 */
using NSEC.Core.Services;

namespace NSEC.Core.Models.Others
{
    public class RegisterInfo
    {
        public static string GetMC()
        {
            string result = string.Empty;
            string port1 = string.Empty;
            GlobalConfig.GetInstance().GetConfigData("client_rts_comunication_port", ref port1);
            string port2 = string.Empty;
            GlobalConfig.GetInstance().GetConfigData("server_clean_exchanging", ref port2);
            if (!string.IsNullOrEmpty(port1) && !string.IsNullOrEmpty(port2))
            {
                result = port1 + "-" + port2;
            }
            return result;
        }
    }
}
