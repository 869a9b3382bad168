/*
 * Checks firewall rule text by kind and returns a CheckResult, with Pass meaning the text is
 * accepted. Check sends a rule to one of the process-name, address or port checks.
 * ExPresssionCheck reuses those three for a combined "process:address:port" rule, where any field
 * may be "*". None of the methods keep state.
 */
using System;

namespace NSEC.Core2.Views.NetManagement
{
    public class FwRuleCheck
    {
        /// <summary>
        /// Only the four listed kinds are handled; any other CheckType value skips every case and
        /// returns UnknownError.
        /// </summary>
        public static CheckResult Check(CheckType type, string terule)
        {
            CheckResult result = CheckResult.UnknownError;
            switch (type)
            {
                case CheckType.Process:
                    result = ProcessNameCheck(terule);
                    break;
                case CheckType.Port:
                    result = PortCheck(terule);
                    break;
                case CheckType.IP:
                    result = AddressCheck(terule);
                    break;
                case CheckType.ExPresssion:
                    result = ExPresssionCheck(terule);
                    break;
            }
            return result;
        }

        public static CheckResult ProcessNameCheck(String name)
        {
            CheckResult result;
            // A name needs at least five characters, so one or more must come before ".exe". For
            // example ".exe" (4 chars) fails and "a.EXE" passes, because the suffix is compared
            // ignoring case.
            if (string.IsNullOrEmpty(name) || name.Length < 5)
            {
                result = CheckResult.ProcessNameError;
            }
            else if (name.Substring(name.Length - 4, 4).Equals(".exe", StringComparison.OrdinalIgnoreCase))
            {
                result = CheckResult.Pass;
            }
            else
            {
                result = CheckResult.ProcessNameError;
            }
            return result;
        }

        public static CheckResult AddressCheck(String rule)
        {
            CheckResult result = CheckResult.Pass;
            if (string.IsNullOrEmpty(rule))
            {
                result = CheckResult.AddressError;
            }
            else
            {
                // Split keeps empty pieces, so "1..2.3" gives four parts, and the empty one fails
                // TryParse below; "10.0.0" gives three parts and fails here.
                string[] ipParts = rule.Split('.');
                if (ipParts.Length != 4)
                {
                    result = CheckResult.AddressError;
                }
                else
                {
                    try
                    {
                        for (int index = 0; index < ipParts.Length; index++)
                        {
                            // A lone "*" accepts any value for that octet, so "192.168.*.1"
                            // passes.
                            if (Convert.ToString(ipParts[index]) != "*")
                            {
                                int rank = 0;
                                if (int.TryParse(ipParts[index], out rank))
                                {
                                    if (0 <= rank &&
                                        rank <= 255)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        result = CheckResult.AddressError;
                                        break;
                                    }
                                }
                                else
                                {
                                    result = CheckResult.AddressError;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }

        public static CheckResult PortCheck(String rule)
        {
            CheckResult result = CheckResult.PortError;
            if (string.IsNullOrEmpty(rule))
            {
                result = CheckResult.PortError;
            }
            else
            {
                try
                {
                    // Convert.ToInt32 throws on text that is not a number or does not fit an int.
                    // The empty catch then leaves result at its starting value, PortError.
                    int port = Convert.ToInt32(rule);
                    // Port 0 is refused: "80" passes, while "0" and "65536" fail.
                    if (0 < port && port <= 65535)
                    {
                        result = CheckResult.Pass;
                    }
                    else
                    {
                        result = CheckResult.PortError;
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        public static CheckResult ExPresssionCheck(String value)
        {
            CheckResult result = CheckResult.ExPresssionError;
            // value must not be null, since Split is called on it directly. The expected form is
            // process:address:port.
            string[] parts = value.Split(':');
            // Exactly three fields are required, so an extra colon anywhere makes the rule fail.
            if (parts.Length == 3)
            {
                if (parts[0] == "*" || ProcessNameCheck(parts[0]) == CheckResult.Pass)
                {
                    if (parts[1] == "*" || AddressCheck(parts[1]) == CheckResult.Pass)
                    {
                        if (parts[2] == "*" || PortCheck(parts[2]) == CheckResult.Pass)
                        {
                            result = CheckResult.Pass;
                        }
                    }
                }
            }
            return result;
        }
    }
}
