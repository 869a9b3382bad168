/*
 * Splits a key at its first underscore into a ConfigData: "mail_host" gives section "mail" and key
 * "host". A key with no underscore makes IndexOf return -1, and Substring then throws.
 */
using NSEC.Core.Services;
using System;

namespace NSEC.Core2.Views.PolicySetting
{
    public class WebHookData
    {
        public static ConfigData AddConfig(string str,string value)
        {
            return new ConfigData()
            {
                config_key = str,
                section = str.Substring(0, str.IndexOf('_')),
                key = str.Substring(str.IndexOf('_') + 1),
                value = value
            };
        }
    }
}
