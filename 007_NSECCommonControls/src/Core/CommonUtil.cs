using System;
using System.Collections.Generic;
using System.Linq;

namespace NSEC.Common.Controls.Core
{
    public class CommonUtil
    {
        public static bool IsKey(object value)
        {
            bool rel = false;
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                string key = value.ToString();
                if (key.Length == 29)
                {
                    List<string> ks = key.Split('-').ToList<string>();
                    int num = 0;
                    foreach (string kstr in ks)
                    {
                        if (kstr.Length != 5)
                        {
                            break;
                        }

                        num++;
                    }
                    if (num == 5)
                    {
                        rel = true;
                    }
                }
            }
            return rel;
        }
    }
}
